/*
 * Carries a client ID and its signed form as two strings in a serializable plugin result.
 */
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class DeviceId : IObvilixPluginResult
	{
		[DataMember]
		public string ClientId { get; set; }

		[DataMember]
		public string SignedClientId { get; set; }
	}
}
