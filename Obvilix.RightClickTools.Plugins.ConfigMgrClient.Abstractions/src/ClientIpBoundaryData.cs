/*
 * Pairs one IP address with its subnet, both as unparsed strings; ClientBoundaryData.IpAddresses
 * holds a list of these.
 */
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class ClientIpBoundaryData : IObvilixPluginResult
	{
		[DataMember]
		public string IpAddress { get; set; }

		[DataMember]
		public string Subnet { get; set; }
	}
}
