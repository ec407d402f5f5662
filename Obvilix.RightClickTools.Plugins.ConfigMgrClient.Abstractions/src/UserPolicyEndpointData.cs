/*
 * Carries a URL together with the OS architecture, product type and version, all as strings that
 * nothing here parses or checks.
 */
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class UserPolicyEndpointData : IObvilixPluginResult
	{
		[DataMember]
		public string URL { get; set; }

		[DataMember]
		public string OSArchitecture { get; set; }

		[DataMember]
		public string OSProductType { get; set; }

		[DataMember]
		public string OSVersion { get; set; }
	}
}
