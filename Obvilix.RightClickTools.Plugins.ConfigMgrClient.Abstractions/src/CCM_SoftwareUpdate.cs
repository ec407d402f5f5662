/*
 * Carries one software update entry as a serializable plugin result: identifiers, descriptive
 * text, deadlines, and progress and state figures. Only DataMember properties are serialized,
 * under their property names.
 */
using System;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	[DataContract]
	public class CCM_SoftwareUpdate : IObvilixPluginResult
	{

		[DataMember]
		public string ArticleID { get; set; }

		[DataMember]
		public string BulletinID { get; set; }

		/// <summary>
		/// ComplianceState and EvaluationState stay raw nullable numbers with no mapping here, so
		/// any meaning of a value is left to the code that reads them.
		/// </summary>
		[DataMember]
		public uint? ComplianceState { get; set; }

		[DataMember]
		public uint? ContentSize { get; set; }

		[DataMember]
		public DateTime? Deadline { get; set; }

		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public uint? ErrorCode { get; set; }

		[DataMember]
		public uint? EvaluationState { get; set; }

		[DataMember]
		public bool? ExclusiveUpdate { get; set; }

		[DataMember]
		public string FullName { get; set; }

		[DataMember]
		public bool? IsUpgrade { get; set; }

		[DataMember]
		public uint? MaxExecutionTime { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public DateTime? NextUserScheduledTime { get; set; }

		[DataMember]
		public bool? NotifyUser { get; set; }

		[DataMember]
		public bool? OverrideServiceWindows { get; set; }

		[DataMember]
		public uint? PercentComplete { get; set; }

		[DataMember]
		public string Publisher { get; set; }

		[DataMember]
		public bool? RebootOutsideServiceWindows { get; set; }

		/// <summary>
		/// RestartDeadline is kept separate from Deadline; the class stores both as given and
		/// checks no order between them.
		/// </summary>
		[DataMember]
		public DateTime? RestartDeadline { get; set; }

		[DataMember]
		public DateTime? StartTime { get; set; }

		[DataMember]
		public string UpdateID { get; set; }

		[DataMember]
		public string URL { get; set; }

		[DataMember]
		public bool? UserUIExperience { get; set; }
	}
}
