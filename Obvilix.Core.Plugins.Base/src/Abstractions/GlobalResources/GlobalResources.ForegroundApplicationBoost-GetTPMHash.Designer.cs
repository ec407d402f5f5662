namespace Obvilix.Core.Plugins.Base.Abstractions.GlobalResources {
    public partial class GlobalResources {
        
        public static string ForegroundApplicationBoost {
            get {
                return ResourceManager.GetString("ForegroundApplicationBoost", resourceCulture);
            }
        }
        
        public static string ForestFQDN {
            get {
                return ResourceManager.GetString("ForestFQDN", resourceCulture);
            }
        }
        
        public static string ForestID {
            get {
                return ResourceManager.GetString("ForestID", resourceCulture);
            }
        }
        
        public static string Found {
            get {
                return ResourceManager.GetString("Found", resourceCulture);
            }
        }
        
        public static string Fourth {
            get {
                return ResourceManager.GetString("Fourth", resourceCulture);
            }
        }
        
        public static string FouthWeek {
            get {
                return ResourceManager.GetString("FouthWeek", resourceCulture);
            }
        }
        
        public static string FQDN {
            get {
                return ResourceManager.GetString("FQDN", resourceCulture);
            }
        }
        
        public static string Fragment {
            get {
                return ResourceManager.GetString("Fragment", resourceCulture);
            }
        }
        
        public static string FreePhysicalMemory {
            get {
                return ResourceManager.GetString("FreePhysicalMemory", resourceCulture);
            }
        }
        
        public static string FreeSpaceInPagingFiles {
            get {
                return ResourceManager.GetString("FreeSpaceInPagingFiles", resourceCulture);
            }
        }
        
        public static string FreeVirtualMemory {
            get {
                return ResourceManager.GetString("FreeVirtualMemory", resourceCulture);
            }
        }
        
        public static string Friday {
            get {
                return ResourceManager.GetString("Friday", resourceCulture);
            }
        }
        
        public static string FromEmailAddress {
            get {
                return ResourceManager.GetString("FromEmailAddress", resourceCulture);
            }
        }
        
        public static string FrontPanelResetStatus {
            get {
                return ResourceManager.GetString("FrontPanelResetStatus", resourceCulture);
            }
        }
        
        public static string FullControl {
            get {
                return ResourceManager.GetString("FullControl", resourceCulture);
            }
        }
        
        public static string FullDomainName {
            get {
                return ResourceManager.GetString("FullDomainName", resourceCulture);
            }
        }
        
        public static string FullName {
            get {
                return ResourceManager.GetString("FullName", resourceCulture);
            }
        }
        
        public static string FullSCEPScan {
            get {
                return ResourceManager.GetString("FullSCEPScan", resourceCulture);
            }
        }
        
        public static string FullUpdate {
            get {
                return ResourceManager.GetString("FullUpdate", resourceCulture);
            }
        }
        
        public static string FullUserName {
            get {
                return ResourceManager.GetString("FullUserName", resourceCulture);
            }
        }
        
        public static string FullyDecrypted {
            get {
                return ResourceManager.GetString("FullyDecrypted", resourceCulture);
            }
        }
        
        public static string FullyEncrypted {
            get {
                return ResourceManager.GetString("FullyEncrypted", resourceCulture);
            }
        }
        
        public static string GatherSCEPLogs {
            get {
                return ResourceManager.GetString("GatherSCEPLogs", resourceCulture);
            }
        }
        
        public static string gbAvailableActions {
            get {
                return ResourceManager.GetString("gbAvailableActions", resourceCulture);
            }
        }
        
        public static string gbSavedBuilderActions {
            get {
                return ResourceManager.GetString("gbSavedBuilderActions", resourceCulture);
            }
        }
        
        public static string GeneralClientInformation {
            get {
                return ResourceManager.GetString("GeneralClientInformation", resourceCulture);
            }
        }
        
        public static string Generic {
            get {
                return ResourceManager.GetString("Generic", resourceCulture);
            }
        }
        
        public static string GetAccountGroupMembership {
            get {
                return ResourceManager.GetString("GetAccountGroupMembership", resourceCulture);
            }
        }
        
        public static string GetAccounts {
            get {
                return ResourceManager.GetString("GetAccounts", resourceCulture);
            }
        }
        
        public static string GetActionExecutionGroup {
            get {
                return ResourceManager.GetString("GetActionExecutionGroup", resourceCulture);
            }
        }
        
        public static string GetActiveAlerts {
            get {
                return ResourceManager.GetString("GetActiveAlerts", resourceCulture);
            }
        }
        
        public static string GetActiveDirectoryForests {
            get {
                return ResourceManager.GetString("GetActiveDirectoryForests", resourceCulture);
            }
        }
        
        public static string GetActiveDirectoryServiceConnection {
            get {
                return ResourceManager.GetString("GetActiveDirectoryServiceConnection", resourceCulture);
            }
        }
        
        public static string GetADComputer {
            get {
                return ResourceManager.GetString("GetADComputer", resourceCulture);
            }
        }
        
        public static string GetADComputers {
            get {
                return ResourceManager.GetString("GetADComputers", resourceCulture);
            }
        }
        
        public static string GetADComputersBitLockerStatus {
            get {
                return ResourceManager.GetString("GetADComputersBitLockerStatus", resourceCulture);
            }
        }
        
        public static string GetADComputersInGroup {
            get {
                return ResourceManager.GetString("GetADComputersInGroup", resourceCulture);
            }
        }
        
        public static string GetADComputerWithLAPSData {
            get {
                return ResourceManager.GetString("GetADComputerWithLAPSData", resourceCulture);
            }
        }
        
        public static string GetADContainers {
            get {
                return ResourceManager.GetString("GetADContainers", resourceCulture);
            }
        }
        
        public static string GetADGroup {
            get {
                return ResourceManager.GetString("GetADGroup", resourceCulture);
            }
        }
        
        public static string GetADGroups {
            get {
                return ResourceManager.GetString("GetADGroups", resourceCulture);
            }
        }
        
        public static string GetADGroupsInGroup {
            get {
                return ResourceManager.GetString("GetADGroupsInGroup", resourceCulture);
            }
        }
        
        public static string GetAdministrativeUsers {
            get {
                return ResourceManager.GetString("GetAdministrativeUsers", resourceCulture);
            }
        }
        
        public static string GetADOUs {
            get {
                return ResourceManager.GetString("GetADOUs", resourceCulture);
            }
        }
        
        public static string GetADUser {
            get {
                return ResourceManager.GetString("GetADUser", resourceCulture);
            }
        }
        
        public static string GetADUsers {
            get {
                return ResourceManager.GetString("GetADUsers", resourceCulture);
            }
        }
        
        public static string GetADUsersInGroup {
            get {
                return ResourceManager.GetString("GetADUsersInGroup", resourceCulture);
            }
        }
        
        public static string GetADUsersInOu {
            get {
                return ResourceManager.GetString("GetADUsersInOu", resourceCulture);
            }
        }
        
        public static string GetAlertSubscriptions {
            get {
                return ResourceManager.GetString("GetAlertSubscriptions", resourceCulture);
            }
        }
        
        public static string GetAllADComputers {
            get {
                return ResourceManager.GetString("GetAllADComputers", resourceCulture);
            }
        }
        
        public static string GetAllADGroups {
            get {
                return ResourceManager.GetString("GetAllADGroups", resourceCulture);
            }
        }
        
        public static string GetAllADUsers {
            get {
                return ResourceManager.GetString("GetAllADUsers", resourceCulture);
            }
        }
        
        public static string GetAllAlerts {
            get {
                return ResourceManager.GetString("GetAllAlerts", resourceCulture);
            }
        }
        
        public static string GetAllCollections {
            get {
                return ResourceManager.GetString("GetAllCollections", resourceCulture);
            }
        }
        
        public static string GetAllContentStatus {
            get {
                return ResourceManager.GetString("GetAllContentStatus", resourceCulture);
            }
        }
        
        public static string GetAllDeploymentTypes {
            get {
                return ResourceManager.GetString("GetAllDeploymentTypes", resourceCulture);
            }
        }
        
        public static string GetAllDeviceCollections {
            get {
                return ResourceManager.GetString("GetAllDeviceCollections", resourceCulture);
            }
        }
        
        public static string GetAllDevices {
            get {
                return ResourceManager.GetString("GetAllDevices", resourceCulture);
            }
        }
        
        public static string GetAllDevicesInOu {
            get {
                return ResourceManager.GetString("GetAllDevicesInOu", resourceCulture);
            }
        }
        
        public static string GetAllDistributedContent {
            get {
                return ResourceManager.GetString("GetAllDistributedContent", resourceCulture);
            }
        }
        
        public static string GetAllLocalGroupMembers {
            get {
                return ResourceManager.GetString("GetAllLocalGroupMembers", resourceCulture);
            }
        }
        
        public static string GetAllPermissions {
            get {
                return ResourceManager.GetString("GetAllPermissions", resourceCulture);
            }
        }
        
        public static string GetAllSettings {
            get {
                return ResourceManager.GetString("GetAllSettings", resourceCulture);
            }
        }
        
        public static string GetAllSoftwareUpdates {
            get {
                return ResourceManager.GetString("GetAllSoftwareUpdates", resourceCulture);
            }
        }
        
        public static string GetAllUserCollections {
            get {
                return ResourceManager.GetString("GetAllUserCollections", resourceCulture);
            }
        }
        
        public static string GetAllUsers {
            get {
                return ResourceManager.GetString("GetAllUsers", resourceCulture);
            }
        }
        
        public static string GetApplicationByModelId {
            get {
                return ResourceManager.GetString("GetApplicationByModelId", resourceCulture);
            }
        }
        
        public static string GetApplicationRevisions {
            get {
                return ResourceManager.GetString("GetApplicationRevisions", resourceCulture);
            }
        }
        
        public static string GetApplications {
            get {
                return ResourceManager.GetString("GetApplications", resourceCulture);
            }
        }
        
        public static string GetApplicationsByModelID {
            get {
                return ResourceManager.GetString("GetApplicationsByModelID", resourceCulture);
            }
        }
        
        public static string GetApplicationsDeployedToUsers {
            get {
                return ResourceManager.GetString("GetApplicationsDeployedToUsers", resourceCulture);
            }
        }
        
        public static string GetApprovalRequests {
            get {
                return ResourceManager.GetString("GetApprovalRequests", resourceCulture);
            }
        }
        
        public static string GetAssetIntelligenceCatalog {
            get {
                return ResourceManager.GetString("GetAssetIntelligenceCatalog", resourceCulture);
            }
        }
        
        public static string GetAssetIntelligenceHardwareRequirements {
            get {
                return ResourceManager.GetString("GetAssetIntelligenceHardwareRequirements", resourceCulture);
            }
        }
        
        public static string GetAssetIntelligenceInventoriedSoftware {
            get {
                return ResourceManager.GetString("GetAssetIntelligenceInventoriedSoftware", resourceCulture);
            }
        }
        
        public static string GetAuditLogDetails {
            get {
                return ResourceManager.GetString("GetAuditLogDetails", resourceCulture);
            }
        }
        
        public static string GetAutomaticDeploymentRules {
            get {
                return ResourceManager.GetString("GetAutomaticDeploymentRules", resourceCulture);
            }
        }
        
        public static string GetBaseboardInformation {
            get {
                return ResourceManager.GetString("GetBaseboardInformation", resourceCulture);
            }
        }
        
        public static string GetBatteryInformation {
            get {
                return ResourceManager.GetString("GetBatteryInformation", resourceCulture);
            }
        }
        
        public static string GetBitLockerRecoveryData {
            get {
                return ResourceManager.GetString("GetBitLockerRecoveryData", resourceCulture);
            }
        }
        
        public static string GetBitLockerRecoveryKeys {
            get {
                return ResourceManager.GetString("GetBitLockerRecoveryKeys", resourceCulture);
            }
        }
        
        public static string GetBitLockerStatus {
            get {
                return ResourceManager.GetString("GetBitLockerStatus", resourceCulture);
            }
        }
        
        public static string GetBootImages {
            get {
                return ResourceManager.GetString("GetBootImages", resourceCulture);
            }
        }
        
        public static string GetBoundaries {
            get {
                return ResourceManager.GetString("GetBoundaries", resourceCulture);
            }
        }
        
        public static string GetBoundaryGroups {
            get {
                return ResourceManager.GetString("GetBoundaryGroups", resourceCulture);
            }
        }
        
        public static string GetBoundaryInformation {
            get {
                return ResourceManager.GetString("GetBoundaryInformation", resourceCulture);
            }
        }
        
        public static string GetCategoryInstanceById {
            get {
                return ResourceManager.GetString("GetCategoryInstanceById", resourceCulture);
            }
        }
        
        public static string GetCertificates {
            get {
                return ResourceManager.GetString("GetCertificates", resourceCulture);
            }
        }
        
        public static string GetChassisInformation {
            get {
                return ResourceManager.GetString("GetChassisInformation", resourceCulture);
            }
        }
        
        public static string GetClientInformationCacheData {
            get {
                return ResourceManager.GetString("GetClientInformationCacheData", resourceCulture);
            }
        }
        
        public static string GetClientOperations {
            get {
                return ResourceManager.GetString("GetClientOperations", resourceCulture);
            }
        }
        
        public static string GetClientSettings {
            get {
                return ResourceManager.GetString("GetClientSettings", resourceCulture);
            }
        }
        
        public static string GetCollectionFolderInformation {
            get {
                return ResourceManager.GetString("GetCollectionFolderInformation", resourceCulture);
            }
        }
        
        public static string GetCollectionsforDevice {
            get {
                return ResourceManager.GetString("GetCollectionsforDevice", resourceCulture);
            }
        }
        
        public static string GetCollectionsforUser {
            get {
                return ResourceManager.GetString("GetCollectionsforUser", resourceCulture);
            }
        }
        
        public static string GetCollectionVariablesforDevice {
            get {
                return ResourceManager.GetString("GetCollectionVariablesforDevice", resourceCulture);
            }
        }
        
        public static string GetComanagedDeviceWorkloadsByCollection {
            get {
                return ResourceManager.GetString("GetComanagedDeviceWorkloadsByCollection", resourceCulture);
            }
        }
        
        public static string GetComanagedWorkloads {
            get {
                return ResourceManager.GetString("GetComanagedWorkloads", resourceCulture);
            }
        }
        
        public static string GetCompliantUpdateStatuses {
            get {
                return ResourceManager.GetString("GetCompliantUpdateStatuses", resourceCulture);
            }
        }
        
        public static string GetComponentStatus {
            get {
                return ResourceManager.GetString("GetComponentStatus", resourceCulture);
            }
        }
        
        public static string GetComputerActionsFromPlugins {
            get {
                return ResourceManager.GetString("GetComputerActionsFromPlugins", resourceCulture);
            }
        }
        
        public static string GetComputerListActionsFromPlugins {
            get {
                return ResourceManager.GetString("GetComputerListActionsFromPlugins", resourceCulture);
            }
        }
        
        public static string GetComputersWithoutLapsClient {
            get {
                return ResourceManager.GetString("GetComputersWithoutLapsClient", resourceCulture);
            }
        }
        
        public static string GetComputersWithX64LapsClient {
            get {
                return ResourceManager.GetString("GetComputersWithX64LapsClient", resourceCulture);
            }
        }
        
        public static string GetComputersWithX86LapsClient {
            get {
                return ResourceManager.GetString("GetComputersWithX86LapsClient", resourceCulture);
            }
        }
        
        public static string GetComputerSystemInformation {
            get {
                return ResourceManager.GetString("GetComputerSystemInformation", resourceCulture);
            }
        }
        
        public static string GetComputerSystemProductInformation {
            get {
                return ResourceManager.GetString("GetComputerSystemProductInformation", resourceCulture);
            }
        }
        
        public static string GetConfigurationBaselines {
            get {
                return ResourceManager.GetString("GetConfigurationBaselines", resourceCulture);
            }
        }
        
        public static string GetConfigurationItems {
            get {
                return ResourceManager.GetString("GetConfigurationItems", resourceCulture);
            }
        }
        
        public static string GetConflictingRecords {
            get {
                return ResourceManager.GetString("GetConflictingRecords", resourceCulture);
            }
        }
        
        public static string GetContentStatus {
            get {
                return ResourceManager.GetString("GetContentStatus", resourceCulture);
            }
        }
        
        public static string GetCredentialGuardSettings {
            get {
                return ResourceManager.GetString("GetCredentialGuardSettings", resourceCulture);
            }
        }
        
        public static string GetDefenderExclusions {
            get {
                return ResourceManager.GetString("GetDefenderExclusions", resourceCulture);
            }
        }
        
        public static string GetDefenderStatus {
            get {
                return ResourceManager.GetString("GetDefenderStatus", resourceCulture);
            }
        }
        
        public static string GetDeployedApplicationsForUser {
            get {
                return ResourceManager.GetString("GetDeployedApplicationsForUser", resourceCulture);
            }
        }
        
        public static string GetDeployedPrograms {
            get {
                return ResourceManager.GetString("GetDeployedPrograms", resourceCulture);
            }
        }
        
        public static string GetDeployedTaskSequences {
            get {
                return ResourceManager.GetString("GetDeployedTaskSequences", resourceCulture);
            }
        }
        
        public static string GetDeploymentPackages {
            get {
                return ResourceManager.GetString("GetDeploymentPackages", resourceCulture);
            }
        }
        
        public static string GetDeployments {
            get {
                return ResourceManager.GetString("GetDeployments", resourceCulture);
            }
        }
        
        public static string GetDeploymentTypesForApplication {
            get {
                return ResourceManager.GetString("GetDeploymentTypesForApplication", resourceCulture);
            }
        }
        
        public static string GetDeviceCollectionFolders {
            get {
                return ResourceManager.GetString("GetDeviceCollectionFolders", resourceCulture);
            }
        }
        
        public static string GetDeviceCollectionInformationforDevice {
            get {
                return ResourceManager.GetString("GetDeviceCollectionInformationforDevice", resourceCulture);
            }
        }
        
        public static string GetDeviceCollectionMembers {
            get {
                return ResourceManager.GetString("GetDeviceCollectionMembers", resourceCulture);
            }
        }
        
        public static string GetDeviceCollectionsinFolder {
            get {
                return ResourceManager.GetString("GetDeviceCollectionsinFolder", resourceCulture);
            }
        }
        
        public static string GetDeviceId {
            get {
                return ResourceManager.GetString("GetDeviceId", resourceCulture);
            }
        }
        
        public static string GetDevicesByCreationDate {
            get {
                return ResourceManager.GetString("GetDevicesByCreationDate", resourceCulture);
            }
        }
        
        public static string GetDevicesByMACAddress {
            get {
                return ResourceManager.GetString("GetDevicesByMACAddress", resourceCulture);
            }
        }
        
        public static string GetDevicesBySmBiosGuid {
            get {
                return ResourceManager.GetString("GetDevicesBySmBiosGuid", resourceCulture);
            }
        }
        
        public static string GetDevicesInCollectionScope {
            get {
                return ResourceManager.GetString("GetDevicesInCollectionScope", resourceCulture);
            }
        }
        
        public static string GetDevicesInSiteScope {
            get {
                return ResourceManager.GetString("GetDevicesInSiteScope", resourceCulture);
            }
        }
        
        public static string GetDiscoveryMethods {
            get {
                return ResourceManager.GetString("GetDiscoveryMethods", resourceCulture);
            }
        }
        
        public static string GetDistributedSoftwareUpdates {
            get {
                return ResourceManager.GetString("GetDistributedSoftwareUpdates", resourceCulture);
            }
        }
        
        public static string GetDistributionPointConfigurationStatus {
            get {
                return ResourceManager.GetString("GetDistributionPointConfigurationStatus", resourceCulture);
            }
        }
        
        public static string GetDistributionPointContent {
            get {
                return ResourceManager.GetString("GetDistributionPointContent", resourceCulture);
            }
        }
        
        public static string GetDistributionPointGroups {
            get {
                return ResourceManager.GetString("GetDistributionPointGroups", resourceCulture);
            }
        }
        
        public static string GetDistributionPointGroupStatus {
            get {
                return ResourceManager.GetString("GetDistributionPointGroupStatus", resourceCulture);
            }
        }
        
        public static string GetDistributionPointGroupStatusforPackage {
            get {
                return ResourceManager.GetString("GetDistributionPointGroupStatusforPackage", resourceCulture);
            }
        }
        
        public static string GetDistributionPoints {
            get {
                return ResourceManager.GetString("GetDistributionPoints", resourceCulture);
            }
        }
        
        public static string GetDistributionPointsInDistributionPointGroup {
            get {
                return ResourceManager.GetString("GetDistributionPointsInDistributionPointGroup", resourceCulture);
            }
        }
        
        public static string GetDistributionPointStatusforPackage {
            get {
                return ResourceManager.GetString("GetDistributionPointStatusforPackage", resourceCulture);
            }
        }
        
        public static string GetDPGroupsWithMembers {
            get {
                return ResourceManager.GetString("GetDPGroupsWithMembers", resourceCulture);
            }
        }
        
        public static string GetDPGroupTaskSequenceContent {
            get {
                return ResourceManager.GetString("GetDPGroupTaskSequenceContent", resourceCulture);
            }
        }
        
        public static string GetDriverPackages {
            get {
                return ResourceManager.GetString("GetDriverPackages", resourceCulture);
            }
        }
        
        public static string GetDrivers {
            get {
                return ResourceManager.GetString("GetDrivers", resourceCulture);
            }
        }
        
        public static string GetEmailActionsFromPlugins {
            get {
                return ResourceManager.GetString("GetEmailActionsFromPlugins", resourceCulture);
            }
        }
        
        public static string GetEmailListActionsFromPlugins {
            get {
                return ResourceManager.GetString("GetEmailListActionsFromPlugins", resourceCulture);
            }
        }
        
        public static string GetEndpointProtectionAntimalwarePolicies {
            get {
                return ResourceManager.GetString("GetEndpointProtectionAntimalwarePolicies", resourceCulture);
            }
        }
        
        public static string GetEndpointProtectionFirewallPolicies {
            get {
                return ResourceManager.GetString("GetEndpointProtectionFirewallPolicies", resourceCulture);
            }
        }
        
        public static string GetEnrollmentSettings {
            get {
                return ResourceManager.GetString("GetEnrollmentSettings", resourceCulture);
            }
        }
        
        public static string GetExecutionHistory {
            get {
                return ResourceManager.GetString("GetExecutionHistory", resourceCulture);
            }
        }
        
        public static string GetExecutionHistoryForJobID {
            get {
                return ResourceManager.GetString("GetExecutionHistoryForJobID", resourceCulture);
            }
        }
        
        public static string GetFailedContentOnDistributionPoint {
            get {
                return ResourceManager.GetString("GetFailedContentOnDistributionPoint", resourceCulture);
            }
        }
        
        public static string GetFileExclusions {
            get {
                return ResourceManager.GetString("GetFileExclusions", resourceCulture);
            }
        }
        
        public static string GetGeneralInformation {
            get {
                return ResourceManager.GetString("GetGeneralInformation", resourceCulture);
            }
        }
        
        public static string GetGlobalConditions {
            get {
                return ResourceManager.GetString("GetGlobalConditions", resourceCulture);
            }
        }
        
        public static string GetGlobalConfigurationIssues {
            get {
                return ResourceManager.GetString("GetGlobalConfigurationIssues", resourceCulture);
            }
        }
        
        public static string GetGroupMembers {
            get {
                return ResourceManager.GetString("GetGroupMembers", resourceCulture);
            }
        }
        
        public static string GetLicenses {
            get {
                return ResourceManager.GetString("GetLicenses", resourceCulture);
            }
        }
        
        public static string GetLoggedInUsers {
            get {
                return ResourceManager.GetString("GetLoggedInUsers", resourceCulture);
            }
        }
        
        public static string GetMachinesWithCmBlmKeys {
            get {
                return ResourceManager.GetString("GetMachinesWithCmBlmKeys", resourceCulture);
            }
        }
        
        public static string GetMachinesWithMBAMKeys {
            get {
                return ResourceManager.GetString("GetMachinesWithMBAMKeys", resourceCulture);
            }
        }
        
        public static string GetMalwareDetected {
            get {
                return ResourceManager.GetString("GetMalwareDetected", resourceCulture);
            }
        }
        
        public static string GetMBAMCompliance {
            get {
                return ResourceManager.GetString("GetMBAMCompliance", resourceCulture);
            }
        }
        
        public static string GetMBAMComplianceForAllMachines {
            get {
                return ResourceManager.GetString("GetMBAMComplianceForAllMachines", resourceCulture);
            }
        }
        
        public static string GetMemcmServiceConnection {
            get {
                return ResourceManager.GetString("GetMemcmServiceConnection", resourceCulture);
            }
        }
        
        public static string GetMigrationJobs {
            get {
                return ResourceManager.GetString("GetMigrationJobs", resourceCulture);
            }
        }
        
        public static string GetNonCompliantUpdateStatuses {
            get {
                return ResourceManager.GetString("GetNonCompliantUpdateStatuses", resourceCulture);
            }
        }
        
        public static string GetObjectContainerItems {
            get {
                return ResourceManager.GetString("GetObjectContainerItems", resourceCulture);
            }
        }
        
        public static string GetOperatingSystemImages {
            get {
                return ResourceManager.GetString("GetOperatingSystemImages", resourceCulture);
            }
        }
        
        public static string GetOperatingSystemInstallers {
            get {
                return ResourceManager.GetString("GetOperatingSystemInstallers", resourceCulture);
            }
        }
        
        public static string GetOverlayConfiguration {
            get {
                return ResourceManager.GetString("GetOverlayConfiguration", resourceCulture);
            }
        }
        
        public static string GetPackages {
            get {
                return ResourceManager.GetString("GetPackages", resourceCulture);
            }
        }
        
        public static string GetPermissionDetailsforUser {
            get {
                return ResourceManager.GetString("GetPermissionDetailsforUser", resourceCulture);
            }
        }
        
        public static string GetPermissionsForRole {
            get {
                return ResourceManager.GetString("GetPermissionsForRole", resourceCulture);
            }
        }
        
        public static string GetPermissionsforUser {
            get {
                return ResourceManager.GetString("GetPermissionsforUser", resourceCulture);
            }
        }
        
        public static string GetPluginsWithSettings {
            get {
                return ResourceManager.GetString("GetPluginsWithSettings", resourceCulture);
            }
        }
        
        public static string GetPowerConfigurationsforComputer {
            get {
                return ResourceManager.GetString("GetPowerConfigurationsforComputer", resourceCulture);
            }
        }
        
        public static string GetPrimaryGroupForAccount {
            get {
                return ResourceManager.GetString("GetPrimaryGroupForAccount", resourceCulture);
            }
        }
        
        public static string GetProxyJobDetails {
            get {
                return ResourceManager.GetString("GetProxyJobDetails", resourceCulture);
            }
        }
        
        public static string GetQueries {
            get {
                return ResourceManager.GetString("GetQueries", resourceCulture);
            }
        }
        
        public static string GetObvilixManagementServerLogs {
            get {
                return ResourceManager.GetString("GetObvilixManagementServerLogs", resourceCulture);
            }
        }
        
        public static string GetRecoveryIDsForDevice {
            get {
                return ResourceManager.GetString("GetRecoveryIDsForDevice", resourceCulture);
            }
        }
        
        public static string GetRecoveryIdsforUser {
            get {
                return ResourceManager.GetString("GetRecoveryIdsforUser", resourceCulture);
            }
        }
        
        public static string GetRecoveryKey {
            get {
                return ResourceManager.GetString("GetRecoveryKey", resourceCulture);
            }
        }
        
        public static string GetRecoveryKeyForUser {
            get {
                return ResourceManager.GetString("GetRecoveryKeyForUser", resourceCulture);
            }
        }
        
        public static string GetRecoveryKeyIDs {
            get {
                return ResourceManager.GetString("GetRecoveryKeyIDs", resourceCulture);
            }
        }
        
        public static string GetRecoveryKeyIDsForUser {
            get {
                return ResourceManager.GetString("GetRecoveryKeyIDsForUser", resourceCulture);
            }
        }
        
        public static string GetRecoveryKeys {
            get {
                return ResourceManager.GetString("GetRecoveryKeys", resourceCulture);
            }
        }
        
        public static string GetRecoveryKeysForDevice {
            get {
                return ResourceManager.GetString("GetRecoveryKeysForDevice", resourceCulture);
            }
        }
        
        public static string GetRecoveryKeysForUser {
            get {
                return ResourceManager.GetString("GetRecoveryKeysForUser", resourceCulture);
            }
        }
        
        public static string GetRecoveryPasswordFromDevice {
            get {
                return ResourceManager.GetString("GetRecoveryPasswordFromDevice", resourceCulture);
            }
        }
        
        public static string GetRegistryExclusions {
            get {
                return ResourceManager.GetString("GetRegistryExclusions", resourceCulture);
            }
        }
        
        public static string GetRoles {
            get {
                return ResourceManager.GetString("GetRoles", resourceCulture);
            }
        }
        
        public static string GetRolesForUser {
            get {
                return ResourceManager.GetString("GetRolesForUser", resourceCulture);
            }
        }
        
        public static string GetRunningProcesses {
            get {
                return ResourceManager.GetString("GetRunningProcesses", resourceCulture);
            }
        }
        
        public static string GetScopeMemberships {
            get {
                return ResourceManager.GetString("GetScopeMemberships", resourceCulture);
            }
        }
        
        public static string GetSecureBootStatus {
            get {
                return ResourceManager.GetString("GetSecureBootStatus", resourceCulture);
            }
        }
        
        public static string GetSecurityRoles {
            get {
                return ResourceManager.GetString("GetSecurityRoles", resourceCulture);
            }
        }
        
        public static string GetSecurityScopes {
            get {
                return ResourceManager.GetString("GetSecurityScopes", resourceCulture);
            }
        }
        
        public static string GetServersandSiteSystemRoles {
            get {
                return ResourceManager.GetString("GetServersandSiteSystemRoles", resourceCulture);
            }
        }
        
        public static string GetServiceWindows {
            get {
                return ResourceManager.GetString("GetServiceWindows", resourceCulture);
            }
        }
        
        public static string GetServiceWindowsforComputer {
            get {
                return ResourceManager.GetString("GetServiceWindowsforComputer", resourceCulture);
            }
        }
        
        public static string GetSettingsForPlugin {
            get {
                return ResourceManager.GetString("GetSettingsForPlugin", resourceCulture);
            }
        }
        
        public static string GetSiteDeviceCollectionsWithFolders {
            get {
                return ResourceManager.GetString("GetSiteDeviceCollectionsWithFolders", resourceCulture);
            }
        }
        
        public static string GetSites {
            get {
                return ResourceManager.GetString("GetSites", resourceCulture);
            }
        }
        
        public static string GetSiteStatus {
            get {
                return ResourceManager.GetString("GetSiteStatus", resourceCulture);
            }
        }
        
        public static string GetSoftwareMeteringRules {
            get {
                return ResourceManager.GetString("GetSoftwareMeteringRules", resourceCulture);
            }
        }
        
        public static string GetSoftwareUpdateGroups {
            get {
                return ResourceManager.GetString("GetSoftwareUpdateGroups", resourceCulture);
            }
        }
        
        public static string GetSoftwareUpdatesInGroup {
            get {
                return ResourceManager.GetString("GetSoftwareUpdatesInGroup", resourceCulture);
            }
        }
        
        public static string GetStatusMessageQueries {
            get {
                return ResourceManager.GetString("GetStatusMessageQueries", resourceCulture);
            }
        }
        
        public static string GetSystemBiosInformation {
            get {
                return ResourceManager.GetString("GetSystemBiosInformation", resourceCulture);
            }
        }
        
        public static string GetSystemConsoleUsageData {
            get {
                return ResourceManager.GetString("GetSystemConsoleUsageData", resourceCulture);
            }
        }
        
        public static string GetSystemFirmwareStatus {
            get {
                return ResourceManager.GetString("GetSystemFirmwareStatus", resourceCulture);
            }
        }
        
        public static string GetSystemGuardSecureLaunchSettings {
            get {
                return ResourceManager.GetString("GetSystemGuardSecureLaunchSettings", resourceCulture);
            }
        }
        
        public static string GetSystemOperatingSystemInformation {
            get {
                return ResourceManager.GetString("GetSystemOperatingSystemInformation", resourceCulture);
            }
        }
        
        public static string GetSystemsBitLockerEncryptionStatus {
            get {
                return ResourceManager.GetString("GetSystemsBitLockerEncryptionStatus", resourceCulture);
            }
        }
        
        public static string GetTaskResults {
            get {
                return ResourceManager.GetString("GetTaskResults", resourceCulture);
            }
        }
        
        public static string GetTaskResultsForDate {
            get {
                return ResourceManager.GetString("GetTaskResultsForDate", resourceCulture);
            }
        }
        
        public static string GetTaskSequenceContent {
            get {
                return ResourceManager.GetString("GetTaskSequenceContent", resourceCulture);
            }
        }
        
        public static string GetTaskSequences {
            get {
                return ResourceManager.GetString("GetTaskSequences", resourceCulture);
            }
        }
        
        public static string GetTPMHash {
            get {
                return ResourceManager.GetString("GetTPMHash", resourceCulture);
            }
        }
    }
}
