using System.Runtime.Serialization;

namespace EvviBex.Models
{
	/// <summary>
	/// A file or folder given by its full path.
	/// </summary>
	[DataContract]
	public class LocalFileData : ILocalFileData
	{
		[DataMember]
		public string DisplayName { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Path { get; set; }
	}
}
