/*
 * Records one execution of a deployment as a serializable plugin result. Every member is a string,
 * including StartTime and ErrorCode, so no date or number parsing happens here and any text is
 * kept as given.
 */
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class DeploymentExecutionResult : IObvilixPluginResult
	{
		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string State { get; set; }

		[DataMember]
		public string User { get; set; }

		[DataMember]
		public string PackageID { get; set; }

		[DataMember]
		public string StartTime { get; set; }

		[DataMember]
		public string ErrorCode { get; set; }

		[DataMember]
		public string ErrorReason { get; set; }
	}
}
