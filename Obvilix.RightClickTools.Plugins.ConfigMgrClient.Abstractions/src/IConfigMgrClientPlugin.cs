using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

[PluginAttribute("ConfigMgrClient")]
// ReSharper disable once InconsistentNaming
public interface IConfigMgrClientPlugin : IObvilixServerPluginInterface
{
    #region Client Actions

    /// <summary>
    /// Run ConfigMgr Client Action
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <param name="guid">Client Action GUID</param>
    /// <param name="fullUpdate">Full Update or Delta Update</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "RunClientAction")]
    void RunClientAction([InputParameter("ComputerName")] string computerName,
        [InputParameter("Guid")] string guid, [InputParameter("FullUpdate")] bool fullUpdate = false);

    /// <summary>
    /// Run Application Deployment Evaluation Cycle
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "ApplicationDeploymentEvaluationCycle")]
    void ApplicationDeploymentEvaluationCycle([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Run Discovery Data Collection Cycle
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <param name="fullUpdate">Full Update or Delta Update</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "DiscoveryDataCollectionCycle")]
    void DiscoveryDataCollectionCycle([InputParameter("ComputerName")] string computerName,
        [InputParameter("FullUpdate")] bool fullUpdate = false);

    /// <summary>
    /// Run File Collection Cycle
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <param name="fullUpdate">Full Update or Delta Update</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "FileCollectionCycle")]
    void FileCollectionCycle([InputParameter("ComputerName")] string computerName,
        [InputParameter("FullUpdate")] bool fullUpdate = false);

    /// <summary>
    /// Run Hardware Inventory Collection Cycle
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// /// <param name="fullUpdate">Full Update or Delta Update</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "HardwareInventoryCycle")]
    void HardwareInventoryCycle([InputParameter("ComputerName")] string computerName,
        [InputParameter("FullUpdate")] bool fullUpdate = false);

    /// <summary>
    /// Run Machine Policy Retrieval And Evaluation Cycle
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "MachinePolicyRetrievalandEvaluationCycle")]
    void MachinePolicyRetrievalandEvaluationCycle([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Run Send Unsent State Messages
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "SendUnsentStateMessages")]
    void SendUnsentStateMessages([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Run Software Inventory Collection Cycle
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <param name="fullUpdate">Full Update or Delta Update</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "SoftwareInventoryCycle")]
    void SoftwareInventoryCycle([InputParameter("ComputerName")] string computerName,
        [InputParameter("FullUpdate")] bool fullUpdate = false);

    /// <summary>
    /// Run Software Metering Usage Report Cycle
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "SoftwareMeteringUsageReportCycle")]
    void SoftwareMeteringUsageReportCycle([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Run Software Updates Deployment Evaluation Cycle
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "SoftwareUpdatesDeploymentEvaluationCycle")]
    void SoftwareUpdatesDeploymentEvaluationCycle([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Run Software Updates Scan Cycle
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "SoftwareUpdatesScanCycle")]
    void SoftwareUpdatesScanCycle([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Run State Message Cache Cleanup
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "StateMessageCacheCleanup")]
    void StateMessageCacheCleanup([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Run Windows Installer Source List Update Cycle
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "WindowsInstallerSourceListUpdateCycle")]
    void WindowsInstallerSourceListUpdateCycle([InputParameter("ComputerName")] string computerName);

    #endregion

    #region Cache Actions

    /// <summary>
    /// Changes the Configuration Manager Client cache size limit to the specified value.
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <param name="cacheSize">Cache size in MB.</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "ChangeCacheSize")]
    ChangeCacheSizeResult ChangeCacheSize([InputParameter("ComputerName")] string computerName,
        [InputParameter("CacheSize")] uint cacheSize);

    /// <summary>
    /// Clears the complete client cache for specified computer
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "ClearCache")]
    void ClearCache([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Install Application
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <param name="application">Application CI UID</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "InstallApplication")]
    void InstallApplication([InputParameter("ComputerName")] string computerName,
        [InputParameter("Application")] string application);

    /// <summary>
    /// Uninstall Application
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <param name="application">Application CI UID</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "UninstallApplication")]
    void UninstallApplication([InputParameter("ComputerName")] string computerName,
        [InputParameter("Application")] string application);

    /// <summary>
    /// Restarts SMS_Agent_Host service on client computer.
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "RestartSMSAgentHost")]
    void RestartSMSAgentHost([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Run ConfigMgrClient Evaluation cycle.
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "RunCcmEval")]
    void RunCcmEval([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Uninstall ConfigMgr client from computer.
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "UninstallConfigMgrClient")]
    void UninstallConfigMgrClient([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Repair ConfigMgr client on computer.
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "RepairConfigMgrClient")]
    void RepairConfigMgrClient([InputParameter("ComputerName")] string computerName);

    #endregion

    #region Get Information Actions

    /// <summary>
    /// Gets the general information about the Configuration Manager Client.
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <returns>General client information: version, cache path, policy info, inventory info.</returns>
    [DeviceActionAttribute(LicenseType.Standard, Name = "GeneralClientInformation", RequiredPermission = Permissions.ClientInformation)]
    Task<ClientInformationGeneral> GetGeneralClientInformation([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Gets the advanced Configuration Manager Client information: property collection and reboot info.
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <returns>Client property collection.</returns>
    [DeviceActionAttribute(LicenseType.Standard, Name = "AdvancedClientInformation", RequiredPermission = Permissions.ClientInformation)]
    Task<ClientInformationAdvanced> GetAdvancedClientInformation([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Gets the details of all Configuration Manager Client components.
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <returns>List of components.</returns>
    [DeviceActionAttribute(LicenseType.Standard, Name = "ClientInstalledComponents", RequiredPermission = Permissions.ClientInformation)]
    IEnumerable<ConfigMgrClientComponent> GetClientInstalledComponents(
        [InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Gets the Configuration Manager Client cache general information.
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <returns>General client cache information.</returns>
    [DeviceActionAttribute(LicenseType.Standard, Name = "ClientCacheGeneralInformation", RequiredPermission = Permissions.ClientInformation)]
    IEnumerable<GeneralCacheInformation> GetClientCacheGeneralInformation(
        [InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Gets the items located in Configuration Manager Client cache.
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <returns>List of cache items.</returns>
    [DeviceActionAttribute(LicenseType.Standard, Name = "ClientCacheInformation", RequiredPermission = Permissions.ClientInformation)]
    IEnumerable<CacheContentItem> GetClientCacheInformation([InputParameter("ComputerName")] string computerName);


    /// <summary>
    /// Get a collection of client information cache data:
    /// All perviously seen management points, all initial assignments during OSD
    /// security token, and timestamps of last time data was updated.
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    [DeviceActionAttribute(LicenseType.Standard, Name = "GetClientInformationCacheData", RequiredPermission = Permissions.ClientInformation)]
    ClientInformationCacheData GetClientInformationCacheData(
        [InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Gets the deployed applications (CI_Applications) on the selected device.
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <returns>List of applications.</returns>
    [DeviceActionAttribute(LicenseType.Standard, Name = "DeployedApplications")]
    IEnumerable<ConfigMgrApplication> GetDeployedApplications([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Gets the user endpoint policy assignments, certificate and SMS ID.
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <returns>User endpoint policy information.</returns>
    [DeviceActionAttribute(LicenseType.ServerStandard, Name = "GetUserPolicyEndpoint")]
    Task<UserPolicyEndpointData> GetUserPolicyEndpoint([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Gets the device's ID.
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <returns>Client device ID.</returns>
    [DeviceActionAttribute(LicenseType.ServerStandard, Name = "GetDeviceId")]
    DeviceId GetDeviceId([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Installs a user device affinity (user app) for the specified user.
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <param name="policyAssignmentsDocument">Policy assignments document (signed XML).</param>
    /// <param name="bodySignature">BodySignature from user endpoint info.</param>
    /// <param name="applicationID">CI_ApplicationID from UserApplication.</param>
    [DeviceActionAttribute(LicenseType.ServerStandard, Name = "InstallUserApplication")]
    // ReSharper disable once InconsistentNaming
    void InstallUserApplication([InputParameter("ComputerName")] string computerName,
        [InputParameter("PolicyAssignmentsDocument")] byte[] policyAssignmentsDocument, [InputParameter("BodySignature")] string bodySignature, [InputParameter("ApplicationID")] string applicationID);


    /// <summary>
    /// Gets the advertised programs (applications and programs) from the deployment cache.
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <returns>List of advertised programs.</returns>
    [DeviceActionAttribute(LicenseType.Standard, Name = "GetDeployedPrograms")]
    IEnumerable<CCM_Program> GetDeployedPrograms([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Install a deployed application
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <param name="softwareType">Deployment software type</param>
    /// <param name="application">Application ID</param>
    /// <param name="packageID">Package ID</param>
    /// <param name="programID">Program ID</param>
    /// <returns>Task of installing an application or program</returns>
    [DeviceActionAttribute(LicenseType.Standard, Name = "InstallApplicationOrProgram")]
    Task InstallApplicationOrProgram([InputParameter("ComputerName")] string computerName,
        [InputParameter("Software Type")] SWType softwareType,
        [InputParameter("Application")] string application = "", [InputParameter("PackageID")] string packageID = "",
        [InputParameter("ProgramID")] string programID = "");

    /// <summary>
    /// Installs a selected advertised program (not task sequence).
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <param name="packageID">PackageID from AdvertisedProgram object.</param>
    /// <param name="programID">ProgramID from AdvertisedProgram object.</param>
    [DeviceActionAttribute(LicenseType.ServerStandard, Name = "InstallProgram")]
    Task InstallProgram(
        [InputParameter("ComputerName")] string computerName,
        [InputParameter("PackageID")] string packageID,
        [InputParameter("ProgramID")] string programID);

    /// <summary>
    /// Starts a task sequence (advertised program).
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <param name="packageID">PackageID from AdvertisedProgram object.</param>
    /// <param name="programID">ProgramID from AdvertisedProgram object.</param>
    [DeviceActionAttribute(LicenseType.ServerStandard, Name = "StartTaskSequence")]
    Task StartTaskSequence(
        [InputParameter("ComputerName")] string computerName,
        [InputParameter("PackageID")] string packageID,
        [InputParameter("ProgramID")] string programID);

    /// <summary>
    /// Gets active service windows (maintenance windows).
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <returns>List of service windows.</returns>
    [DeviceActionAttribute(LicenseType.ServerStandard, Name = "GetServiceWindows")]
    IEnumerable<CCM_ServiceWindow> GetServiceWindows([InputParameter("ComputerName")] string computerName);


    [DeviceActionAttribute(LicenseType.Standard, Name = "GetConfigurationBaselines")]
    IEnumerable<SMS_DesiredConfiguration> GetConfigurationBaselines([InputParameter("ComputerName")] string computerName);

    [DeviceActionAttribute(LicenseType.ServerStandard, Name = "EvaluateConfigurationBaseline")]
    void EvaluateConfigurationBaseline([InputParameter("ComputerName")] string computerName, [InputParameter("ConfigurationBaselineName")] string cbName, [InputParameter("ConfigurationBaselineVersion")] uint cbVersion);

    /// <summary>
    /// Gets the advertised task sequences (advertised programs).
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <returns>List of advertised programs with task sequences.</returns>
    [DeviceActionAttribute(LicenseType.Standard, Name = "GetDeployedTaskSequences")]
    IEnumerable<CCM_Program> GetDeployedTaskSequences([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Gets the computer's application and program deployment execution history
    /// </summary>
    /// <param name="computerName">Client Computer Name</param>
    /// <returns>Collection of all execution history results of client's deployments</returns>
    [DeviceActionAttribute(LicenseType.Standard, Name = "ClientExecutionHistory", RequiredPermission = Permissions.ClientInformation)]
    // ReSharper disable once InconsistentNaming
    Task<IEnumerable<DeploymentExecutionResult>> GetClientExecutionHistory([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Gets all boundary group members for the deivce
    /// </summary>
    /// <param name="smsProvider">Hostname of the SMS Provider</param>
    /// <param name="siteCode">The ConfigMgr Site Code</param>
    /// <param name="boundaryIds">BoundaryIDs of Boundaries to find related boundary groups for</param>
    /// <returns>Collection of <see cref="ConfigMgrBoundaryGroup"/>s</returns>
    [ActionAttribute(LicenseType.Standard, Name = "BoundaryGroups", RequiredPermission = Permissions.ClientInformation)]
    IEnumerable<ConfigMgrBoundaryGroup> GetBoundaryGroups([InputParameter("SmsProvider")] string smsProvider,
        [InputParameter("SiteCode")] string siteCode, [InputParameter("BoundaryIDs")] IEnumerable<string> boundaryIds);

    /// <summary>
    /// Gets all boundary group members for the deivce
    /// </summary>
    /// <param name="computerName">The hostname of the device</param>
    /// <param name="smsProvider">Hostname of the SMS Provider</param>
    /// <param name="siteCode">The ConfigMgr Site Code</param>
    /// <param name="resourceId">The ID of the device</param>
    /// <returns>Collection of <see cref="ConfigMgrBoundary"/>s</returns>
    [ActionAttribute(LicenseType.Standard, Name = "Boundaries", RequiredPermission = Permissions.ClientInformation)]
    Task<IEnumerable<ConfigMgrBoundary>> GetBoundaries(
        [InputParameter("ComputerName")] string computerName,
        [InputParameter("SmsProvider")] string smsProvider, [InputParameter("SiteCode")] string siteCode, [InputParameter("ResourceID")]string resourceId);

    /// <summary>
    /// Gets all information being collected by the client boundary config
    /// </summary>
    /// <param name="name">The hostname of the device</param>
    /// <returns>All information being collected regarding boundary configuration on the device</returns>
    [DeviceActionAttribute(LicenseType.Standard, Name = "GetBoundaryInformation", RequiredPermission = Permissions.ClientInformation)]
    Task<ClientBoundaryData> GetBoundaryInformation([InputParameter("ComputerName")] string name);

    [DeviceActionAttribute(LicenseType.ServerStandard, Name = "RemoveItemsFromCache")]
    IEnumerable<Core.DataStructures.ObvilixResult<CacheContentItem>> RemoveItemsFromCache([InputParameter("ComputerName")] string computerName, [InputParameter("CacheIDs")] IEnumerable<string> cacheIds);

    #endregion

    #region Client Split Actions

    [DeviceActionAttribute(LicenseType.Standard, Name = "Deployments", RequiredPermission = Permissions.RerunDeployment)]
    IEnumerable<Deployment> GetDeploymentsForComputer([InputParameter("ComputerName")] string computerName);

    [DeviceActionAttribute(LicenseType.ServerStandard, Name = "TaskSequenceInformation")]
    IEnumerable<TaskSequence> DeviceTaskSequenceInformation([InputParameter("ComputerName")] string computerName);

    [DeviceActionAttribute(LicenseType.ServerStandard, Name = "PackageInformation")]
    IEnumerable<Package> DevicePackageInformation([InputParameter("ComputerName")] string computerName);

    [DeviceActionAttribute(LicenseType.Standard, Name = "RerunDeployment")]
    void RerunDeploymentForComputer([InputParameter("ComputerName")] string computerName, [InputParameter("DeploymentID")] string deploymentId);

    [DeviceActionAttribute(LicenseType.Standard, Name = "StopClientActivities")]
    void CancelClientActivities([InputParameter("ComputerName")] string computerName);

    #endregion

    #region Software Updates

    [DeviceActionAttribute(LicenseType.Standard, Name = "InstallSoftwareUpdates")]
    void InstallSoftwareUpdates([InputParameter("ComputerName")] string computerName);

    [DeviceActionAttribute(LicenseType.Standard, Name = "InstallSoftwareUpdatesByID")]
    void InstallSoftwareUpdatesById([InputParameter("ComputerName")] string computerName, [InputParameter("SoftwareUpdateIDs")] IEnumerable<string> softwareUpdateIds);

    [DeviceActionAttribute(LicenseType.Standard, Name = "MissingSoftwareUpdates")]
    IEnumerable<CCM_SoftwareUpdate> GetMissingSoftwareUpdates([InputParameter("ComputerName")] string computerName);

    /// <summary>
    /// Refresh Updates Compliance State
    /// </summary>
    [DeviceActionAttribute(LicenseType.Standard, Name = "RefreshUpdatesComplianceState")]
    void RefreshUpdatesComplianceState([InputParameter("ComputerName")] string computerName);

    #endregion

    #region Toast Notification

    [DeviceActionAttribute(LicenseType.Standard, Name = "SendCmClientToastNotification")]
    void SendCmClientToastNotification([InputParameter("ComputerName")] string computerName, [InputParameter("Title")] string title, [InputParameter("Message")] string message);

    #endregion
}
