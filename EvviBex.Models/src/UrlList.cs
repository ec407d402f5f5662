using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EvviBex.Models
{
	/// <summary>
	/// A named set of URLs that can be added to the browser allow list at once.
	/// </summary>
	[DataContract]
	public class UrlList
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public List<string> Urls { get; set; }
	}
}
