using System.Collections.Generic;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer
{
    /// <summary>
    /// The listing actions: each reads one SMS Provider class into its result class.
    /// </summary>
    public partial class ConfigMgrPlugin
    {
        public IEnumerable<SMS_SCI_Reserved> GetAccounts(string smsProvider, string SiteCode)
        {
            return Query<SMS_SCI_Reserved>(smsProvider, SiteCode, "select * from SMS_SCI_Reserved");
        }

        public IEnumerable<SMS_Alert> GetActiveAlerts(string smsProvider, string SiteCode)
        {
            return Query<SMS_Alert>(smsProvider, SiteCode, "select * from SMS_Alert where AlertState = 0");
        }

        public IEnumerable<SMS_ADForest> GetActiveDirectoryForests(string smsProvider, string SiteCode)
        {
            return Query<SMS_ADForest>(smsProvider, SiteCode, "select * from SMS_ADForest");
        }

        public IEnumerable<SMS_Subscription> GetAlertSubscriptions(string smsProvider, string SiteCode)
        {
            return Query<SMS_Subscription>(smsProvider, SiteCode, "select * from SMS_Subscription");
        }

        public IEnumerable<SMS_Alert> GetAllAlerts(string smsProvider, string SiteCode)
        {
            return Query<SMS_Alert>(smsProvider, SiteCode, "select * from SMS_Alert");
        }

        public IEnumerable<SMS_SoftwareUpdate> GetAllSoftwareUpdates(string smsProvider, string SiteCode)
        {
            return Query<SMS_SoftwareUpdate>(smsProvider, SiteCode, "select * from SMS_SoftwareUpdate");
        }

        public IEnumerable<SMS_Admin> GetAdministrativeUsers(string smsProvider, string SiteCode)
        {
            return Query<SMS_Admin>(smsProvider, SiteCode, "select * from SMS_Admin");
        }

        public IEnumerable<SMS_Application> GetApplications(string smsProvider, string SiteCode)
        {
            return Query<SMS_Application>(smsProvider, SiteCode, "select * from SMS_Application where IsLatest = 1");
        }

        public IEnumerable<SMS_UserApplicationRequest> GetApprovalRequests(string smsProvider, string SiteCode)
        {
            return Query<SMS_UserApplicationRequest>(smsProvider, SiteCode, "select * from SMS_UserApplicationRequest");
        }

        public IEnumerable<SMS_AICategory> GetAssetIntelligenceCatalog(string smsProvider, string SiteCode)
        {
            return Query<SMS_AICategory>(smsProvider, SiteCode, "select * from SMS_AICategories");
        }

        public IEnumerable<SMS_AIHardwareRequirements> GetAssetIntelligenceHardwareRequirements(string smsProvider, string SiteCode)
        {
            return Query<SMS_AIHardwareRequirements>(smsProvider, SiteCode, "select * from SMS_AI_HardwareRequirements");
        }

        public IEnumerable<SMS_AISoftwareList> GetAssetIntelligenceInventoriedSoftware(string smsProvider, string SiteCode)
        {
            return Query<SMS_AISoftwareList>(smsProvider, SiteCode, "select * from SMS_AISoftwareList");
        }

        public IEnumerable<SMS_AutoDeployment> GetAutomaticDeploymentRules(string smsProvider, string SiteCode)
        {
            return Query<SMS_AutoDeployment>(smsProvider, SiteCode, "select * from SMS_AutoDeployment");
        }

        public IEnumerable<SMS_BootImagePackage> GetBootImages(string smsProvider, string SiteCode)
        {
            return Query<SMS_BootImagePackage>(smsProvider, SiteCode, "select * from SMS_BootImagePackage");
        }

        public IEnumerable<SMS_Boundary> GetBoundaries(string smsProvider, string SiteCode)
        {
            return Query<SMS_Boundary>(smsProvider, SiteCode, "select * from SMS_Boundary");
        }

        public IEnumerable<SMS_BoundaryGroup> GetBoundaryGroups(string smsProvider, string SiteCode)
        {
            return Query<SMS_BoundaryGroup>(smsProvider, SiteCode, "select * from SMS_BoundaryGroup");
        }

        public IEnumerable<SMS_Certificate> GetCertificates(string smsProvider, string SiteCode)
        {
            return Query<SMS_Certificate>(smsProvider, SiteCode, "select * from SMS_Certificate");
        }

        public IEnumerable<SMS_ClientOperationStatus> GetClientOperations(string smsProvider, string SiteCode)
        {
            return Query<SMS_ClientOperationStatus>(smsProvider, SiteCode, "select * from SMS_ClientOperationStatus");
        }

        public IEnumerable<SMS_ClientSettings> GetClientSettings(string smsProvider, string SiteCode)
        {
            return Query<SMS_ClientSettings>(smsProvider, SiteCode, "select * from SMS_ClientSettings");
        }

        public IEnumerable<SMS_ComponentSummarizer> GetComponentStatus(string smsProvider, string SiteCode)
        {
            return Query<SMS_ComponentSummarizer>(smsProvider, SiteCode, "select * from SMS_ComponentSummarizer where TallyInterval = '0001128000100008'");
        }

        public IEnumerable<SMS_ConfigurationBaselineInfo> GetConfigurationBaselines(string smsProvider, string SiteCode)
        {
            return Query<SMS_ConfigurationBaselineInfo>(smsProvider, SiteCode, "select * from SMS_ConfigurationBaselineInfo where IsLatest = 1");
        }

        public IEnumerable<SMS_ConfigurationItem> GetConfigurationItems(string smsProvider, string SiteCode)
        {
            return Query<SMS_ConfigurationItem>(smsProvider, SiteCode, "select * from SMS_ConfigurationItem where IsLatest = 1 and CIType_ID = 3");
        }

        public IEnumerable<SMS_PendingRegistrationRecord> GetConflictingRecords(string smsProvider, string SiteCode)
        {
            return Query<SMS_PendingRegistrationRecord>(smsProvider, SiteCode, "select * from SMS_PendingRegistrationRecord");
        }

        public IEnumerable<SMS_ObjectContentExtraInfo> GetAllContentStatus(string smsProvider, string SiteCode)
        {
            return Query<SMS_ObjectContentExtraInfo>(smsProvider, SiteCode, "select * from SMS_ObjectContentExtraInfo");
        }

        public IEnumerable<SMS_SoftwareUpdatesPackage> GetDeploymentPackages(string smsProvider, string SiteCode)
        {
            return Query<SMS_SoftwareUpdatesPackage>(smsProvider, SiteCode, "select * from SMS_SoftwareUpdatesPackage");
        }

        public IEnumerable<SMS_DeploymentSummary> GetDeployments(string smsProvider, string SiteCode)
        {
            return Query<SMS_DeploymentSummary>(smsProvider, SiteCode, "select * from SMS_DeploymentSummary");
        }

        public IEnumerable<SMS_DPStatusInfo> GetDistributionPointConfigurationStatus(string smsProvider, string SiteCode)
        {
            return Query<SMS_DPStatusInfo>(smsProvider, SiteCode, "select * from SMS_DPStatusInfo");
        }

        public IEnumerable<SMS_DPGroupInfo> GetDistributionPointGroupsStatus(string smsProvider, string SiteCode)
        {
            return Query<SMS_DPGroupInfo>(smsProvider, SiteCode, "select * from SMS_DPGroupInfo");
        }

        public IEnumerable<SMS_DPGroupInfo> GetDistributionPointGroups(string smsProvider, string SiteCode)
        {
            return Query<SMS_DPGroupInfo>(smsProvider, SiteCode, "select * from SMS_DPGroupInfo");
        }

        public IEnumerable<SMS_DriverPackage> GetDriverPackages(string smsProvider, string SiteCode)
        {
            return Query<SMS_DriverPackage>(smsProvider, SiteCode, "select * from SMS_DriverPackage");
        }

        public IEnumerable<SMS_GlobalCondition> GetGlobalConditions(string smsProvider, string SiteCode)
        {
            return Query<SMS_GlobalCondition>(smsProvider, SiteCode, "select * from SMS_GlobalCondition where IsLatest = 1");
        }

        public IEnumerable<SMS_TopThreatSummary> GetMalwareDetected(string smsProvider, string SiteCode)
        {
            return Query<SMS_TopThreatSummary>(smsProvider, SiteCode, "select * from SMS_TopThreatSummary");
        }

        public IEnumerable<SMS_ImagePackage> GetOperatingSystemImages(string smsProvider, string SiteCode)
        {
            return Query<SMS_ImagePackage>(smsProvider, SiteCode, "select * from SMS_ImagePackage");
        }

        public IEnumerable<SMS_OperatingSystemInstallPackage> GetOperatingSystemInstallers(string smsProvider, string SiteCode)
        {
            return Query<SMS_OperatingSystemInstallPackage>(smsProvider, SiteCode, "select * from SMS_OperatingSystemInstallPackage");
        }

        public IEnumerable<SMS_Package> GetPackages(string smsProvider, string SiteCode)
        {
            return Query<SMS_Package>(smsProvider, SiteCode, "select * from SMS_Package");
        }

        public IEnumerable<SMS_Role> GetSecurityRoles(string smsProvider, string SiteCode)
        {
            return Query<SMS_Role>(smsProvider, SiteCode, "select * from SMS_Role");
        }

        public IEnumerable<SMS_SecuredCategory> GetSecurityScopes(string smsProvider, string SiteCode)
        {
            return Query<SMS_SecuredCategory>(smsProvider, SiteCode, "select * from SMS_SecuredCategory");
        }

        public IEnumerable<SMS_Site> GetSites(string smsProvider, string SiteCode)
        {
            return Query<SMS_Site>(smsProvider, SiteCode, "select * from SMS_Site");
        }

        public IEnumerable<SMS_MeteredProductRule> GetSoftwareMeteringRules(string smsProvider, string SiteCode)
        {
            return Query<SMS_MeteredProductRule>(smsProvider, SiteCode, "select * from SMS_MeteredProductRule");
        }

        public IEnumerable<SMS_AuthorizationList> GetSoftwareUpdateGroups(string smsProvider, string SiteCode)
        {
            return Query<SMS_AuthorizationList>(smsProvider, SiteCode, "select * from SMS_AuthorizationList");
        }

        public IEnumerable<SMS_Query> GetStatusMessageQueries(string smsProvider, string SiteCode)
        {
            return Query<SMS_Query>(smsProvider, SiteCode, "select * from SMS_Query where TargetClassName = 'SMS_StatusMessage'");
        }

        public IEnumerable<SMS_TaskSequencePackage> GetTaskSequences(string smsProvider, string SiteCode)
        {
            return Query<SMS_TaskSequencePackage>(smsProvider, SiteCode, "select * from SMS_TaskSequencePackage");
        }

        public IEnumerable<SMS_StateMigration> GetUserStateMigrations(string smsProvider, string SiteCode)
        {
            return Query<SMS_StateMigration>(smsProvider, SiteCode, "select * from SMS_StateMigration");
        }

        public IEnumerable<SMS_VhdPackage> GetVirtualHardDisks(string smsProvider, string SiteCode)
        {
            return Query<SMS_VhdPackage>(smsProvider, SiteCode, "select * from SMS_VhdPackage");
        }

        public IEnumerable<SMS_MigrationJob> GetMigrationJobs(string smsProvider, string SiteCode)
        {
            return Query<SMS_MigrationJob>(smsProvider, SiteCode, "select * from SMS_MigrationJob");
        }

        public IEnumerable<SMS_ObjectContainerItem> GetObjectContainerItems(string smsProvider, string SiteCode)
        {
            return Query<SMS_ObjectContainerItem>(smsProvider, SiteCode, "select * from SMS_ObjectContainerItem");
        }

        public IEnumerable<SMS_DeploymentType> GetAllDeploymentTypes(string smsProvider, string SiteCode)
        {
            return Query<SMS_DeploymentType>(smsProvider, SiteCode, "select * from SMS_DeploymentType where IsLatest = 1");
        }
    }
}
