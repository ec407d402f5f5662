/*
 * Carries one program or task sequence entry as a serializable plugin result, with scheduling
 * times, size and duration figures, run status and high-impact warning texts. It holds data only:
 * no member validates or derives another, so fields such as PercentComplete or LastRunStatus hold
 * exactly what the filling code set. Most scalars are nullable, so an unset value stays null
 * instead of reading as 0 or false.
 */
using System;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	/// <summary>
	/// DataContract makes serialization opt-in: only the DataMember properties below are written,
	/// under their property names, so renaming a property changes the serialized form.
	/// </summary>
	[DataContract]
	public class CCM_Program : IObvilixPluginResult
	{
		[DataMember]
		public DateTime? ActivationTime { get; set; }

		[DataMember]
		public bool? AdvertisedDirectly { get; set; }

		[DataMember]
		public string[] Categories { get; set; }

		[DataMember]
		public CompletionAction CompletionAction { get; set; }

		[DataMember]
		public uint? ContentSize { get; set; }

		[DataMember]
		public string CustomHighImpactHeadline { get; set; }

		[DataMember]
		public bool? CustomHighImpactSet { get; set; }

		[DataMember]
		public string CustomHighImpactWarning { get; set; }

		[DataMember]
		public string CustomHighImpactWarningInstall { get; set; }

		[DataMember]
		public string CustomHighImpactWarningTop { get; set; }

		[DataMember]
		public DateTime? Deadline { get; set; }

		/// <summary>
		/// Each dependency is a Package holding only an ID and a name. The array has no initializer
		/// and starts null, unlike Deployment.PackageList, so readers must check for null.
		/// </summary>
		[DataMember]
		public Package[] Dependencies { get; set; }

		[DataMember]
		public string DependentPackageID { get; set; }

		[DataMember]
		public string DependentProgramID { get; set; }

		[DataMember]
		public string Description { get; set; }

		[DataMember]
		public uint? DiskSpaceRequired { get; set; }

		[DataMember]
		public uint? Duration { get; set; }

		/// <summary>
		/// The type is unsigned, so a signed error or exit code must be cast unchecked to fit; for
		/// example, -1 would be stored as 4294967295.
		/// </summary>
		[DataMember]
		public uint? ErrorCode { get; set; }

		[DataMember]
		public uint? EstimatedDownloadSizeMB { get; set; }

		[DataMember]
		public uint? EstimatedInstallTime { get; set; }

		[DataMember]
		public uint? EstimatedRunTimeMinutes { get; set; }

		/// <summary>
		/// Unlike most members here, this one is not nullable. CCM_SoftwareUpdate keeps its
		/// EvaluationState as a raw uint? instead of this type.
		/// </summary>
		[DataMember]
		public EvaluationState EvaluationState { get; set; }

		[DataMember]
		public DateTime? ExpirationTime { get; set; }

		[DataMember]
		public bool? ForceDependencyToRun { get; set; }

		[DataMember]
		public string FullName { get; set; }

		[DataMember]
		public bool? HighImpact { get; set; }

		[DataMember]
		public bool? HighImpactTaskSequence { get; set; }

		[DataMember]
		public uint? LastExitCode { get; set; }

		[DataMember]
		public string LastRunStatus { get; set; }

		[DataMember]
		public DateTime? LastRunTime { get; set; }

		[DataMember]
		public uint? Level { get; set; }

		[DataMember]
		public string LocalizedTaskSequenceDescription { get; set; }

		[DataMember]
		public string LocalizedTaskSequenceName { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public DateTime? NextUserScheduledTime { get; set; }

		[DataMember]
		public bool? NotifyUser { get; set; }

		[DataMember]
		public string PackageID { get; set; }

		[DataMember]
		public string PackageLanguage { get; set; }

		[DataMember]
		public string PackageName { get; set; }

		[DataMember]
		public uint? PercentComplete { get; set; }

		[DataMember]
		public string ProgramID { get; set; }

		[DataMember]
		public bool? Published { get; set; }

		[DataMember]
		public string Publisher { get; set; }

		[DataMember]
		public RepeatRunBehavior RepeatRunBehavior { get; set; }

		[DataMember]
		public bool? RequiresUserInput { get; set; }

		[DataMember]
		public bool? RestartRequired { get; set; }

		[DataMember]
		public bool? RunAtLogoff { get; set; }

		[DataMember]
		public bool? RunAtLogon { get; set; }

		[DataMember]
		public bool? RunDependent { get; set; }

		[DataMember]
		public string Status { get; set; }

		[DataMember]
		public bool? TaskSequence { get; set; }

		[DataMember]
		public uint? Type { get; set; }

		[DataMember]
		public string Version { get; set; }
	}
}
