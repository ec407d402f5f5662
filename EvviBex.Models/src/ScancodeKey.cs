using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	public class ScancodeKey
	{
		[DataMember]
		public string DisplayName { get; set; }

		[DataMember]
		public ushort ScanCode { get; set; }
	}
}
