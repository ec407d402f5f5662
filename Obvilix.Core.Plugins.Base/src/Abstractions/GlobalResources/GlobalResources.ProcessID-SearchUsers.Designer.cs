namespace Obvilix.Core.Plugins.Base.Abstractions.GlobalResources {
    public partial class GlobalResources {
        
        public static string ProcessID {
            get {
                return ResourceManager.GetString("ProcessID", resourceCulture);
            }
        }
        
        public static string ProcessName {
            get {
                return ResourceManager.GetString("ProcessName", resourceCulture);
            }
        }
        
        public static string Product {
            get {
                return ResourceManager.GetString("Product", resourceCulture);
            }
        }
        
        public static string ProductionClientVersion {
            get {
                return ResourceManager.GetString("ProductionClientVersion", resourceCulture);
            }
        }
        
        public static string ProductName {
            get {
                return ResourceManager.GetString("ProductName", resourceCulture);
            }
        }
        
        public static string ProductType {
            get {
                return ResourceManager.GetString("ProductType", resourceCulture);
            }
        }
        
        public static string Profile {
            get {
                return ResourceManager.GetString("Profile", resourceCulture);
            }
        }
        
        public static string ProfileID {
            get {
                return ResourceManager.GetString("ProfileID", resourceCulture);
            }
        }
        
        public static string ProfileName {
            get {
                return ResourceManager.GetString("ProfileName", resourceCulture);
            }
        }
        
        public static string ProfilePath {
            get {
                return ResourceManager.GetString("ProfilePath", resourceCulture);
            }
        }
        
        public static string ProfilePathExists {
            get {
                return ResourceManager.GetString("ProfilePathExists", resourceCulture);
            }
        }
        
        public static string Profiles {
            get {
                return ResourceManager.GetString("Profiles", resourceCulture);
            }
        }
        
        public static string Program {
            get {
                return ResourceManager.GetString("Program", resourceCulture);
            }
        }
        
        public static string ProgramFlags {
            get {
                return ResourceManager.GetString("ProgramFlags", resourceCulture);
            }
        }
        
        public static string ProgramID {
            get {
                return ResourceManager.GetString("ProgramID", resourceCulture);
            }
        }
        
        public static string ProgramName {
            get {
                return ResourceManager.GetString("ProgramName", resourceCulture);
            }
        }
        
        public static string ProgressText {
            get {
                return ResourceManager.GetString("ProgressText", resourceCulture);
            }
        }
        
        public static string PromptUser {
            get {
                return ResourceManager.GetString("PromptUser", resourceCulture);
            }
        }
        
        public static string PropagationFlags {
            get {
                return ResourceManager.GetString("PropagationFlags", resourceCulture);
            }
        }
        
        public static string ProtectAllVolumes {
            get {
                return ResourceManager.GetString("ProtectAllVolumes", resourceCulture);
            }
        }
        
        public static string Protected {
            get {
                return ResourceManager.GetString("Protected", resourceCulture);
            }
        }
        
        public static string ProtectionStatus {
            get {
                return ResourceManager.GetString("ProtectionStatus", resourceCulture);
            }
        }
        
        public static string ProtectVolume {
            get {
                return ResourceManager.GetString("ProtectVolume", resourceCulture);
            }
        }
        
        public static string ProvideAnalyticsDataToObvilix {
            get {
                return ResourceManager.GetString("ProvideAnalyticsDataToObvilix", resourceCulture);
            }
        }
        
        public static string ProvisionTpm {
            get {
                return ResourceManager.GetString("ProvisionTpm", resourceCulture);
            }
        }
        
        public static string ProxyID {
            get {
                return ResourceManager.GetString("ProxyID", resourceCulture);
            }
        }
        
        public static string ProxyManagementPoint {
            get {
                return ResourceManager.GetString("ProxyManagementPoint", resourceCulture);
            }
        }
        
        public static string Public {
            get {
                return ResourceManager.GetString("Public", resourceCulture);
            }
        }
        
        public static string PublicKey {
            get {
                return ResourceManager.GetString("PublicKey", resourceCulture);
            }
        }
        
        public static string Published {
            get {
                return ResourceManager.GetString("Published", resourceCulture);
            }
        }
        
        public static string Publisher {
            get {
                return ResourceManager.GetString("Publisher", resourceCulture);
            }
        }
        
        public static string PublisherDeviceID {
            get {
                return ResourceManager.GetString("PublisherDeviceID", resourceCulture);
            }
        }
        
        public static string PublishingPath {
            get {
                return ResourceManager.GetString("PublishingPath", resourceCulture);
            }
        }
        
        public static string PublishingStatus {
            get {
                return ResourceManager.GetString("PublishingStatus", resourceCulture);
            }
        }
        
        public static string PXEPassword {
            get {
                return ResourceManager.GetString("PXEPassword", resourceCulture);
            }
        }
        
        public static string Query {
            get {
                return ResourceManager.GetString("Query", resourceCulture);
            }
        }
        
        public static string QueryID {
            get {
                return ResourceManager.GetString("QueryID", resourceCulture);
            }
        }
        
        public static string QueryName {
            get {
                return ResourceManager.GetString("QueryName", resourceCulture);
            }
        }
        
        public static string QueryText {
            get {
                return ResourceManager.GetString("QueryText", resourceCulture);
            }
        }
        
        public static string QueryValues {
            get {
                return ResourceManager.GetString("QueryValues", resourceCulture);
            }
        }
        
        public static string QUESTION {
            get {
                return ResourceManager.GetString("QUESTION", resourceCulture);
            }
        }
        
        public static string QWord {
            get {
                return ResourceManager.GetString("QWord", resourceCulture);
            }
        }
        
        public static string Ram {
            get {
                return ResourceManager.GetString("Ram", resourceCulture);
            }
        }
        
        public static string RateLimitsEnabled {
            get {
                return ResourceManager.GetString("RateLimitsEnabled", resourceCulture);
            }
        }
        
        public static string RDPComputer {
            get {
                return ResourceManager.GetString("RDPComputer", resourceCulture);
            }
        }
        
        public static string ReadKey {
            get {
                return ResourceManager.GetString("ReadKey", resourceCulture);
            }
        }
        
        public static string ReadOnly {
            get {
                return ResourceManager.GetString("ReadOnly", resourceCulture);
            }
        }
        
        public static string ReadPermissions {
            get {
                return ResourceManager.GetString("ReadPermissions", resourceCulture);
            }
        }
        
        public static string Reason {
            get {
                return ResourceManager.GetString("Reason", resourceCulture);
            }
        }
        
        public static string RebootOutsideServiceWindows {
            get {
                return ResourceManager.GetString("RebootOutsideServiceWindows", resourceCulture);
            }
        }
        
        public static string ObvilixAction {
            get {
                return ResourceManager.GetString("ObvilixAction", resourceCulture);
            }
        }
        
        public static string RecoveryKey {
            get {
                return ResourceManager.GetString("RecoveryKey", resourceCulture);
            }
        }
        
        public static string RecoveryKeyId {
            get {
                return ResourceManager.GetString("RecoveryKeyId", resourceCulture);
            }
        }
        
        public static string RecoveryKeyLastUpdateTime {
            get {
                return ResourceManager.GetString("RecoveryKeyLastUpdateTime", resourceCulture);
            }
        }
        
        public static string Recurse {
            get {
                return ResourceManager.GetString("Recurse", resourceCulture);
            }
        }
        
        public static string Recursive {
            get {
                return ResourceManager.GetString("Recursive", resourceCulture);
            }
        }
        
        public static string RedistributeContenttoDistributionPoint {
            get {
                return ResourceManager.GetString("RedistributeContenttoDistributionPoint", resourceCulture);
            }
        }
        
        public static string RedistributeContenttoDistributionPointGroup {
            get {
                return ResourceManager.GetString("RedistributeContenttoDistributionPointGroup", resourceCulture);
            }
        }
        
        public static string ReferencedDrivers {
            get {
                return ResourceManager.GetString("ReferencedDrivers", resourceCulture);
            }
        }
        
        public static string ReferencesCount {
            get {
                return ResourceManager.GetString("ReferencesCount", resourceCulture);
            }
        }
        
        public static string RefPackageID {
            get {
                return ResourceManager.GetString("RefPackageID", resourceCulture);
            }
        }
        
        public static string RefreshPkgSourceFlag {
            get {
                return ResourceManager.GetString("RefreshPkgSourceFlag", resourceCulture);
            }
        }
        
        public static string RefreshSchedule {
            get {
                return ResourceManager.GetString("RefreshSchedule", resourceCulture);
            }
        }
        
        public static string RefreshType {
            get {
                return ResourceManager.GetString("RefreshType", resourceCulture);
            }
        }
        
        public static string RefreshUpdatesComplianceState {
            get {
                return ResourceManager.GetString("RefreshUpdatesComplianceState", resourceCulture);
            }
        }
        
        public static string RegenerateBitLockerRecoveryKey {
            get {
                return ResourceManager.GetString("RegenerateBitLockerRecoveryKey", resourceCulture);
            }
        }
        
        public static string Region {
            get {
                return ResourceManager.GetString("Region", resourceCulture);
            }
        }
        
        public static string RegisteredUser {
            get {
                return ResourceManager.GetString("RegisteredUser", resourceCulture);
            }
        }
        
        public static string Registry {
            get {
                return ResourceManager.GetString("Registry", resourceCulture);
            }
        }
        
        public static string RegistryExclusions {
            get {
                return ResourceManager.GetString("RegistryExclusions", resourceCulture);
            }
        }
        
        public static string RegistryKey {
            get {
                return ResourceManager.GetString("RegistryKey", resourceCulture);
            }
        }
        
        public static string RegistryKeys {
            get {
                return ResourceManager.GetString("RegistryKeys", resourceCulture);
            }
        }
        
        public static string RegistryValues {
            get {
                return ResourceManager.GetString("RegistryValues", resourceCulture);
            }
        }
        
        public static string ReleaseDate {
            get {
                return ResourceManager.GetString("ReleaseDate", resourceCulture);
            }
        }
        
        public static string RemediatedCount {
            get {
                return ResourceManager.GetString("RemediatedCount", resourceCulture);
            }
        }
        
        public static string RemoteControl {
            get {
                return ResourceManager.GetString("RemoteControl", resourceCulture);
            }
        }
        
        public static string RemoteLockState {
            get {
                return ResourceManager.GetString("RemoteLockState", resourceCulture);
            }
        }
        
        public static string RemoteLockStateTimeStamp {
            get {
                return ResourceManager.GetString("RemoteLockStateTimeStamp", resourceCulture);
            }
        }
        
        public static string Removable {
            get {
                return ResourceManager.GetString("Removable", resourceCulture);
            }
        }
        
        public static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        public static string RemoveAccountFromGroup {
            get {
                return ResourceManager.GetString("RemoveAccountFromGroup", resourceCulture);
            }
        }
        
        public static string RemoveAllFileExclusions {
            get {
                return ResourceManager.GetString("RemoveAllFileExclusions", resourceCulture);
            }
        }
        
        public static string RemoveAllRegistryExclusions {
            get {
                return ResourceManager.GetString("RemoveAllRegistryExclusions", resourceCulture);
            }
        }
        
        public static string RemoveContentfromDistributionPoint {
            get {
                return ResourceManager.GetString("RemoveContentfromDistributionPoint", resourceCulture);
            }
        }
        
        public static string RemoveContentfromDistributionPointGroup {
            get {
                return ResourceManager.GetString("RemoveContentfromDistributionPointGroup", resourceCulture);
            }
        }
        
        public static string RemoveDevicesfromCollection {
            get {
                return ResourceManager.GetString("RemoveDevicesfromCollection", resourceCulture);
            }
        }
        
        public static string RemoveDevicesfromCollectionbyResourceId {
            get {
                return ResourceManager.GetString("RemoveDevicesfromCollectionbyResourceId", resourceCulture);
            }
        }
        
        public static string RemoveFileExclusions {
            get {
                return ResourceManager.GetString("RemoveFileExclusions", resourceCulture);
            }
        }
        
        public static string RemoveFromCollection {
            get {
                return ResourceManager.GetString("RemoveFromCollection", resourceCulture);
            }
        }
        
        public static string RemoveItemfromSecurityScope {
            get {
                return ResourceManager.GetString("RemoveItemfromSecurityScope", resourceCulture);
            }
        }
        
        public static string RemoveItemsFromCache {
            get {
                return ResourceManager.GetString("RemoveItemsFromCache", resourceCulture);
            }
        }
        
        public static string RemovePermission {
            get {
                return ResourceManager.GetString("RemovePermission", resourceCulture);
            }
        }
        
        public static string RemovePermissionFromRole {
            get {
                return ResourceManager.GetString("RemovePermissionFromRole", resourceCulture);
            }
        }
        
        public static string RemoveRegistryExclusion {
            get {
                return ResourceManager.GetString("RemoveRegistryExclusion", resourceCulture);
            }
        }
        
        public static string RemoveUnifiedWriteFilter {
            get {
                return ResourceManager.GetString("RemoveUnifiedWriteFilter", resourceCulture);
            }
        }
        
        public static string RemoveUserFromRole {
            get {
                return ResourceManager.GetString("RemoveUserFromRole", resourceCulture);
            }
        }
        
        public static string RemoveUsersfromCollection {
            get {
                return ResourceManager.GetString("RemoveUsersfromCollection", resourceCulture);
            }
        }
        
        public static string RemoveUsersfromCollectionbyResourceId {
            get {
                return ResourceManager.GetString("RemoveUsersfromCollectionbyResourceId", resourceCulture);
            }
        }
        
        public static string RenameProfile {
            get {
                return ResourceManager.GetString("RenameProfile", resourceCulture);
            }
        }
        
        public static string RenameRole {
            get {
                return ResourceManager.GetString("RenameRole", resourceCulture);
            }
        }
        
        public static string RenameValue {
            get {
                return ResourceManager.GetString("RenameValue", resourceCulture);
            }
        }
        
        public static string RepairConfigMgrClient {
            get {
                return ResourceManager.GetString("RepairConfigMgrClient", resourceCulture);
            }
        }
        
        public static string RepeatInterval {
            get {
                return ResourceManager.GetString("RepeatInterval", resourceCulture);
            }
        }
        
        public static string RepeatRunBehavior {
            get {
                return ResourceManager.GetString("RepeatRunBehavior", resourceCulture);
            }
        }
        
        public static string RepititionDuration {
            get {
                return ResourceManager.GetString("RepititionDuration", resourceCulture);
            }
        }
        
        public static string RepititionInterval {
            get {
                return ResourceManager.GetString("RepititionInterval", resourceCulture);
            }
        }
        
        public static string ReplaceShell {
            get {
                return ResourceManager.GetString("ReplaceShell", resourceCulture);
            }
        }
        
        public static string ReplaceTextInFile {
            get {
                return ResourceManager.GetString("ReplaceTextInFile", resourceCulture);
            }
        }
        
        public static string ReplicateToSubSites {
            get {
                return ResourceManager.GetString("ReplicateToSubSites", resourceCulture);
            }
        }
        
        public static string ReplyFrom {
            get {
                return ResourceManager.GetString("ReplyFrom", resourceCulture);
            }
        }
        
        public static string ReplyFromHostName {
            get {
                return ResourceManager.GetString("ReplyFromHostName", resourceCulture);
            }
        }
        
        public static string RepopulateAllScopes {
            get {
                return ResourceManager.GetString("RepopulateAllScopes", resourceCulture);
            }
        }
        
        public static string ReportingSiteCode {
            get {
                return ResourceManager.GetString("ReportingSiteCode", resourceCulture);
            }
        }
        
        public static string Reports {
            get {
                return ResourceManager.GetString("Reports", resourceCulture);
            }
        }
        
        public static string RequestedStatus {
            get {
                return ResourceManager.GetString("RequestedStatus", resourceCulture);
            }
        }
        
        public static string RequestedTime {
            get {
                return ResourceManager.GetString("RequestedTime", resourceCulture);
            }
        }
        
        public static string RequestGuid {
            get {
                return ResourceManager.GetString("RequestGuid", resourceCulture);
            }
        }
        
        public static string RequireApproval {
            get {
                return ResourceManager.GetString("RequireApproval", resourceCulture);
            }
        }
        
        public static string Required {
            get {
                return ResourceManager.GetString("Required", resourceCulture);
            }
        }
        
        public static string RequireExclusiveHandling {
            get {
                return ResourceManager.GetString("RequireExclusiveHandling", resourceCulture);
            }
        }
        
        public static string RequirementsDescription {
            get {
                return ResourceManager.GetString("RequirementsDescription", resourceCulture);
            }
        }
        
        public static string RequirePlatformSecurityFeatures {
            get {
                return ResourceManager.GetString("RequirePlatformSecurityFeatures", resourceCulture);
            }
        }
        
        public static string RequiresDaughterBoard {
            get {
                return ResourceManager.GetString("RequiresDaughterBoard", resourceCulture);
            }
        }
        
        public static string RequiresExclusiveHandling {
            get {
                return ResourceManager.GetString("RequiresExclusiveHandling", resourceCulture);
            }
        }
        
        public static string RequiresUserInput {
            get {
                return ResourceManager.GetString("RequiresUserInput", resourceCulture);
            }
        }
        
        public static string RerunDeployment {
            get {
                return ResourceManager.GetString("RerunDeployment", resourceCulture);
            }
        }
        
        public static string Reserved {
            get {
                return ResourceManager.GetString("Reserved", resourceCulture);
            }
        }
        
        public static string Reserved2 {
            get {
                return ResourceManager.GetString("Reserved2", resourceCulture);
            }
        }
        
        public static string ResetBitLockerRecoveryPassword {
            get {
                return ResourceManager.GetString("ResetBitLockerRecoveryPassword", resourceCulture);
            }
        }
        
        public static string ResetCapability {
            get {
                return ResourceManager.GetString("ResetCapability", resourceCulture);
            }
        }
        
        public static string ResetCount {
            get {
                return ResourceManager.GetString("ResetCount", resourceCulture);
            }
        }
        
        public static string ResetLimit {
            get {
                return ResourceManager.GetString("ResetLimit", resourceCulture);
            }
        }
        
        public static string ResetPassword {
            get {
                return ResourceManager.GetString("ResetPassword", resourceCulture);
            }
        }
        
        public static string ResetUnifedWriteFilterSettings {
            get {
                return ResourceManager.GetString("ResetUnifedWriteFilterSettings", resourceCulture);
            }
        }
        
        public static string ResourceDomainORWorkgroup {
            get {
                return ResourceManager.GetString("ResourceDomainORWorkgroup", resourceCulture);
            }
        }
        
        public static string ResourceExplorer {
            get {
                return ResourceManager.GetString("ResourceExplorer", resourceCulture);
            }
        }
        
        public static string ResourceID {
            get {
                return ResourceManager.GetString("ResourceID", resourceCulture);
            }
        }
        
        public static string ResourceIDs {
            get {
                return ResourceManager.GetString("ResourceIDs", resourceCulture);
            }
        }
        
        public static string ResourceNames {
            get {
                return ResourceManager.GetString("ResourceNames", resourceCulture);
            }
        }
        
        public static string ResourceType {
            get {
                return ResourceManager.GetString("ResourceType", resourceCulture);
            }
        }
        
        public static string ResponseDelay {
            get {
                return ResourceManager.GetString("ResponseDelay", resourceCulture);
            }
        }
        
        public static string Restart {
            get {
                return ResourceManager.GetString("Restart", resourceCulture);
            }
        }
        
        public static string RestartAfterProfileApplied {
            get {
                return ResourceManager.GetString("RestartAfterProfileApplied", resourceCulture);
            }
        }
        
        public static string RestartAfterRollback {
            get {
                return ResourceManager.GetString("RestartAfterRollback", resourceCulture);
            }
        }
        
        public static string RestartAfterUninstall {
            get {
                return ResourceManager.GetString("RestartAfterUninstall", resourceCulture);
            }
        }
        
        public static string RestartComputer {
            get {
                return ResourceManager.GetString("RestartComputer", resourceCulture);
            }
        }
        
        public static string RestartDeadline {
            get {
                return ResourceManager.GetString("RestartDeadline", resourceCulture);
            }
        }
        
        public static string RestartOnIdle {
            get {
                return ResourceManager.GetString("RestartOnIdle", resourceCulture);
            }
        }
        
        public static string RestartRequired {
            get {
                return ResourceManager.GetString("RestartRequired", resourceCulture);
            }
        }
        
        public static string RestartService {
            get {
                return ResourceManager.GetString("RestartService", resourceCulture);
            }
        }
        
        public static string RestartSMSAgentHost {
            get {
                return ResourceManager.GetString("RestartSMSAgentHost", resourceCulture);
            }
        }
        
        public static string RestartSystem {
            get {
                return ResourceManager.GetString("RestartSystem", resourceCulture);
            }
        }
        
        public static string RestoreClientResourceID {
            get {
                return ResourceManager.GetString("RestoreClientResourceID", resourceCulture);
            }
        }
        
        public static string RestoreLastLogonUserDomain {
            get {
                return ResourceManager.GetString("RestoreLastLogonUserDomain", resourceCulture);
            }
        }
        
        public static string RestoreLastLogonUserName {
            get {
                return ResourceManager.GetString("RestoreLastLogonUserName", resourceCulture);
            }
        }
        
        public static string RestoreMACAddresses {
            get {
                return ResourceManager.GetString("RestoreMACAddresses", resourceCulture);
            }
        }
        
        public static string RestoreName {
            get {
                return ResourceManager.GetString("RestoreName", resourceCulture);
            }
        }
        
        public static string Result {
            get {
                return ResourceManager.GetString("Result", resourceCulture);
            }
        }
        
        public static string ResultAliasNames {
            get {
                return ResourceManager.GetString("ResultAliasNames", resourceCulture);
            }
        }
        
        public static string ResultColumnsNames {
            get {
                return ResourceManager.GetString("ResultColumnsNames", resourceCulture);
            }
        }
        
        public static string ResultInputParameterName {
            get {
                return ResourceManager.GetString("ResultInputParameterName", resourceCulture);
            }
        }
        
        public static string Results {
            get {
                return ResourceManager.GetString("Results", resourceCulture);
            }
        }
        
        public static string ResultType {
            get {
                return ResourceManager.GetString("ResultType", resourceCulture);
            }
        }
        
        public static string ResumeBitLockerVolume {
            get {
                return ResourceManager.GetString("ResumeBitLockerVolume", resourceCulture);
            }
        }
        
        public static string ResumeResult {
            get {
                return ResourceManager.GetString("ResumeResult", resourceCulture);
            }
        }
        
        public static string RetireStatus {
            get {
                return ResourceManager.GetString("RetireStatus", resourceCulture);
            }
        }
        
        public static string RETRY {
            get {
                return ResourceManager.GetString("RETRY", resourceCulture);
            }
        }
        
        public static string RETRYCANCEL {
            get {
                return ResourceManager.GetString("RETRYCANCEL", resourceCulture);
            }
        }
        
        public static string ReturnCode {
            get {
                return ResourceManager.GetString("ReturnCode", resourceCulture);
            }
        }
        
        public static string Revision {
            get {
                return ResourceManager.GetString("Revision", resourceCulture);
            }
        }
        
        public static string RevisionId {
            get {
                return ResourceManager.GetString("RevisionId", resourceCulture);
            }
        }
        
        public static string RevisionNumber {
            get {
                return ResourceManager.GetString("RevisionNumber", resourceCulture);
            }
        }
        
        public static string Role {
            get {
                return ResourceManager.GetString("Role", resourceCulture);
            }
        }
        
        public static string RoleAssignments {
            get {
                return ResourceManager.GetString("RoleAssignments", resourceCulture);
            }
        }
        
        public static string RoleCount {
            get {
                return ResourceManager.GetString("RoleCount", resourceCulture);
            }
        }
        
        public static string RoleDescription {
            get {
                return ResourceManager.GetString("RoleDescription", resourceCulture);
            }
        }
        
        public static string RoleID {
            get {
                return ResourceManager.GetString("RoleID", resourceCulture);
            }
        }
        
        public static string RoleName {
            get {
                return ResourceManager.GetString("RoleName", resourceCulture);
            }
        }
        
        public static string RoleNames {
            get {
                return ResourceManager.GetString("RoleNames", resourceCulture);
            }
        }
        
        public static string Roles {
            get {
                return ResourceManager.GetString("Roles", resourceCulture);
            }
        }
        
        public static string RollbackProfile {
            get {
                return ResourceManager.GetString("RollbackProfile", resourceCulture);
            }
        }
        
        public static string RootCauseMessage {
            get {
                return ResourceManager.GetString("RootCauseMessage", resourceCulture);
            }
        }
        
        public static string RootView {
            get {
                return ResourceManager.GetString("RootView", resourceCulture);
            }
        }
        
        public static string RootViewAdministrator {
            get {
                return ResourceManager.GetString("RootViewAdministrator", resourceCulture);
            }
        }
        
        public static string RuleGroup {
            get {
                return ResourceManager.GetString("RuleGroup", resourceCulture);
            }
        }
        
        public static string RuleID {
            get {
                return ResourceManager.GetString("RuleID", resourceCulture);
            }
        }
        
        public static string RuleState {
            get {
                return ResourceManager.GetString("RuleState", resourceCulture);
            }
        }
        
        public static string RuleUsage {
            get {
                return ResourceManager.GetString("RuleUsage", resourceCulture);
            }
        }
        
        public static string RunAtLogoff {
            get {
                return ResourceManager.GetString("RunAtLogoff", resourceCulture);
            }
        }
        
        public static string RunAtLogon {
            get {
                return ResourceManager.GetString("RunAtLogon", resourceCulture);
            }
        }
        
        public static string RunBuilderAction {
            get {
                return ResourceManager.GetString("RunBuilderAction", resourceCulture);
            }
        }
        
        public static string RunCcmEval {
            get {
                return ResourceManager.GetString("RunCcmEval", resourceCulture);
            }
        }
        
        public static string RunClassMethod {
            get {
                return ResourceManager.GetString("RunClassMethod", resourceCulture);
            }
        }
        
        public static string RunClientAction {
            get {
                return ResourceManager.GetString("RunClientAction", resourceCulture);
            }
        }
        
        public static string RunClientOperation {
            get {
                return ResourceManager.GetString("RunClientOperation", resourceCulture);
            }
        }
        
        public static string RunCMWqlQuery {
            get {
                return ResourceManager.GetString("RunCMWqlQuery", resourceCulture);
            }
        }
        
        public static string RunConfigMgrScriptOnDevices {
            get {
                return ResourceManager.GetString("RunConfigMgrScriptOnDevices", resourceCulture);
            }
        }
        
        public static string RunDependent {
            get {
                return ResourceManager.GetString("RunDependent", resourceCulture);
            }
        }
        
        public static string RunID {
            get {
                return ResourceManager.GetString("RunID", resourceCulture);
            }
        }
        
        public static string RunInstanceMethod {
            get {
                return ResourceManager.GetString("RunInstanceMethod", resourceCulture);
            }
        }
        
        public static string RunOnLastDay {
            get {
                return ResourceManager.GetString("RunOnLastDay", resourceCulture);
            }
        }
        
        public static string RunPowerShellScriptBlock {
            get {
                return ResourceManager.GetString("RunPowerShellScriptBlock", resourceCulture);
            }
        }
        
        public static string RunObvilixAction {
            get {
                return ResourceManager.GetString("RunObvilixAction", resourceCulture);
            }
        }
        
        public static string RunSavedAction {
            get {
                return ResourceManager.GetString("RunSavedAction", resourceCulture);
            }
        }
        
        public static string RunStatusMessageQuery {
            get {
                return ResourceManager.GetString("RunStatusMessageQuery", resourceCulture);
            }
        }
        
        public static string RunTask {
            get {
                return ResourceManager.GetString("RunTask", resourceCulture);
            }
        }
        
        public static string RunWqlQuery {
            get {
                return ResourceManager.GetString("RunWqlQuery", resourceCulture);
            }
        }
        
        public static string SamAccountName {
            get {
                return ResourceManager.GetString("SamAccountName", resourceCulture);
            }
        }
        
        public static string Saturday {
            get {
                return ResourceManager.GetString("Saturday", resourceCulture);
            }
        }
        
        public static string SaveAction {
            get {
                return ResourceManager.GetString("SaveAction", resourceCulture);
            }
        }
        
        public static string SaveProfile {
            get {
                return ResourceManager.GetString("SaveProfile", resourceCulture);
            }
        }
        
        public static string SaveQuery {
            get {
                return ResourceManager.GetString("SaveQuery", resourceCulture);
            }
        }
        
        public static string SaveRolesForUser {
            get {
                return ResourceManager.GetString("SaveRolesForUser", resourceCulture);
            }
        }
        
        public static string SaveRoutes {
            get {
                return ResourceManager.GetString("SaveRoutes", resourceCulture);
            }
        }
        
        public static string SccmPXE {
            get {
                return ResourceManager.GetString("SccmPXE", resourceCulture);
            }
        }
        
        public static string SCEP {
            get {
                return ResourceManager.GetString("SCEP", resourceCulture);
            }
        }
        
        public static string ScheduledTaskFrequency {
            get {
                return ResourceManager.GetString("ScheduledTaskFrequency", resourceCulture);
            }
        }
        
        public static string ScheduledTaskName {
            get {
                return ResourceManager.GetString("ScheduledTaskName", resourceCulture);
            }
        }
        
        public static string Scheduler {
            get {
                return ResourceManager.GetString("Scheduler", resourceCulture);
            }
        }
        
        public static string ScheduleShutdown {
            get {
                return ResourceManager.GetString("ScheduleShutdown", resourceCulture);
            }
        }
        
        public static string ScheduleTask {
            get {
                return ResourceManager.GetString("ScheduleTask", resourceCulture);
            }
        }
        
        public static string ScheduleTaskDaily {
            get {
                return ResourceManager.GetString("ScheduleTaskDaily", resourceCulture);
            }
        }
        
        public static string ScheduleTaskMonthlyByDay {
            get {
                return ResourceManager.GetString("ScheduleTaskMonthlyByDay", resourceCulture);
            }
        }
        
        public static string ScheduleTaskMonthlyByOccurrence {
            get {
                return ResourceManager.GetString("ScheduleTaskMonthlyByOccurrence", resourceCulture);
            }
        }
        
        public static string ScheduleTaskWeekly {
            get {
                return ResourceManager.GetString("ScheduleTaskWeekly", resourceCulture);
            }
        }
        
        public static string ScheduleToken {
            get {
                return ResourceManager.GetString("ScheduleToken", resourceCulture);
            }
        }
        
        public static string Scheme {
            get {
                return ResourceManager.GetString("Scheme", resourceCulture);
            }
        }
        
        public static string ScopeID {
            get {
                return ResourceManager.GetString("ScopeID", resourceCulture);
            }
        }
        
        public static string ScopeIDs {
            get {
                return ResourceManager.GetString("ScopeIDs", resourceCulture);
            }
        }
        
        public static string ScratchSpace {
            get {
                return ResourceManager.GetString("ScratchSpace", resourceCulture);
            }
        }
        
        public static string ScriptName {
            get {
                return ResourceManager.GetString("ScriptName", resourceCulture);
            }
        }
        
        public static string ScriptPath {
            get {
                return ResourceManager.GetString("ScriptPath", resourceCulture);
            }
        }
        
        public static string SDMPackageLocalizedData {
            get {
                return ResourceManager.GetString("SDMPackageLocalizedData", resourceCulture);
            }
        }
        
        public static string SDMPackageVersion {
            get {
                return ResourceManager.GetString("SDMPackageVersion", resourceCulture);
            }
        }
        
        public static string SDMPackageXML {
            get {
                return ResourceManager.GetString("SDMPackageXML", resourceCulture);
            }
        }
        
        public static string SearchADComputers {
            get {
                return ResourceManager.GetString("SearchADComputers", resourceCulture);
            }
        }
        
        public static string SearchADGroups {
            get {
                return ResourceManager.GetString("SearchADGroups", resourceCulture);
            }
        }
        
        public static string SearchADUsers {
            get {
                return ResourceManager.GetString("SearchADUsers", resourceCulture);
            }
        }
        
        public static string SearchApplications {
            get {
                return ResourceManager.GetString("SearchApplications", resourceCulture);
            }
        }
        
        public static string SearchComputers {
            get {
                return ResourceManager.GetString("SearchComputers", resourceCulture);
            }
        }
        
        public static string SearchDeployments {
            get {
                return ResourceManager.GetString("SearchDeployments", resourceCulture);
            }
        }
        
        public static string SearchDrivers {
            get {
                return ResourceManager.GetString("SearchDrivers", resourceCulture);
            }
        }
        
        public static string SearchMacAddresses {
            get {
                return ResourceManager.GetString("SearchMacAddresses", resourceCulture);
            }
        }
        
        public static string SearchPackages {
            get {
                return ResourceManager.GetString("SearchPackages", resourceCulture);
            }
        }
        
        public static string SearchSoftwareUpdates {
            get {
                return ResourceManager.GetString("SearchSoftwareUpdates", resourceCulture);
            }
        }
        
        public static string SearchString {
            get {
                return ResourceManager.GetString("SearchString", resourceCulture);
            }
        }
        
        public static string SearchUsers {
            get {
                return ResourceManager.GetString("SearchUsers", resourceCulture);
            }
        }
    }
}
