/*
 * Carries general client settings as a serializable plugin result, including a single
 * ManagementPoint and a ManagementPoints sequence alongside the fields shared with
 * ClientInformationAdvanced.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class ClientInformationGeneral : IObvilixPluginResult
	{
		public ClientInformationGeneral()
		{
			// Starts the list empty so a newly constructed instance can be enumerated without a
			// null check. The setter still accepts null, and DataContractSerializer does not run
			// constructors when it deserializes.
			ManagementPoints = new List<string>();
		}

		[DataMember]
		public string ClientVersion { get; set; }

		[DataMember]
		public string SiteCode { get; set; }

		[DataMember]
		public string HTTPPort { get; set; }

		[DataMember]
		public string HTTPSPort { get; set; }

		[DataMember]
		public string ManagementPoint { get; set; }

		[DataMember]
		public IEnumerable<string> ManagementPoints { get; set; }

		[DataMember]
		public string InternetManagementPoint { get; set; }

		[DataMember]
		public string ProxyManagementPoint { get; set; }

		[DataMember]
		public string DNSSuffix { get; set; }

		[DataMember]
		public string ServerLocatorPort { get; set; }

		[DataMember]
		public string GUID { get; set; }
	}
}
