using System.Runtime.Serialization;

namespace EvviBex.Models
{
	/// <summary>
	/// A file or folder given relative to the auto-login user's profile folder.
	/// </summary>
	[DataContract]
	public class AutoLoginUserLocalFileData : ILocalFileData
	{
		[DataMember]
		public string DisplayName { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string RelativePath { get; set; }
	}
}
