using System.Runtime.Serialization;

namespace EvviBex.Models
{
	[DataContract]
	public class WhitelistUrl
	{
		[DataMember]
		public string URL { get; set; }
	}
}
