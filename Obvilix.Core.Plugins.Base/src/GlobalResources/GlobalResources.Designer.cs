namespace Obvilix.Core.Plugins.Base.GlobalResources {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder-Klasse
    // automatisch generiert (ResGen oder Visual Studio).
    // Führen Sie zum Hinzufügen oder Entfernen eines Members "ResGen"-Projekt einfach neu aus und erstellen Sie das Projekt dann neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class GlobalResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal GlobalResources() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Obvilix.Core.Plugins.Base.GlobalResources.GlobalResources", typeof(GlobalResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AADDeviceID {
            get {
                return ResourceManager.GetString("AADDeviceID", resourceCulture);
            }
        }
        
        public static string AADTenantID {
            get {
                return ResourceManager.GetString("AADTenantID", resourceCulture);
            }
        }
        
        public static string ABORT {
            get {
                return ResourceManager.GetString("ABORT", resourceCulture);
            }
        }
        
        public static string ABORTRETRYIGNORE {
            get {
                return ResourceManager.GetString("ABORTRETRYIGNORE", resourceCulture);
            }
        }
        
        public static string AbsolutePath {
            get {
                return ResourceManager.GetString("AbsolutePath", resourceCulture);
            }
        }
        
        public static string AbsoluteUri {
            get {
                return ResourceManager.GetString("AbsoluteUri", resourceCulture);
            }
        }
        
        public static string AcceptPause {
            get {
                return ResourceManager.GetString("AcceptPause", resourceCulture);
            }
        }
        
        public static string AcceptStop {
            get {
                return ResourceManager.GetString("AcceptStop", resourceCulture);
            }
        }
        
        public static string AccessControlType {
            get {
                return ResourceManager.GetString("AccessControlType", resourceCulture);
            }
        }
        
        public static string Account {
            get {
                return ResourceManager.GetString("Account", resourceCulture);
            }
        }
        
        public static string AccountEnabled {
            get {
                return ResourceManager.GetString("AccountEnabled", resourceCulture);
            }
        }
        
        public static string AccountExpirationDate {
            get {
                return ResourceManager.GetString("AccountExpirationDate", resourceCulture);
            }
        }
        
        public static string AccountExpires {
            get {
                return ResourceManager.GetString("AccountExpires", resourceCulture);
            }
        }
        
        public static string AccountLockoutTime {
            get {
                return ResourceManager.GetString("AccountLockoutTime", resourceCulture);
            }
        }
        
        public static string AccountNotDelegated {
            get {
                return ResourceManager.GetString("AccountNotDelegated", resourceCulture);
            }
        }
        
        public static string AccountType {
            get {
                return ResourceManager.GetString("AccountType", resourceCulture);
            }
        }
        
        public static string AccountUsage {
            get {
                return ResourceManager.GetString("AccountUsage", resourceCulture);
            }
        }
        
        public static string Action {
            get {
                return ResourceManager.GetString("Action", resourceCulture);
            }
        }
        
        public static string ActionExecutionGroupID {
            get {
                return ResourceManager.GetString("ActionExecutionGroupID", resourceCulture);
            }
        }
        
        public static string ActionExecutionGroupType {
            get {
                return ResourceManager.GetString("ActionExecutionGroupType", resourceCulture);
            }
        }
        
        public static string ActionGuid {
            get {
                return ResourceManager.GetString("ActionGuid", resourceCulture);
            }
        }
        
        public static string ActionInProgress {
            get {
                return ResourceManager.GetString("ActionInProgress", resourceCulture);
            }
        }
        
        public static string ActionTargets {
            get {
                return ResourceManager.GetString("ActionTargets", resourceCulture);
            }
        }
        
        public static string ActivatedCount {
            get {
                return ResourceManager.GetString("ActivatedCount", resourceCulture);
            }
        }
        
        public static string ActivationLockBypassState {
            get {
                return ResourceManager.GetString("ActivationLockBypassState", resourceCulture);
            }
        }
        
        public static string ActivationLockBypassStateTimeStamp {
            get {
                return ResourceManager.GetString("ActivationLockBypassStateTimeStamp", resourceCulture);
            }
        }
        
        public static string ActivationLockState {
            get {
                return ResourceManager.GetString("ActivationLockState", resourceCulture);
            }
        }
        
        public static string ActivationTime {
            get {
                return ResourceManager.GetString("ActivationTime", resourceCulture);
            }
        }
        
        public static string Active {
            get {
                return ResourceManager.GetString("Active", resourceCulture);
            }
        }
        
        public static string ActiveDirectory {
            get {
                return ResourceManager.GetString("ActiveDirectory", resourceCulture);
            }
        }
        
        public static string ActiveDirectoryCleanupTool {
            get {
                return ResourceManager.GetString("ActiveDirectoryCleanupTool", resourceCulture);
            }
        }
        
        public static string AdCleanup {
            get {
                return ResourceManager.GetString("AdCleanup", resourceCulture);
            }
        }
        
        public static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        public static string AddAccountToGroup {
            get {
                return ResourceManager.GetString("AddAccountToGroup", resourceCulture);
            }
        }
        
        public static string AddComputerNamesToCollection {
            get {
                return ResourceManager.GetString("AddComputerNamesToCollection", resourceCulture);
            }
        }
        
        public static string AddComputerResourceIdToCollection {
            get {
                return ResourceManager.GetString("AddComputerResourceIdToCollection", resourceCulture);
            }
        }
        
        public static string AddContentToDistributionPoint {
            get {
                return ResourceManager.GetString("AddContentToDistributionPoint", resourceCulture);
            }
        }
        
        public static string AddContentToDistributionPointGroup {
            get {
                return ResourceManager.GetString("AddContentToDistributionPointGroup", resourceCulture);
            }
        }
        
        public static string AddDefenderExclusion {
            get {
                return ResourceManager.GetString("AddDefenderExclusion", resourceCulture);
            }
        }
        
        public static string AddDevicestoCollection {
            get {
                return ResourceManager.GetString("AddDevicestoCollection", resourceCulture);
            }
        }
        
        public static string AddDevicestoCollectionbyResourceId {
            get {
                return ResourceManager.GetString("AddDevicestoCollectionbyResourceId", resourceCulture);
            }
        }
        
        public static string AddFileExclusions {
            get {
                return ResourceManager.GetString("AddFileExclusions", resourceCulture);
            }
        }
        
        public static string AddItemToScope {
            get {
                return ResourceManager.GetString("AddItemToScope", resourceCulture);
            }
        }
        
        public static string AdditionalConfiguration {
            get {
                return ResourceManager.GetString("AdditionalConfiguration", resourceCulture);
            }
        }
        
        public static string AddLicense {
            get {
                return ResourceManager.GetString("AddLicense", resourceCulture);
            }
        }
        
        public static string AddLocalGroupMember {
            get {
                return ResourceManager.GetString("AddLocalGroupMember", resourceCulture);
            }
        }
        
        public static string AddNPKPResult {
            get {
                return ResourceManager.GetString("AddNPKPResult", resourceCulture);
            }
        }
        
        public static string AddNumericalPasswordKeyProtector {
            get {
                return ResourceManager.GetString("AddNumericalPasswordKeyProtector", resourceCulture);
            }
        }
        
        public static string AddPassphraseKeyProtector {
            get {
                return ResourceManager.GetString("AddPassphraseKeyProtector", resourceCulture);
            }
        }
        
        public static string AddPassphraseKPResult {
            get {
                return ResourceManager.GetString("AddPassphraseKPResult", resourceCulture);
            }
        }
        
        public static string AddPermission {
            get {
                return ResourceManager.GetString("AddPermission", resourceCulture);
            }
        }
        
        public static string AddPermissionToRole {
            get {
                return ResourceManager.GetString("AddPermissionToRole", resourceCulture);
            }
        }
        
        public static string AddRegistryExclusion {
            get {
                return ResourceManager.GetString("AddRegistryExclusion", resourceCulture);
            }
        }
        
        public static string AddRegistryExclusions {
            get {
                return ResourceManager.GetString("AddRegistryExclusions", resourceCulture);
            }
        }
        
        public static string AddressSchedueEnabled {
            get {
                return ResourceManager.GetString("AddressSchedueEnabled", resourceCulture);
            }
        }
        
        public static string AddressScheduleEnabled {
            get {
                return ResourceManager.GetString("AddressScheduleEnabled", resourceCulture);
            }
        }
        
        public static string AddRole {
            get {
                return ResourceManager.GetString("AddRole", resourceCulture);
            }
        }
        
        public static string AddToCollection {
            get {
                return ResourceManager.GetString("AddToCollection", resourceCulture);
            }
        }
        
        public static string AddTPMAndPINKeyProtector {
            get {
                return ResourceManager.GetString("AddTPMAndPINKeyProtector", resourceCulture);
            }
        }
        
        public static string AddTPMAndSKKeyProtector {
            get {
                return ResourceManager.GetString("AddTPMAndSKKeyProtector", resourceCulture);
            }
        }
        
        public static string AddTPMKeyProtector {
            get {
                return ResourceManager.GetString("AddTPMKeyProtector", resourceCulture);
            }
        }
        
        public static string AddTPMKPResult {
            get {
                return ResourceManager.GetString("AddTPMKPResult", resourceCulture);
            }
        }
        
        public static string AddTPMPINKPResult {
            get {
                return ResourceManager.GetString("AddTPMPINKPResult", resourceCulture);
            }
        }
        
        public static string AddTPMSKKPResult {
            get {
                return ResourceManager.GetString("AddTPMSKKPResult", resourceCulture);
            }
        }
        
        public static string AddUser {
            get {
                return ResourceManager.GetString("AddUser", resourceCulture);
            }
        }
        
        public static string AddUserByUserName {
            get {
                return ResourceManager.GetString("AddUserByUserName", resourceCulture);
            }
        }
        
        public static string AddUserResourceIdtoCollection {
            get {
                return ResourceManager.GetString("AddUserResourceIdtoCollection", resourceCulture);
            }
        }
        
        public static string AddUserstoCollection {
            get {
                return ResourceManager.GetString("AddUserstoCollection", resourceCulture);
            }
        }
        
        public static string AddUserToRole {
            get {
                return ResourceManager.GetString("AddUserToRole", resourceCulture);
            }
        }
        
        public static string ADLastLogonTime {
            get {
                return ResourceManager.GetString("ADLastLogonTime", resourceCulture);
            }
        }
        
        public static string AdminID {
            get {
                return ResourceManager.GetString("AdminID", resourceCulture);
            }
        }
        
        public static string Administration {
            get {
                return ResourceManager.GetString("Administration", resourceCulture);
            }
        }
        
        public static string AdminPasswordStatus {
            get {
                return ResourceManager.GetString("AdminPasswordStatus", resourceCulture);
            }
        }
        
        public static string AdminSid {
            get {
                return ResourceManager.GetString("AdminSid", resourceCulture);
            }
        }
        
        public static string AdPath {
            get {
                return ResourceManager.GetString("AdPath", resourceCulture);
            }
        }
        
        public static string ADSiteName {
            get {
                return ResourceManager.GetString("ADSiteName", resourceCulture);
            }
        }
        
        public static string AdvancedClientInformation {
            get {
                return ResourceManager.GetString("AdvancedClientInformation", resourceCulture);
            }
        }
        
        public static string AdvertisedDirectly {
            get {
                return ResourceManager.GetString("AdvertisedDirectly", resourceCulture);
            }
        }
        
        public static string AES128 {
            get {
                return ResourceManager.GetString("AES128", resourceCulture);
            }
        }
        
        public static string AES128WithDiffuser {
            get {
                return ResourceManager.GetString("AES128WithDiffuser", resourceCulture);
            }
        }
        
        public static string AES256 {
            get {
                return ResourceManager.GetString("AES256", resourceCulture);
            }
        }
        
        public static string AES256WithDiffuser {
            get {
                return ResourceManager.GetString("AES256WithDiffuser", resourceCulture);
            }
        }
        
        public static string AgentName {
            get {
                return ResourceManager.GetString("AgentName", resourceCulture);
            }
        }
        
        public static string AgentSite {
            get {
                return ResourceManager.GetString("AgentSite", resourceCulture);
            }
        }
        
        public static string AgentTime {
            get {
                return ResourceManager.GetString("AgentTime", resourceCulture);
            }
        }
        
        public static string AiUpdateServicePoint {
            get {
                return ResourceManager.GetString("AiUpdateServicePoint", resourceCulture);
            }
        }
        
        public static string AlertIDs {
            get {
                return ResourceManager.GetString("AlertIDs", resourceCulture);
            }
        }
        
        public static string AlertState {
            get {
                return ResourceManager.GetString("AlertState", resourceCulture);
            }
        }
        
        public static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        public static string AllDays {
            get {
                return ResourceManager.GetString("AllDays", resourceCulture);
            }
        }
        
        public static string AllMonths {
            get {
                return ResourceManager.GetString("AllMonths", resourceCulture);
            }
        }
        
        public static string Allow {
            get {
                return ResourceManager.GetString("Allow", resourceCulture);
            }
        }
        
        public static string AllowedValueProviders {
            get {
                return ResourceManager.GetString("AllowedValueProviders", resourceCulture);
            }
        }
        
        public static string AllowInboundRules {
            get {
                return ResourceManager.GetString("AllowInboundRules", resourceCulture);
            }
        }
        
        public static string AllowLocalFirewallRules {
            get {
                return ResourceManager.GetString("AllowLocalFirewallRules", resourceCulture);
            }
        }
        
        public static string AllowLocalIPSecRules {
            get {
                return ResourceManager.GetString("AllowLocalIPSecRules", resourceCulture);
            }
        }
        
        public static string AllowReversiblePasswordEncryption {
            get {
                return ResourceManager.GetString("AllowReversiblePasswordEncryption", resourceCulture);
            }
        }
        
        public static string AllowUnicastResponseToMulticast {
            get {
                return ResourceManager.GetString("AllowUnicastResponseToMulticast", resourceCulture);
            }
        }
        
        public static string AllowUserApps {
            get {
                return ResourceManager.GetString("AllowUserApps", resourceCulture);
            }
        }
        
        public static string AllowUserCancel {
            get {
                return ResourceManager.GetString("AllowUserCancel", resourceCulture);
            }
        }
        
        public static string AllowUserPorts {
            get {
                return ResourceManager.GetString("AllowUserPorts", resourceCulture);
            }
        }
        
        public static string AllRoles {
            get {
                return ResourceManager.GetString("AllRoles", resourceCulture);
            }
        }
        
        public static string AllWeeks {
            get {
                return ResourceManager.GetString("AllWeeks", resourceCulture);
            }
        }
        
        public static string AlternateContentProviders {
            get {
                return ResourceManager.GetString("AlternateContentProviders", resourceCulture);
            }
        }
        
        public static string AlterState {
            get {
                return ResourceManager.GetString("AlterState", resourceCulture);
            }
        }
        
        public static string AlwaysInternet {
            get {
                return ResourceManager.GetString("AlwaysInternet", resourceCulture);
            }
        }
        
        public static string AMTFullVersion {
            get {
                return ResourceManager.GetString("AMTFullVersion", resourceCulture);
            }
        }
        
        public static string AMTStatus {
            get {
                return ResourceManager.GetString("AMTStatus", resourceCulture);
            }
        }
        
        public static string AntimalwarePolicy {
            get {
                return ResourceManager.GetString("AntimalwarePolicy", resourceCulture);
            }
        }
        
        public static string AppendTextToFile {
            get {
                return ResourceManager.GetString("AppendTextToFile", resourceCulture);
            }
        }
        
        public static string ApplicabilityCondition {
            get {
                return ResourceManager.GetString("ApplicabilityCondition", resourceCulture);
            }
        }
        
        public static string Application {
            get {
                return ResourceManager.GetString("Application", resourceCulture);
            }
        }
        
        public static string ApplicationDefinitionVersion {
            get {
                return ResourceManager.GetString("ApplicationDefinitionVersion", resourceCulture);
            }
        }
        
        public static string ApplicationDeploymentEvaluationCycle {
            get {
                return ResourceManager.GetString("ApplicationDeploymentEvaluationCycle", resourceCulture);
            }
        }
        
        public static string ApplicationID {
            get {
                return ResourceManager.GetString("ApplicationID", resourceCulture);
            }
        }
        
        public static string ApplicationModelId {
            get {
                return ResourceManager.GetString("ApplicationModelId", resourceCulture);
            }
        }
        
        public static string ApplicationModelName {
            get {
                return ResourceManager.GetString("ApplicationModelName", resourceCulture);
            }
        }
        
        public static string ApplicationName {
            get {
                return ResourceManager.GetString("ApplicationName", resourceCulture);
            }
        }
        
        public static string ApplicationRevisionHistory {
            get {
                return ResourceManager.GetString("ApplicationRevisionHistory", resourceCulture);
            }
        }
        
        public static string AppliedDate {
            get {
                return ResourceManager.GetString("AppliedDate", resourceCulture);
            }
        }
        
        public static string AppliedProfileStatus {
            get {
                return ResourceManager.GetString("AppliedProfileStatus", resourceCulture);
            }
        }
        
        public static string ApplyProfile {
            get {
                return ResourceManager.GetString("ApplyProfile", resourceCulture);
            }
        }
        
        public static string ApplySettings {
            get {
                return ResourceManager.GetString("ApplySettings", resourceCulture);
            }
        }
        
        public static string ApplyToChildSites {
            get {
                return ResourceManager.GetString("ApplyToChildSites", resourceCulture);
            }
        }
        
        public static string AppModelName {
            get {
                return ResourceManager.GetString("AppModelName", resourceCulture);
            }
        }
        
        public static string ApprovalRequestAdminComment {
            get {
                return ResourceManager.GetString("ApprovalRequestAdminComment", resourceCulture);
            }
        }
        
        public static string ApprovalRequestGuid {
            get {
                return ResourceManager.GetString("ApprovalRequestGuid", resourceCulture);
            }
        }
        
        public static string ApprovalRequestUserComment {
            get {
                return ResourceManager.GetString("ApprovalRequestUserComment", resourceCulture);
            }
        }
        
        public static string ApprovalStatus {
            get {
                return ResourceManager.GetString("ApprovalStatus", resourceCulture);
            }
        }
        
        public static string ApproveApprovalRequest {
            get {
                return ResourceManager.GetString("ApproveApprovalRequest", resourceCulture);
            }
        }
        
        public static string ApproveorDenyRequest {
            get {
                return ResourceManager.GetString("ApproveorDenyRequest", resourceCulture);
            }
        }
        
        public static string AppVersion {
            get {
                return ResourceManager.GetString("AppVersion", resourceCulture);
            }
        }
        
        public static string April {
            get {
                return ResourceManager.GetString("April", resourceCulture);
            }
        }
        
        public static string Architecture {
            get {
                return ResourceManager.GetString("Architecture", resourceCulture);
            }
        }
        
        public static string Arguments {
            get {
                return ResourceManager.GetString("Arguments", resourceCulture);
            }
        }
        
        public static string ArticleID {
            get {
                return ResourceManager.GetString("ArticleID", resourceCulture);
            }
        }
        
        public static string AssetsAndCompliance {
            get {
                return ResourceManager.GetString("AssetsAndCompliance", resourceCulture);
            }
        }
        
        public static string AssignedContentCount {
            get {
                return ResourceManager.GetString("AssignedContentCount", resourceCulture);
            }
        }
        
        public static string AssignedCount {
            get {
                return ResourceManager.GetString("AssignedCount", resourceCulture);
            }
        }
        
        public static string AssignedRoles {
            get {
                return ResourceManager.GetString("AssignedRoles", resourceCulture);
            }
        }
        
        public static string AssignmentCount {
            get {
                return ResourceManager.GetString("AssignmentCount", resourceCulture);
            }
        }
        
        public static string AssignmentID {
            get {
                return ResourceManager.GetString("AssignmentID", resourceCulture);
            }
        }
        
        public static string AssociatedAutoRuleID {
            get {
                return ResourceManager.GetString("AssociatedAutoRuleID", resourceCulture);
            }
        }
        
        public static string ASTERISK {
            get {
                return ResourceManager.GetString("ASTERISK", resourceCulture);
            }
        }
        
        public static string ASYNC {
            get {
                return ResourceManager.GetString("ASYNC", resourceCulture);
            }
        }
        
        public static string ATPLastConnected {
            get {
                return ResourceManager.GetString("ATPLastConnected", resourceCulture);
            }
        }
        
        public static string ATPOnboardingState {
            get {
                return ResourceManager.GetString("ATPOnboardingState", resourceCulture);
            }
        }
        
        public static string ATPOrgId {
            get {
                return ResourceManager.GetString("ATPOrgId", resourceCulture);
            }
        }
        
        public static string ATPSenseIsRunning {
            get {
                return ResourceManager.GetString("ATPSenseIsRunning", resourceCulture);
            }
        }
        
        public static string AudibleAlarm {
            get {
                return ResourceManager.GetString("AudibleAlarm", resourceCulture);
            }
        }
        
        public static string August {
            get {
                return ResourceManager.GetString("August", resourceCulture);
            }
        }
        
        public static string Author {
            get {
                return ResourceManager.GetString("Author", resourceCulture);
            }
        }
        
        public static string Authority {
            get {
                return ResourceManager.GetString("Authority", resourceCulture);
            }
        }
        
        public static string Authorized {
            get {
                return ResourceManager.GetString("Authorized", resourceCulture);
            }
        }
        
        public static string AuthorizeProxy {
            get {
                return ResourceManager.GetString("AuthorizeProxy", resourceCulture);
            }
        }
        
        public static string AutoApproval {
            get {
                return ResourceManager.GetString("AutoApproval", resourceCulture);
            }
        }
        
        public static string AutoDeploymentEnabled {
            get {
                return ResourceManager.GetString("AutoDeploymentEnabled", resourceCulture);
            }
        }
        
        public static string AutoDeploymentID {
            get {
                return ResourceManager.GetString("AutoDeploymentID", resourceCulture);
            }
        }
        
        public static string AutoDeploymentProperties {
            get {
                return ResourceManager.GetString("AutoDeploymentProperties", resourceCulture);
            }
        }
        
        public static string AutologinCount {
            get {
                return ResourceManager.GetString("AutologinCount", resourceCulture);
            }
        }
        
        public static string Automatic {
            get {
                return ResourceManager.GetString("Automatic", resourceCulture);
            }
        }
        
        public static string AutomaticDelayed {
            get {
                return ResourceManager.GetString("AutomaticDelayed", resourceCulture);
            }
        }
        
        public static string AutomaticResetBootOption {
            get {
                return ResourceManager.GetString("AutomaticResetBootOption", resourceCulture);
            }
        }
        
        public static string AutomaticResetCapability {
            get {
                return ResourceManager.GetString("AutomaticResetCapability", resourceCulture);
            }
        }
        
        public static string Availability {
            get {
                return ResourceManager.GetString("Availability", resourceCulture);
            }
        }
        
        public static string AvailabilityState {
            get {
                return ResourceManager.GetString("AvailabilityState", resourceCulture);
            }
        }
        
        public static string AvailableCacheSpace {
            get {
                return ResourceManager.GetString("AvailableCacheSpace", resourceCulture);
            }
        }
        
        public static string AvailableDate {
            get {
                return ResourceManager.GetString("AvailableDate", resourceCulture);
            }
        }
        
        public static string AvailableRoles {
            get {
                return ResourceManager.GetString("AvailableRoles", resourceCulture);
            }
        }
        
        public static string AZADBackupProtectorResult {
            get {
                return ResourceManager.GetString("AZADBackupProtectorResult", resourceCulture);
            }
        }
        
        public static string BackgroundBitmapPath {
            get {
                return ResourceManager.GetString("BackgroundBitmapPath", resourceCulture);
            }
        }
        
        public static string BackupProtectorResult {
            get {
                return ResourceManager.GetString("BackupProtectorResult", resourceCulture);
            }
        }
        
        public static string BackupProtectorToAD {
            get {
                return ResourceManager.GetString("BackupProtectorToAD", resourceCulture);
            }
        }
        
        public static string BackupProtectorToAzureAD {
            get {
                return ResourceManager.GetString("BackupProtectorToAzureAD", resourceCulture);
            }
        }
        
        public static string BadLogonCount {
            get {
                return ResourceManager.GetString("BadLogonCount", resourceCulture);
            }
        }
        
        public static string BadPasswordCount {
            get {
                return ResourceManager.GetString("BadPasswordCount", resourceCulture);
            }
        }
        
        public static string BadPasswordTime {
            get {
                return ResourceManager.GetString("BadPasswordTime", resourceCulture);
            }
        }
        
        public static string BaseBoardProductID {
            get {
                return ResourceManager.GetString("BaseBoardProductID", resourceCulture);
            }
        }
        
        public static string BaseObject {
            get {
                return ResourceManager.GetString("BaseObject", resourceCulture);
            }
        }
        
        public static string BatteryAvailability {
            get {
                return ResourceManager.GetString("BatteryAvailability", resourceCulture);
            }
        }
        
        public static string BatteryCondition {
            get {
                return ResourceManager.GetString("BatteryCondition", resourceCulture);
            }
        }
        
        public static string BatteryName {
            get {
                return ResourceManager.GetString("BatteryName", resourceCulture);
            }
        }
        
        public static string BatteryStatus {
            get {
                return ResourceManager.GetString("BatteryStatus", resourceCulture);
            }
        }
        
        public static string BatteryType {
            get {
                return ResourceManager.GetString("BatteryType", resourceCulture);
            }
        }
        
        public static string Binary {
            get {
                return ResourceManager.GetString("Binary", resourceCulture);
            }
        }
        
        public static string BindExcept {
            get {
                return ResourceManager.GetString("BindExcept", resourceCulture);
            }
        }
        
        public static string BindPolicy {
            get {
                return ResourceManager.GetString("BindPolicy", resourceCulture);
            }
        }
        
        public static string BiosCharacteristics {
            get {
                return ResourceManager.GetString("BiosCharacteristics", resourceCulture);
            }
        }
        
        public static string BIOSReleaseDate {
            get {
                return ResourceManager.GetString("BIOSReleaseDate", resourceCulture);
            }
        }
        
        public static string BIOSVersion {
            get {
                return ResourceManager.GetString("BIOSVersion", resourceCulture);
            }
        }
        
        public static string BitLocker {
            get {
                return ResourceManager.GetString("BitLocker", resourceCulture);
            }
        }
        
        public static string BitLockerGUID {
            get {
                return ResourceManager.GetString("BitLockerGUID", resourceCulture);
            }
        }
        
        public static string BitlockerPersistentVolumeId {
            get {
                return ResourceManager.GetString("BitlockerPersistentVolumeId", resourceCulture);
            }
        }
        
        public static string BitLockerRecoveryPassword {
            get {
                return ResourceManager.GetString("BitLockerRecoveryPassword", resourceCulture);
            }
        }
        
        public static string BitsEnabled {
            get {
                return ResourceManager.GetString("BitsEnabled", resourceCulture);
            }
        }
        
        public static string BodySignature {
            get {
                return ResourceManager.GetString("BodySignature", resourceCulture);
            }
        }
        
        public static string Boolean {
            get {
                return ResourceManager.GetString("Boolean", resourceCulture);
            }
        }
        
        public static string Boot {
            get {
                return ResourceManager.GetString("Boot", resourceCulture);
            }
        }
        
        public static string BootDevice {
            get {
                return ResourceManager.GetString("BootDevice", resourceCulture);
            }
        }
        
        public static string BootImage {
            get {
                return ResourceManager.GetString("BootImage", resourceCulture);
            }
        }
        
        public static string BootImageID {
            get {
                return ResourceManager.GetString("BootImageID", resourceCulture);
            }
        }
        
        public static string BootOptionOnLimit {
            get {
                return ResourceManager.GetString("BootOptionOnLimit", resourceCulture);
            }
        }
        
        public static string BootOptionOnWatchDog {
            get {
                return ResourceManager.GetString("BootOptionOnWatchDog", resourceCulture);
            }
        }
        
        public static string BootROMSupported {
            get {
                return ResourceManager.GetString("BootROMSupported", resourceCulture);
            }
        }
        
        public static string BootupState {
            get {
                return ResourceManager.GetString("BootupState", resourceCulture);
            }
        }
        
        public static string Boundaries {
            get {
                return ResourceManager.GetString("Boundaries", resourceCulture);
            }
        }
        
        public static string Boundary {
            get {
                return ResourceManager.GetString("Boundary", resourceCulture);
            }
        }
        
        public static string BoundaryFlags {
            get {
                return ResourceManager.GetString("BoundaryFlags", resourceCulture);
            }
        }
        
        public static string BoundaryGroup {
            get {
                return ResourceManager.GetString("BoundaryGroup", resourceCulture);
            }
        }
        
        public static string BoundaryGroups {
            get {
                return ResourceManager.GetString("BoundaryGroups", resourceCulture);
            }
        }
        
        public static string BoundaryID {
            get {
                return ResourceManager.GetString("BoundaryID", resourceCulture);
            }
        }
        
        public static string BoundaryIDs {
            get {
                return ResourceManager.GetString("BoundaryIDs", resourceCulture);
            }
        }
        
        public static string BoundaryType {
            get {
                return ResourceManager.GetString("BoundaryType", resourceCulture);
            }
        }
        
        public static string BreachDescription {
            get {
                return ResourceManager.GetString("BreachDescription", resourceCulture);
            }
        }
        
        public static string Build {
            get {
                return ResourceManager.GetString("Build", resourceCulture);
            }
        }
        
        public static string Builder {
            get {
                return ResourceManager.GetString("Builder", resourceCulture);
            }
        }
        
        public static string BuilderAction {
            get {
                return ResourceManager.GetString("BuilderAction", resourceCulture);
            }
        }
        
        public static string BuilderHeader {
            get {
                return ResourceManager.GetString("BuilderHeader", resourceCulture);
            }
        }
        
        public static string BuildNumber {
            get {
                return ResourceManager.GetString("BuildNumber", resourceCulture);
            }
        }
        
        public static string BuildType {
            get {
                return ResourceManager.GetString("BuildType", resourceCulture);
            }
        }
        
        public static string BulletinID {
            get {
                return ResourceManager.GetString("BulletinID", resourceCulture);
            }
        }
        
        public static string BUTTON1 {
            get {
                return ResourceManager.GetString("BUTTON1", resourceCulture);
            }
        }
        
        public static string BUTTON2 {
            get {
                return ResourceManager.GetString("BUTTON2", resourceCulture);
            }
        }
        
        public static string BUTTON3 {
            get {
                return ResourceManager.GetString("BUTTON3", resourceCulture);
            }
        }
        
        public static string BUTTON4 {
            get {
                return ResourceManager.GetString("BUTTON4", resourceCulture);
            }
        }
        
        public static string Bytes {
            get {
                return ResourceManager.GetString("Bytes", resourceCulture);
            }
        }
        
        public static string BytesFree {
            get {
                return ResourceManager.GetString("BytesFree", resourceCulture);
            }
        }
        
        public static string BytesTotal {
            get {
                return ResourceManager.GetString("BytesTotal", resourceCulture);
            }
        }
        
        public static string CableManagementStrategy {
            get {
                return ResourceManager.GetString("CableManagementStrategy", resourceCulture);
            }
        }
        
        public static string CacheAvailablePercent {
            get {
                return ResourceManager.GetString("CacheAvailablePercent", resourceCulture);
            }
        }
        
        public static string CacheAvailableSize {
            get {
                return ResourceManager.GetString("CacheAvailableSize", resourceCulture);
            }
        }
        
        public static string CacheIDs {
            get {
                return ResourceManager.GetString("CacheIDs", resourceCulture);
            }
        }
        
        public static string CachePath {
            get {
                return ResourceManager.GetString("CachePath", resourceCulture);
            }
        }
        
        public static string CacheSize {
            get {
                return ResourceManager.GetString("CacheSize", resourceCulture);
            }
        }
        
        public static string CacheUsedPercent {
            get {
                return ResourceManager.GetString("CacheUsedPercent", resourceCulture);
            }
        }
        
        public static string CacheUsedSize {
            get {
                return ResourceManager.GetString("CacheUsedSize", resourceCulture);
            }
        }
        
        public static string CAComplianceEvalTime {
            get {
                return ResourceManager.GetString("CAComplianceEvalTime", resourceCulture);
            }
        }
        
        public static string CAComplianceSetTime {
            get {
                return ResourceManager.GetString("CAComplianceSetTime", resourceCulture);
            }
        }
        
        public static string CAErrorDetails {
            get {
                return ResourceManager.GetString("CAErrorDetails", resourceCulture);
            }
        }
    }
}
