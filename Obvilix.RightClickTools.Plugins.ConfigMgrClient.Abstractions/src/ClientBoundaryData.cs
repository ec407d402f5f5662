using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
[DataContract]
	public class ClientBoundaryData : IObvilixPluginResult
	{
		/// <summary>
		/// The Active Directory site of the client
		/// </summary>
		[DataMember]
		public string AdSite { get; set; }

		/// <summary>
		/// The IP address list of the client
		/// </summary>
		[DataMember]
		public List<ClientIpBoundaryData> IpAddresses { get; set; } = new List<ClientIpBoundaryData>();
	}
}
