/*
 * Describes one desired-configuration entry by name and display name, with compliance details,
 * last evaluation time, and numeric policy type, status and version.
 */
using System;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class SMS_DesiredConfiguration : IObvilixPluginResult
	{
		[DataMember]
		public string ComplianceDetails { get; set; }

		[DataMember]
		public string DisplayName { get; set; }

		[DataMember]
		public bool? IsMachineTarget { get; set; }

		/// <summary>
		/// Unlike the numeric members, this one is not nullable, and it is typed ComplianceStatus
		/// rather than a raw number.
		/// </summary>
		[DataMember]
		public ComplianceStatus LastComplianceStatus { get; set; }

		[DataMember]
		public DateTime? LastEvalTime { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public uint? PolicyType { get; set; }

		[DataMember]
		public uint? Status { get; set; }

		[DataMember]
		public uint? Version { get; set; }
	}
}
