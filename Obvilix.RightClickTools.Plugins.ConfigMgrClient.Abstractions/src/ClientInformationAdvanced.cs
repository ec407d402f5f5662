/*
 * Carries port, management point and DNS suffix settings as strings. The same five members also
 * appear in ClientInformationGeneral, and nothing here parses the ports as numbers.
 */
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class ClientInformationAdvanced : IObvilixPluginResult
	{
		[DataMember]
		public string HTTPPort { get; set; }

		[DataMember]
		public string HTTPSPort { get; set; }

		[DataMember]
		public string InternetManagementPoint { get; set; }

		[DataMember]
		public string DNSSuffix { get; set; }

		[DataMember]
		public string ServerLocatorPort { get; set; }
	}
}
