namespace Obvilix.Core.Plugins.Base.GlobalResources {
    using System;
    
    
    public partial class GlobalResources {
        
        public static string SecondWeek {
            get {
                return ResourceManager.GetString("SecondWeek", resourceCulture);
            }
        }
        
        public static string SecureBoot {
            get {
                return ResourceManager.GetString("SecureBoot", resourceCulture);
            }
        }
        
        public static string SecureBootAndDmaProtection {
            get {
                return ResourceManager.GetString("SecureBootAndDmaProtection", resourceCulture);
            }
        }
        
        public static string SecuredObjectId {
            get {
                return ResourceManager.GetString("SecuredObjectId", resourceCulture);
            }
        }
        
        public static string SecuredScopeNames {
            get {
                return ResourceManager.GetString("SecuredScopeNames", resourceCulture);
            }
        }
        
        public static string SecurityBreach {
            get {
                return ResourceManager.GetString("SecurityBreach", resourceCulture);
            }
        }
        
        public static string SecurityGroupName {
            get {
                return ResourceManager.GetString("SecurityGroupName", resourceCulture);
            }
        }
        
        public static string SecurityKey {
            get {
                return ResourceManager.GetString("SecurityKey", resourceCulture);
            }
        }
        
        public static string SecurityLogStartDate {
            get {
                return ResourceManager.GetString("SecurityLogStartDate", resourceCulture);
            }
        }
        
        public static string SecurityStatus {
            get {
                return ResourceManager.GetString("SecurityStatus", resourceCulture);
            }
        }
        
        public static string SedoObjectVersion {
            get {
                return ResourceManager.GetString("SedoObjectVersion", resourceCulture);
            }
        }
        
        public static string Segments {
            get {
                return ResourceManager.GetString("Segments", resourceCulture);
            }
        }
        
        public static string SendCmClientToastNotification {
            get {
                return ResourceManager.GetString("SendCmClientToastNotification", resourceCulture);
            }
        }
        
        public static string SendMessage {
            get {
                return ResourceManager.GetString("SendMessage", resourceCulture);
            }
        }
        
        public static string SendMessageAllUsers {
            get {
                return ResourceManager.GetString("SendMessageAllUsers", resourceCulture);
            }
        }
        
        public static string SendMessageToUserSession {
            get {
                return ResourceManager.GetString("SendMessageToUserSession", resourceCulture);
            }
        }
        
        public static string SendValteViaNotification {
            get {
                return ResourceManager.GetString("SendValteViaNotification", resourceCulture);
            }
        }
        
        public static string SendSMTPEmail {
            get {
                return ResourceManager.GetString("SendSMTPEmail", resourceCulture);
            }
        }
        
        public static string SendSmtpEmailResult {
            get {
                return ResourceManager.GetString("SendSmtpEmailResult", resourceCulture);
            }
        }
        
        public static string SendUnsentStateMessages {
            get {
                return ResourceManager.GetString("SendUnsentStateMessages", resourceCulture);
            }
        }
        
        public static string September {
            get {
                return ResourceManager.GetString("September", resourceCulture);
            }
        }
        
        public static string Sequence {
            get {
                return ResourceManager.GetString("Sequence", resourceCulture);
            }
        }
        
        public static string SequencedActions {
            get {
                return ResourceManager.GetString("SequencedActions", resourceCulture);
            }
        }
        
        public static string SerializedImage {
            get {
                return ResourceManager.GetString("SerializedImage", resourceCulture);
            }
        }
        
        public static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        public static string ServerLocatorPort {
            get {
                return ResourceManager.GetString("ServerLocatorPort", resourceCulture);
            }
        }
        
        public static string ServerName {
            get {
                return ResourceManager.GetString("ServerName", resourceCulture);
            }
        }
        
        public static string ServiceConnectionID {
            get {
                return ResourceManager.GetString("ServiceConnectionID", resourceCulture);
            }
        }
        
        public static string ServiceDescriptions {
            get {
                return ResourceManager.GetString("ServiceDescriptions", resourceCulture);
            }
        }
        
        public static string ServiceName {
            get {
                return ResourceManager.GetString("ServiceName", resourceCulture);
            }
        }
        
        public static string ServiceNow {
            get {
                return ResourceManager.GetString("ServiceNow", resourceCulture);
            }
        }
        
        public static string ServicePack {
            get {
                return ResourceManager.GetString("ServicePack", resourceCulture);
            }
        }
        
        public static string ServicePackMajorVersion {
            get {
                return ResourceManager.GetString("ServicePackMajorVersion", resourceCulture);
            }
        }
        
        public static string ServicePackMinorVersion {
            get {
                return ResourceManager.GetString("ServicePackMinorVersion", resourceCulture);
            }
        }
        
        public static string ServicePhilosophy {
            get {
                return ResourceManager.GetString("ServicePhilosophy", resourceCulture);
            }
        }
        
        public static string ServicePrincipalNames {
            get {
                return ResourceManager.GetString("ServicePrincipalNames", resourceCulture);
            }
        }
        
        public static string Services {
            get {
                return ResourceManager.GetString("Services", resourceCulture);
            }
        }
        
        public static string ServiceSpecificExitCode {
            get {
                return ResourceManager.GetString("ServiceSpecificExitCode", resourceCulture);
            }
        }
        
        public static string ServiceType {
            get {
                return ResourceManager.GetString("ServiceType", resourceCulture);
            }
        }
        
        public static string ServiceWindowsCount {
            get {
                return ResourceManager.GetString("ServiceWindowsCount", resourceCulture);
            }
        }
        
        public static string SessionId {
            get {
                return ResourceManager.GetString("SessionId", resourceCulture);
            }
        }
        
        public static string SetAudioVolume {
            get {
                return ResourceManager.GetString("SetAudioVolume", resourceCulture);
            }
        }
        
        public static string SetLapsPasswordExpiration {
            get {
                return ResourceManager.GetString("SetLapsPasswordExpiration", resourceCulture);
            }
        }
        
        public static string SetMaximumOverlaySize {
            get {
                return ResourceManager.GetString("SetMaximumOverlaySize", resourceCulture);
            }
        }
        
        public static string SetOverlayCriticalThreshold {
            get {
                return ResourceManager.GetString("SetOverlayCriticalThreshold", resourceCulture);
            }
        }
        
        public static string SetOverlayType {
            get {
                return ResourceManager.GetString("SetOverlayType", resourceCulture);
            }
        }
        
        public static string SetOverlayWarningThreshold {
            get {
                return ResourceManager.GetString("SetOverlayWarningThreshold", resourceCulture);
            }
        }
        
        public static string SetOwner {
            get {
                return ResourceManager.GetString("SetOwner", resourceCulture);
            }
        }
        
        public static string SetOwnerOnFile {
            get {
                return ResourceManager.GetString("SetOwnerOnFile", resourceCulture);
            }
        }
        
        public static string SetOwnerOnFolder {
            get {
                return ResourceManager.GetString("SetOwnerOnFolder", resourceCulture);
            }
        }
        
        public static string SetRolePermissions {
            get {
                return ResourceManager.GetString("SetRolePermissions", resourceCulture);
            }
        }
        
        public static string SettingName {
            get {
                return ResourceManager.GetString("SettingName", resourceCulture);
            }
        }
        
        public static string SettingScope {
            get {
                return ResourceManager.GetString("SettingScope", resourceCulture);
            }
        }
        
        public static string SettingsID {
            get {
                return ResourceManager.GetString("SettingsID", resourceCulture);
            }
        }
        
        public static string SettingValue {
            get {
                return ResourceManager.GetString("SettingValue", resourceCulture);
            }
        }
        
        public static string SetValue {
            get {
                return ResourceManager.GetString("SetValue", resourceCulture);
            }
        }
        
        public static string SetVolumeIDField {
            get {
                return ResourceManager.GetString("SetVolumeIDField", resourceCulture);
            }
        }
        
        public static string SetVolumeIDResult {
            get {
                return ResourceManager.GetString("SetVolumeIDResult", resourceCulture);
            }
        }
        
        public static string Severity {
            get {
                return ResourceManager.GetString("Severity", resourceCulture);
            }
        }
        
        public static string SeverityName {
            get {
                return ResourceManager.GetString("SeverityName", resourceCulture);
            }
        }
        
        public static string Shared {
            get {
                return ResourceManager.GetString("Shared", resourceCulture);
            }
        }
        
        public static string ShareDate {
            get {
                return ResourceManager.GetString("ShareDate", resourceCulture);
            }
        }
        
        public static string ShareName {
            get {
                return ResourceManager.GetString("ShareName", resourceCulture);
            }
        }
        
        public static string ShareType {
            get {
                return ResourceManager.GetString("ShareType", resourceCulture);
            }
        }
        
        public static string ShowResults {
            get {
                return ResourceManager.GetString("ShowResults", resourceCulture);
            }
        }
        
        public static string ShutdownComputer {
            get {
                return ResourceManager.GetString("ShutdownComputer", resourceCulture);
            }
        }
        
        public static string ShutdownComputerWithPrompt {
            get {
                return ResourceManager.GetString("ShutdownComputerWithPrompt", resourceCulture);
            }
        }
        
        public static string ShutdownSystem {
            get {
                return ResourceManager.GetString("ShutdownSystem", resourceCulture);
            }
        }
        
        public static string Sid {
            get {
                return ResourceManager.GetString("Sid", resourceCulture);
            }
        }
        
        public static string SignedClientId {
            get {
                return ResourceManager.GetString("SignedClientId", resourceCulture);
            }
        }
        
        public static string SignedDeviceId {
            get {
                return ResourceManager.GetString("SignedDeviceId", resourceCulture);
            }
        }
        
        public static string SingleGridResults {
            get {
                return ResourceManager.GetString("SingleGridResults", resourceCulture);
            }
        }
        
        public static string Site {
            get {
                return ResourceManager.GetString("Site", resourceCulture);
            }
        }
        
        public static string SiteAssignment {
            get {
                return ResourceManager.GetString("SiteAssignment", resourceCulture);
            }
        }
        
        public static string SiteCode {
            get {
                return ResourceManager.GetString("SiteCode", resourceCulture);
            }
        }
        
        public static string SiteName {
            get {
                return ResourceManager.GetString("SiteName", resourceCulture);
            }
        }
        
        public static string SiteObject {
            get {
                return ResourceManager.GetString("SiteObject", resourceCulture);
            }
        }
        
        public static string SiteSystem {
            get {
                return ResourceManager.GetString("SiteSystem", resourceCulture);
            }
        }
        
        public static string SiteSystemCount {
            get {
                return ResourceManager.GetString("SiteSystemCount", resourceCulture);
            }
        }
        
        public static string SiteSystemRole {
            get {
                return ResourceManager.GetString("SiteSystemRole", resourceCulture);
            }
        }
        
        public static string SiteSystems {
            get {
                return ResourceManager.GetString("SiteSystems", resourceCulture);
            }
        }
        
        public static string Size {
            get {
                return ResourceManager.GetString("Size", resourceCulture);
            }
        }
        
        public static string SizeStoredInPagingFiles {
            get {
                return ResourceManager.GetString("SizeStoredInPagingFiles", resourceCulture);
            }
        }
        
        public static string SKey {
            get {
                return ResourceManager.GetString("SKey", resourceCulture);
            }
        }
        
        public static string SkipIfUserLoggedIn {
            get {
                return ResourceManager.GetString("SkipIfUserLoggedIn", resourceCulture);
            }
        }
        
        public static string SkippedObjectNumber {
            get {
                return ResourceManager.GetString("SkippedObjectNumber", resourceCulture);
            }
        }
        
        public static string SkipUntil {
            get {
                return ResourceManager.GetString("SkipUntil", resourceCulture);
            }
        }
        
        public static string Sku {
            get {
                return ResourceManager.GetString("Sku", resourceCulture);
            }
        }
        
        public static string SkuNumber {
            get {
                return ResourceManager.GetString("SkuNumber", resourceCulture);
            }
        }
        
        public static string SlotLayout {
            get {
                return ResourceManager.GetString("SlotLayout", resourceCulture);
            }
        }
        
        public static string SmartcardLogonRequired {
            get {
                return ResourceManager.GetString("SmartcardLogonRequired", resourceCulture);
            }
        }
        
        public static string SMBiosAssetTag {
            get {
                return ResourceManager.GetString("SMBiosAssetTag", resourceCulture);
            }
        }
        
        public static string SMBIOSBIOSVersion {
            get {
                return ResourceManager.GetString("SMBIOSBIOSVersion", resourceCulture);
            }
        }
        
        public static string SMBIOSGUID {
            get {
                return ResourceManager.GetString("SMBIOSGUID", resourceCulture);
            }
        }
        
        public static string SmBiosGuids {
            get {
                return ResourceManager.GetString("SmBiosGuids", resourceCulture);
            }
        }
        
        public static string SMBIOSMajorVersion {
            get {
                return ResourceManager.GetString("SMBIOSMajorVersion", resourceCulture);
            }
        }
        
        public static string SMBIOSMinorVersion {
            get {
                return ResourceManager.GetString("SMBIOSMinorVersion", resourceCulture);
            }
        }
        
        public static string SMBIOSPresent {
            get {
                return ResourceManager.GetString("SMBIOSPresent", resourceCulture);
            }
        }
        
        public static string SMSAssignedSites {
            get {
                return ResourceManager.GetString("SMSAssignedSites", resourceCulture);
            }
        }
        
        public static string SmsComponentServer {
            get {
                return ResourceManager.GetString("SmsComponentServer", resourceCulture);
            }
        }
        
        public static string SmsDistributionPoint {
            get {
                return ResourceManager.GetString("SmsDistributionPoint", resourceCulture);
            }
        }
        
        public static string SmsDmEnrollmentService {
            get {
                return ResourceManager.GetString("SmsDmEnrollmentService", resourceCulture);
            }
        }
        
        public static string SmsDmpConnector {
            get {
                return ResourceManager.GetString("SmsDmpConnector", resourceCulture);
            }
        }
        
        public static string SmsEndpointProtectionPoint {
            get {
                return ResourceManager.GetString("SmsEndpointProtectionPoint", resourceCulture);
            }
        }
        
        public static string SmsEnrollmentServer {
            get {
                return ResourceManager.GetString("SmsEnrollmentServer", resourceCulture);
            }
        }
        
        public static string SmsEnrollmentWebSite {
            get {
                return ResourceManager.GetString("SmsEnrollmentWebSite", resourceCulture);
            }
        }
        
        public static string SmsFallbackStatusPoint {
            get {
                return ResourceManager.GetString("SmsFallbackStatusPoint", resourceCulture);
            }
        }
        
        public static string SMSID {
            get {
                return ResourceManager.GetString("SMSID", resourceCulture);
            }
        }
        
        public static string SMSInstalledSites {
            get {
                return ResourceManager.GetString("SMSInstalledSites", resourceCulture);
            }
        }
        
        public static string SmsManagementPoint {
            get {
                return ResourceManager.GetString("SmsManagementPoint", resourceCulture);
            }
        }
        
        public static string SmsProvider {
            get {
                return ResourceManager.GetString("SmsProvider", resourceCulture);
            }
        }
        
        public static string SMSResidentSites {
            get {
                return ResourceManager.GetString("SMSResidentSites", resourceCulture);
            }
        }
        
        public static string SmsSiteServer {
            get {
                return ResourceManager.GetString("SmsSiteServer", resourceCulture);
            }
        }
        
        public static string SmsSoftwareUpdatePoint {
            get {
                return ResourceManager.GetString("SmsSoftwareUpdatePoint", resourceCulture);
            }
        }
        
        public static string SmsSqlServer {
            get {
                return ResourceManager.GetString("SmsSqlServer", resourceCulture);
            }
        }
        
        public static string SmsSrsReportingPoint {
            get {
                return ResourceManager.GetString("SmsSrsReportingPoint", resourceCulture);
            }
        }
        
        public static string SmsStateMigrationPoint {
            get {
                return ResourceManager.GetString("SmsStateMigrationPoint", resourceCulture);
            }
        }
        
        public static string SMSUniqueIdentifier {
            get {
                return ResourceManager.GetString("SMSUniqueIdentifier", resourceCulture);
            }
        }
        
        public static string SMSUUIDChangeDate {
            get {
                return ResourceManager.GetString("SMSUUIDChangeDate", resourceCulture);
            }
        }
        
        public static string SmtpServer {
            get {
                return ResourceManager.GetString("SmtpServer", resourceCulture);
            }
        }
        
        public static string SNMPCommunityName {
            get {
                return ResourceManager.GetString("SNMPCommunityName", resourceCulture);
            }
        }
        
        public static string SoftwareCIVersion {
            get {
                return ResourceManager.GetString("SoftwareCIVersion", resourceCulture);
            }
        }
        
        public static string SoftwareCount {
            get {
                return ResourceManager.GetString("SoftwareCount", resourceCulture);
            }
        }
        
        public static string SoftwareElementID {
            get {
                return ResourceManager.GetString("SoftwareElementID", resourceCulture);
            }
        }
        
        public static string SoftwareElementState {
            get {
                return ResourceManager.GetString("SoftwareElementState", resourceCulture);
            }
        }
        
        public static string SoftwareInventoryCycle {
            get {
                return ResourceManager.GetString("SoftwareInventoryCycle", resourceCulture);
            }
        }
        
        public static string SoftwareKey {
            get {
                return ResourceManager.GetString("SoftwareKey", resourceCulture);
            }
        }
        
        public static string SoftwareLibrary {
            get {
                return ResourceManager.GetString("SoftwareLibrary", resourceCulture);
            }
        }
        
        public static string SoftwareMeteringUsageReportCycle {
            get {
                return ResourceManager.GetString("SoftwareMeteringUsageReportCycle", resourceCulture);
            }
        }
        
        public static string SoftwareName {
            get {
                return ResourceManager.GetString("SoftwareName", resourceCulture);
            }
        }
        
        public static string SoftwareUpdate {
            get {
                return ResourceManager.GetString("SoftwareUpdate", resourceCulture);
            }
        }
        
        public static string SoftwareUpdateGroup {
            get {
                return ResourceManager.GetString("SoftwareUpdateGroup", resourceCulture);
            }
        }
        
        public static string SoftwareUpdateGroupId {
            get {
                return ResourceManager.GetString("SoftwareUpdateGroupId", resourceCulture);
            }
        }
        
        public static string SoftwareUpdateIDs {
            get {
                return ResourceManager.GetString("SoftwareUpdateIDs", resourceCulture);
            }
        }
        
        public static string SoftwareUpdates {
            get {
                return ResourceManager.GetString("SoftwareUpdates", resourceCulture);
            }
        }
        
        public static string SoftwareUpdatesDeploymentEvaluationCycle {
            get {
                return ResourceManager.GetString("SoftwareUpdatesDeploymentEvaluationCycle", resourceCulture);
            }
        }
        
        public static string SoftwareUpdatesScanCycle {
            get {
                return ResourceManager.GetString("SoftwareUpdatesScanCycle", resourceCulture);
            }
        }
        
        public static string SoftwareVersion {
            get {
                return ResourceManager.GetString("SoftwareVersion", resourceCulture);
            }
        }
        
        public static string SourceCIVersion {
            get {
                return ResourceManager.GetString("SourceCIVersion", resourceCulture);
            }
        }
        
        public static string SourceClientResourceID {
            get {
                return ResourceManager.GetString("SourceClientResourceID", resourceCulture);
            }
        }
        
        public static string SourceCollectionIDs {
            get {
                return ResourceManager.GetString("SourceCollectionIDs", resourceCulture);
            }
        }
        
        public static string SourceDate {
            get {
                return ResourceManager.GetString("SourceDate", resourceCulture);
            }
        }
        
        public static string SourceLastLogonUserDomain {
            get {
                return ResourceManager.GetString("SourceLastLogonUserDomain", resourceCulture);
            }
        }
        
        public static string SourceLastLogonUserName {
            get {
                return ResourceManager.GetString("SourceLastLogonUserName", resourceCulture);
            }
        }
        
        public static string SourceMACAddress {
            get {
                return ResourceManager.GetString("SourceMACAddress", resourceCulture);
            }
        }
        
        public static string SourceMACAddresses {
            get {
                return ResourceManager.GetString("SourceMACAddresses", resourceCulture);
            }
        }
        
        public static string SourceModelName {
            get {
                return ResourceManager.GetString("SourceModelName", resourceCulture);
            }
        }
        
        public static string SourceName {
            get {
                return ResourceManager.GetString("SourceName", resourceCulture);
            }
        }
        
        public static string SourceObjectIDs {
            get {
                return ResourceManager.GetString("SourceObjectIDs", resourceCulture);
            }
        }
        
        public static string SourceSite {
            get {
                return ResourceManager.GetString("SourceSite", resourceCulture);
            }
        }
        
        public static string SourceSiteCode {
            get {
                return ResourceManager.GetString("SourceSiteCode", resourceCulture);
            }
        }
        
        public static string SourceSiteID {
            get {
                return ResourceManager.GetString("SourceSiteID", resourceCulture);
            }
        }
        
        public static string SourceSize {
            get {
                return ResourceManager.GetString("SourceSize", resourceCulture);
            }
        }
        
        public static string SourceVersion {
            get {
                return ResourceManager.GetString("SourceVersion", resourceCulture);
            }
        }
        
        public static string SpecialRequirements {
            get {
                return ResourceManager.GetString("SpecialRequirements", resourceCulture);
            }
        }
        
        public static string SpecVersion {
            get {
                return ResourceManager.GetString("SpecVersion", resourceCulture);
            }
        }
        
        public static string SqlAccountDomain {
            get {
                return ResourceManager.GetString("SqlAccountDomain", resourceCulture);
            }
        }
        
        public static string SqlAccountPassword {
            get {
                return ResourceManager.GetString("SqlAccountPassword", resourceCulture);
            }
        }
        
        public static string SqlAccountUsername {
            get {
                return ResourceManager.GetString("SqlAccountUsername", resourceCulture);
            }
        }
        
        public static string SqlServer {
            get {
                return ResourceManager.GetString("SqlServer", resourceCulture);
            }
        }
        
        public static string SslEnabled {
            get {
                return ResourceManager.GetString("SslEnabled", resourceCulture);
            }
        }
        
        public static string SslState {
            get {
                return ResourceManager.GetString("SslState", resourceCulture);
            }
        }
        
        public static string StackTrace {
            get {
                return ResourceManager.GetString("StackTrace", resourceCulture);
            }
        }
        
        public static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        public static string StartCMSiteBackup {
            get {
                return ResourceManager.GetString("StartCMSiteBackup", resourceCulture);
            }
        }
        
        public static string StartDate {
            get {
                return ResourceManager.GetString("StartDate", resourceCulture);
            }
        }
        
        public static string StartDay {
            get {
                return ResourceManager.GetString("StartDay", resourceCulture);
            }
        }
        
        public static string Started {
            get {
                return ResourceManager.GetString("Started", resourceCulture);
            }
        }
        
        public static string StartMode {
            get {
                return ResourceManager.GetString("StartMode", resourceCulture);
            }
        }
        
        public static string StartName {
            get {
                return ResourceManager.GetString("StartName", resourceCulture);
            }
        }
        
        public static string StartNode {
            get {
                return ResourceManager.GetString("StartNode", resourceCulture);
            }
        }
        
        public static string StartService {
            get {
                return ResourceManager.GetString("StartService", resourceCulture);
            }
        }
        
        public static string StartTaskSequence {
            get {
                return ResourceManager.GetString("StartTaskSequence", resourceCulture);
            }
        }
        
        public static string StartTime {
            get {
                return ResourceManager.GetString("StartTime", resourceCulture);
            }
        }
        
        public static string State {
            get {
                return ResourceManager.GetString("State", resourceCulture);
            }
        }
        
        public static string StateMessageCacheCleanup {
            get {
                return ResourceManager.GetString("StateMessageCacheCleanup", resourceCulture);
            }
        }
        
        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        public static string StatusCode {
            get {
                return ResourceManager.GetString("StatusCode", resourceCulture);
            }
        }
        
        public static string StatusMessageQuery {
            get {
                return ResourceManager.GetString("StatusMessageQuery", resourceCulture);
            }
        }
        
        public static string StatusMessages {
            get {
                return ResourceManager.GetString("StatusMessages", resourceCulture);
            }
        }
        
        public static string StatusMsgID {
            get {
                return ResourceManager.GetString("StatusMsgID", resourceCulture);
            }
        }
        
        public static string StatusTime {
            get {
                return ResourceManager.GetString("StatusTime", resourceCulture);
            }
        }
        
        public static string STOP {
            get {
                return ResourceManager.GetString("STOP", resourceCulture);
            }
        }
        
        public static string StopClientActivities {
            get {
                return ResourceManager.GetString("StopClientActivities", resourceCulture);
            }
        }
        
        public static string StopService {
            get {
                return ResourceManager.GetString("StopService", resourceCulture);
            }
        }
        
        public static string StoreCreationDate {
            get {
                return ResourceManager.GetString("StoreCreationDate", resourceCulture);
            }
        }
        
        public static string StoreDeletionDate {
            get {
                return ResourceManager.GetString("StoreDeletionDate", resourceCulture);
            }
        }
        
        public static string StoredPkgPath {
            get {
                return ResourceManager.GetString("StoredPkgPath", resourceCulture);
            }
        }
        
        public static string StoredPkgVersion {
            get {
                return ResourceManager.GetString("StoredPkgVersion", resourceCulture);
            }
        }
        
        public static string StorePath {
            get {
                return ResourceManager.GetString("StorePath", resourceCulture);
            }
        }
        
        public static string StoreReleaseDate {
            get {
                return ResourceManager.GetString("StoreReleaseDate", resourceCulture);
            }
        }
        
        public static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }
        
        public static string StringList {
            get {
                return ResourceManager.GetString("StringList", resourceCulture);
            }
        }
        
        public static string StructuralObjectClass {
            get {
                return ResourceManager.GetString("StructuralObjectClass", resourceCulture);
            }
        }
        
        public static string SubKey {
            get {
                return ResourceManager.GetString("SubKey", resourceCulture);
            }
        }
        
        public static string Subnet {
            get {
                return ResourceManager.GetString("Subnet", resourceCulture);
            }
        }
        
        public static string SubnetMask {
            get {
                return ResourceManager.GetString("SubnetMask", resourceCulture);
            }
        }
        
        public static string SubOU {
            get {
                return ResourceManager.GetString("SubOU", resourceCulture);
            }
        }
        
        public static string SubText {
            get {
                return ResourceManager.GetString("SubText", resourceCulture);
            }
        }
        
        public static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        public static string SummarizationTime {
            get {
                return ResourceManager.GetString("SummarizationTime", resourceCulture);
            }
        }
        
        public static string SummaryType {
            get {
                return ResourceManager.GetString("SummaryType", resourceCulture);
            }
        }
        
        public static string Sunday {
            get {
                return ResourceManager.GetString("Sunday", resourceCulture);
            }
        }
        
        public static string SupersededApplications {
            get {
                return ResourceManager.GetString("SupersededApplications", resourceCulture);
            }
        }
        
        public static string SupportContactDescription {
            get {
                return ResourceManager.GetString("SupportContactDescription", resourceCulture);
            }
        }
        
        public static string SupportedOperatingSystems {
            get {
                return ResourceManager.GetString("SupportedOperatingSystems", resourceCulture);
            }
        }
        
        public static string SupportUnknownMachines {
            get {
                return ResourceManager.GetString("SupportUnknownMachines", resourceCulture);
            }
        }
        
        public static string SuppressAutoProvision {
            get {
                return ResourceManager.GetString("SuppressAutoProvision", resourceCulture);
            }
        }
        
        public static string Surname {
            get {
                return ResourceManager.GetString("Surname", resourceCulture);
            }
        }
        
        public static string SuspendBitLockerVolume {
            get {
                return ResourceManager.GetString("SuspendBitLockerVolume", resourceCulture);
            }
        }
        
        public static string SuspendCount {
            get {
                return ResourceManager.GetString("SuspendCount", resourceCulture);
            }
        }
        
        public static string Suspended {
            get {
                return ResourceManager.GetString("Suspended", resourceCulture);
            }
        }
        
        public static string SuspendResult {
            get {
                return ResourceManager.GetString("SuspendResult", resourceCulture);
            }
        }
        
        public static string SyncNowStatus {
            get {
                return ResourceManager.GetString("SyncNowStatus", resourceCulture);
            }
        }
        
        public static string System {
            get {
                return ResourceManager.GetString("System", resourceCulture);
            }
        }
        
        public static string SystemContainerName {
            get {
                return ResourceManager.GetString("SystemContainerName", resourceCulture);
            }
        }
        
        public static string SystemCreationClassName {
            get {
                return ResourceManager.GetString("SystemCreationClassName", resourceCulture);
            }
        }
        
        public static string SystemDevice {
            get {
                return ResourceManager.GetString("SystemDevice", resourceCulture);
            }
        }
        
        public static string SystemDirectory {
            get {
                return ResourceManager.GetString("SystemDirectory", resourceCulture);
            }
        }
        
        public static string SystemGroupName {
            get {
                return ResourceManager.GetString("SystemGroupName", resourceCulture);
            }
        }
        
        public static string SystemInformation {
            get {
                return ResourceManager.GetString("SystemInformation", resourceCulture);
            }
        }
        
        public static string SystemInformationCollection {
            get {
                return ResourceManager.GetString("SystemInformationCollection", resourceCulture);
            }
        }
        
        public static string SystemName {
            get {
                return ResourceManager.GetString("SystemName", resourceCulture);
            }
        }
        
        public static string SystemOUName {
            get {
                return ResourceManager.GetString("SystemOUName", resourceCulture);
            }
        }
        
        public static string SystemRoles {
            get {
                return ResourceManager.GetString("SystemRoles", resourceCulture);
            }
        }
        
        public static string SystemStartupDelay {
            get {
                return ResourceManager.GetString("SystemStartupDelay", resourceCulture);
            }
        }
        
        public static string SystemStartupOptions {
            get {
                return ResourceManager.GetString("SystemStartupOptions", resourceCulture);
            }
        }
        
        public static string SystemStartupSetting {
            get {
                return ResourceManager.GetString("SystemStartupSetting", resourceCulture);
            }
        }
        
        public static string SystemType {
            get {
                return ResourceManager.GetString("SystemType", resourceCulture);
            }
        }
        
        public static string TabbedResults {
            get {
                return ResourceManager.GetString("TabbedResults", resourceCulture);
            }
        }
        
        public static string Tag {
            get {
                return ResourceManager.GetString("Tag", resourceCulture);
            }
        }
        
        public static string Tag1ID {
            get {
                return ResourceManager.GetString("Tag1ID", resourceCulture);
            }
        }
        
        public static string Tag1Name {
            get {
                return ResourceManager.GetString("Tag1Name", resourceCulture);
            }
        }
        
        public static string Tag2ID {
            get {
                return ResourceManager.GetString("Tag2ID", resourceCulture);
            }
        }
        
        public static string Tag2Name {
            get {
                return ResourceManager.GetString("Tag2Name", resourceCulture);
            }
        }
        
        public static string Tag3ID {
            get {
                return ResourceManager.GetString("Tag3ID", resourceCulture);
            }
        }
        
        public static string Tag3Name {
            get {
                return ResourceManager.GetString("Tag3Name", resourceCulture);
            }
        }
        
        public static string TagId {
            get {
                return ResourceManager.GetString("TagId", resourceCulture);
            }
        }
        
        public static string TakeOwnership {
            get {
                return ResourceManager.GetString("TakeOwnership", resourceCulture);
            }
        }
        
        public static string TallyInterval {
            get {
                return ResourceManager.GetString("TallyInterval", resourceCulture);
            }
        }
        
        public static string Target {
            get {
                return ResourceManager.GetString("Target", resourceCulture);
            }
        }
        
        public static string TargetClassName {
            get {
                return ResourceManager.GetString("TargetClassName", resourceCulture);
            }
        }
        
        public static string TargetCollectionName {
            get {
                return ResourceManager.GetString("TargetCollectionName", resourceCulture);
            }
        }
        
        public static string TargetCompliance {
            get {
                return ResourceManager.GetString("TargetCompliance", resourceCulture);
            }
        }
        
        public static string Targeted {
            get {
                return ResourceManager.GetString("Targeted", resourceCulture);
            }
        }
        
        public static string TargetOperatingSystem {
            get {
                return ResourceManager.GetString("TargetOperatingSystem", resourceCulture);
            }
        }
        
        public static string TaskID {
            get {
                return ResourceManager.GetString("TaskID", resourceCulture);
            }
        }
        
        public static string TaskName {
            get {
                return ResourceManager.GetString("TaskName", resourceCulture);
            }
        }
        
        public static string TaskScheduler {
            get {
                return ResourceManager.GetString("TaskScheduler", resourceCulture);
            }
        }
    }
}
