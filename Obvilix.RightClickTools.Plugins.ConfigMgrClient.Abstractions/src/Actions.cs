/*
 * Holds string keys for client actions as constants, so code that sends or matches an action
 * refers to a field instead of retyping the literal. Each value is spelled exactly as its field
 * name, so the field name tells you the string a caller receives. The fields are const, so
 * compilers copy their values into every assembly that uses them. A changed value here reaches
 * other assemblies only after they are rebuilt.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions
{
	/// <summary>
	/// Constants for the right click actions, so we get intellisense
	/// </summary>
	public static class Actions
	{
		/// <summary>
		/// Keys must stay unique: if two fields shared a value, code holding only the string could
		/// not tell the two actions apart.
		/// </summary>
		public const string RunClientAction = "RunClientAction";
		public const string ApplicationDeploymentEvaluationCycle = "ApplicationDeploymentEvaluationCycle";
		public const string DiscoveryDataCollectionCycle = "DiscoveryDataCollectionCycle";
		public const string FileCollectionCycle = "FileCollectionCycle";
		public const string HardwareInventoryCycle = "HardwareInventoryCycle";
		/// <summary>
		/// The value keeps the lowercase "and" of the field name. C# string equality is ordinal and
		/// case-sensitive, so text spelled "RetrievalAndEvaluation" would not match it.
		/// </summary>
		public const string MachinePolicyRetrievalandEvaluationCycle = "MachinePolicyRetrievalandEvaluationCycle";
		public const string SendUnsentStateMessages = "SendUnsentStateMessages";
		public const string SoftwareInventoryCycle = "SoftwareInventoryCycle";
		public const string SoftwareMeteringUsageReportCycle = "SoftwareMeteringUsageReportCycle";
		public const string SoftwareUpdatesDeploymentEvaluationCycle = "SoftwareUpdatesDeploymentEvaluationCycle";
		public const string SoftwareUpdatesScanCycle = "SoftwareUpdatesScanCycle";
		public const string StateMessageCacheCleanup = "StateMessageCacheCleanup";
		public const string WindowsInstallerSourceListUpdateCycle = "WindowsInstallerSourceListUpdateCycle";
		public const string ChangeCacheSize = "ChangeCacheSize";
		public const string ClearCache = "ClearCache";
		/// <summary>
		/// This value is a prefix of InstallApplicationOrProgram. Matching keys with StartsWith or
		/// Contains instead of full equality would treat the longer key as this one.
		/// </summary>
		public const string InstallApplication = "InstallApplication";
		public const string UninstallApplication = "UninstallApplication";
		/// <summary>
		/// Upper-case "SMS" is part of the key, so a caller writing "Sms" would not match under
		/// case-sensitive comparison.
		/// </summary>
		public const string RestartSMSAgentHost = "RestartSMSAgentHost";
		public const string RunCcmEval = "RunCcmEval";
		public const string UninstallConfigMgrClient = "UninstallConfigMgrClient";
		public const string RepairConfigMgrClient = "RepairConfigMgrClient";
		public const string GeneralClientInformation = "GeneralClientInformation";
		public const string AdvancedClientInformation = "AdvancedClientInformation";
		public const string ClientInstalledComponents = "ClientInstalledComponents";
		public const string ClientCacheGeneralInformation = "ClientCacheGeneralInformation";
		public const string ClientCacheInformation = "ClientCacheInformation";
		public const string DeployedApplications = "DeployedApplications";
		public const string GetDeployedPrograms = "GetDeployedPrograms";
		public const string GetDeployedTaskSequences = "GetDeployedTaskSequences";
		public const string ClientExecutionHistory = "ClientExecutionHistory";
		public const string BoundaryGroups = "BoundaryGroups";
		public const string Boundaries = "Boundaries";
		public const string GetBoundaryInformation = "GetBoundaryInformation";
		public const string RemoveItemsFromCache = "RemoveItemsFromCache";
		public const string Deployments = "Deployments";
		public const string TaskSequenceInformation = "TaskSequenceInformation";
		public const string PackageInformation = "PackageInformation";
		public const string RerunDeployment = "RerunDeployment";
		public const string StopClientActivities = "StopClientActivities";
		/// <summary>
		/// This value is likewise a prefix of InstallSoftwareUpdatesByID, so compare whole strings
		/// to keep the two apart.
		/// </summary>
		public const string InstallSoftwareUpdates = "InstallSoftwareUpdates";
		public const string InstallSoftwareUpdatesByID = "InstallSoftwareUpdatesByID";
		public const string MissingSoftwareUpdates = "MissingSoftwareUpdates";
		public const string RefreshUpdatesComplianceState = "RefreshUpdatesComplianceState";
		public const string InstallProgram = "InstallProgram";
		public const string StartTaskSequence = "StartTaskSequence";
		public const string GetServiceWindows = "GetServiceWindows";
		public const string GetConfigurationBaselines = "GetConfigurationBaselines";
		public const string EvaluateConfigurationBaseline = "EvaluateConfigurationBaseline";
		public const string InstallApplicationOrProgram = "InstallApplicationOrProgram";
		public const string GetClientInformationCacheData = "GetClientInformationCacheData";
		public const string GetUserPolicyEndpoint = "GetUserPolicyEndpoint";
		public const string GetDeviceId = "GetDeviceId";
		public const string InstallUserApplication = "InstallUserApplication";
		public const string SendCmClientToastNotification = "SendCmClientToastNotification";
	}
}
