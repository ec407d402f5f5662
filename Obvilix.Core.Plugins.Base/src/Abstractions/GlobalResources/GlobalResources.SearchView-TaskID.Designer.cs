#pragma warning disable 1591

namespace Obvilix.Core.Plugins.Base.Abstractions.GlobalResources {
    using System;
    
    
    public partial class GlobalResources {
        
        /// <summary>
        ///   Looks up a localized string similar to SearchView.
        /// </summary>
        public static string SearchView {
            get {
                return ResourceManager.GetString("SearchView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Second.
        /// </summary>
        public static string Second {
            get {
                return ResourceManager.GetString("Second", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecondWeek.
        /// </summary>
        public static string SecondWeek {
            get {
                return ResourceManager.GetString("SecondWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecureBoot.
        /// </summary>
        public static string SecureBoot {
            get {
                return ResourceManager.GetString("SecureBoot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecureBootAndDmaProtection.
        /// </summary>
        public static string SecureBootAndDmaProtection {
            get {
                return ResourceManager.GetString("SecureBootAndDmaProtection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecuredObjectId.
        /// </summary>
        public static string SecuredObjectId {
            get {
                return ResourceManager.GetString("SecuredObjectId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecuredScopeNames.
        /// </summary>
        public static string SecuredScopeNames {
            get {
                return ResourceManager.GetString("SecuredScopeNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecurityBreach.
        /// </summary>
        public static string SecurityBreach {
            get {
                return ResourceManager.GetString("SecurityBreach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecurityGroupName.
        /// </summary>
        public static string SecurityGroupName {
            get {
                return ResourceManager.GetString("SecurityGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecurityKey.
        /// </summary>
        public static string SecurityKey {
            get {
                return ResourceManager.GetString("SecurityKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecurityLogStartDate.
        /// </summary>
        public static string SecurityLogStartDate {
            get {
                return ResourceManager.GetString("SecurityLogStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecurityStatus.
        /// </summary>
        public static string SecurityStatus {
            get {
                return ResourceManager.GetString("SecurityStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SedoObjectVersion.
        /// </summary>
        public static string SedoObjectVersion {
            get {
                return ResourceManager.GetString("SedoObjectVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Segments.
        /// </summary>
        public static string Segments {
            get {
                return ResourceManager.GetString("Segments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SendCmClientToastNotification.
        /// </summary>
        public static string SendCmClientToastNotification {
            get {
                return ResourceManager.GetString("SendCmClientToastNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SendMessage.
        /// </summary>
        public static string SendMessage {
            get {
                return ResourceManager.GetString("SendMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SendMessageAllUsers.
        /// </summary>
        public static string SendMessageAllUsers {
            get {
                return ResourceManager.GetString("SendMessageAllUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SendMessageToUserSession.
        /// </summary>
        public static string SendMessageToUserSession {
            get {
                return ResourceManager.GetString("SendMessageToUserSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SendValteViaNotification.
        /// </summary>
        public static string SendValteViaNotification {
            get {
                return ResourceManager.GetString("SendValteViaNotification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SendSMTPEmail.
        /// </summary>
        public static string SendSMTPEmail {
            get {
                return ResourceManager.GetString("SendSMTPEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SendSmtpEmailResult.
        /// </summary>
        public static string SendSmtpEmailResult {
            get {
                return ResourceManager.GetString("SendSmtpEmailResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SendUnsentStateMessages.
        /// </summary>
        public static string SendUnsentStateMessages {
            get {
                return ResourceManager.GetString("SendUnsentStateMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to September.
        /// </summary>
        public static string September {
            get {
                return ResourceManager.GetString("September", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sequence.
        /// </summary>
        public static string Sequence {
            get {
                return ResourceManager.GetString("Sequence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SequencedActions.
        /// </summary>
        public static string SequencedActions {
            get {
                return ResourceManager.GetString("SequencedActions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SerializedImage.
        /// </summary>
        public static string SerializedImage {
            get {
                return ResourceManager.GetString("SerializedImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SerialNumber.
        /// </summary>
        public static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServerLocatorPort.
        /// </summary>
        public static string ServerLocatorPort {
            get {
                return ResourceManager.GetString("ServerLocatorPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServerName.
        /// </summary>
        public static string ServerName {
            get {
                return ResourceManager.GetString("ServerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServiceConnectionID.
        /// </summary>
        public static string ServiceConnectionID {
            get {
                return ResourceManager.GetString("ServiceConnectionID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServiceDescriptions.
        /// </summary>
        public static string ServiceDescriptions {
            get {
                return ResourceManager.GetString("ServiceDescriptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServiceName.
        /// </summary>
        public static string ServiceName {
            get {
                return ResourceManager.GetString("ServiceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServiceNow.
        /// </summary>
        public static string ServiceNow {
            get {
                return ResourceManager.GetString("ServiceNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServicePack.
        /// </summary>
        public static string ServicePack {
            get {
                return ResourceManager.GetString("ServicePack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServicePackMajorVersion.
        /// </summary>
        public static string ServicePackMajorVersion {
            get {
                return ResourceManager.GetString("ServicePackMajorVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServicePackMinorVersion.
        /// </summary>
        public static string ServicePackMinorVersion {
            get {
                return ResourceManager.GetString("ServicePackMinorVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServicePhilosophy.
        /// </summary>
        public static string ServicePhilosophy {
            get {
                return ResourceManager.GetString("ServicePhilosophy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServicePrincipalNames.
        /// </summary>
        public static string ServicePrincipalNames {
            get {
                return ResourceManager.GetString("ServicePrincipalNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Services.
        /// </summary>
        public static string Services {
            get {
                return ResourceManager.GetString("Services", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServiceSpecificExitCode.
        /// </summary>
        public static string ServiceSpecificExitCode {
            get {
                return ResourceManager.GetString("ServiceSpecificExitCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServiceType.
        /// </summary>
        public static string ServiceType {
            get {
                return ResourceManager.GetString("ServiceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServiceWindowsCount.
        /// </summary>
        public static string ServiceWindowsCount {
            get {
                return ResourceManager.GetString("ServiceWindowsCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SessionId.
        /// </summary>
        public static string SessionId {
            get {
                return ResourceManager.GetString("SessionId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SetAudioVolume.
        /// </summary>
        public static string SetAudioVolume {
            get {
                return ResourceManager.GetString("SetAudioVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SetLapsPasswordExpiration.
        /// </summary>
        public static string SetLapsPasswordExpiration {
            get {
                return ResourceManager.GetString("SetLapsPasswordExpiration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SetMaximumOverlaySize.
        /// </summary>
        public static string SetMaximumOverlaySize {
            get {
                return ResourceManager.GetString("SetMaximumOverlaySize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SetOverlayCriticalThreshold.
        /// </summary>
        public static string SetOverlayCriticalThreshold {
            get {
                return ResourceManager.GetString("SetOverlayCriticalThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SetOverlayType.
        /// </summary>
        public static string SetOverlayType {
            get {
                return ResourceManager.GetString("SetOverlayType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SetOverlayWarningThreshold.
        /// </summary>
        public static string SetOverlayWarningThreshold {
            get {
                return ResourceManager.GetString("SetOverlayWarningThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SetOwner.
        /// </summary>
        public static string SetOwner {
            get {
                return ResourceManager.GetString("SetOwner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SetOwnerOnFile.
        /// </summary>
        public static string SetOwnerOnFile {
            get {
                return ResourceManager.GetString("SetOwnerOnFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SetOwnerOnFolder.
        /// </summary>
        public static string SetOwnerOnFolder {
            get {
                return ResourceManager.GetString("SetOwnerOnFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SetRolePermissions.
        /// </summary>
        public static string SetRolePermissions {
            get {
                return ResourceManager.GetString("SetRolePermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SettingName.
        /// </summary>
        public static string SettingName {
            get {
                return ResourceManager.GetString("SettingName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SettingScope.
        /// </summary>
        public static string SettingScope {
            get {
                return ResourceManager.GetString("SettingScope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SettingsID.
        /// </summary>
        public static string SettingsID {
            get {
                return ResourceManager.GetString("SettingsID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SettingValue.
        /// </summary>
        public static string SettingValue {
            get {
                return ResourceManager.GetString("SettingValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SetValue.
        /// </summary>
        public static string SetValue {
            get {
                return ResourceManager.GetString("SetValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SetVolumeIDField.
        /// </summary>
        public static string SetVolumeIDField {
            get {
                return ResourceManager.GetString("SetVolumeIDField", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SetVolumeIDResult.
        /// </summary>
        public static string SetVolumeIDResult {
            get {
                return ResourceManager.GetString("SetVolumeIDResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Severity.
        /// </summary>
        public static string Severity {
            get {
                return ResourceManager.GetString("Severity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SeverityName.
        /// </summary>
        public static string SeverityName {
            get {
                return ResourceManager.GetString("SeverityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shared.
        /// </summary>
        public static string Shared {
            get {
                return ResourceManager.GetString("Shared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ShareDate.
        /// </summary>
        public static string ShareDate {
            get {
                return ResourceManager.GetString("ShareDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ShareName.
        /// </summary>
        public static string ShareName {
            get {
                return ResourceManager.GetString("ShareName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ShareType.
        /// </summary>
        public static string ShareType {
            get {
                return ResourceManager.GetString("ShareType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ShowResults.
        /// </summary>
        public static string ShowResults {
            get {
                return ResourceManager.GetString("ShowResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ShutdownComputer.
        /// </summary>
        public static string ShutdownComputer {
            get {
                return ResourceManager.GetString("ShutdownComputer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ShutdownComputerWithPrompt.
        /// </summary>
        public static string ShutdownComputerWithPrompt {
            get {
                return ResourceManager.GetString("ShutdownComputerWithPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ShutdownSystem.
        /// </summary>
        public static string ShutdownSystem {
            get {
                return ResourceManager.GetString("ShutdownSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sid.
        /// </summary>
        public static string Sid {
            get {
                return ResourceManager.GetString("Sid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SignedClientId.
        /// </summary>
        public static string SignedClientId {
            get {
                return ResourceManager.GetString("SignedClientId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SignedDeviceId.
        /// </summary>
        public static string SignedDeviceId {
            get {
                return ResourceManager.GetString("SignedDeviceId", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SingleGridResults.
        /// </summary>
        public static string SingleGridResults {
            get {
                return ResourceManager.GetString("SingleGridResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Site.
        /// </summary>
        public static string Site {
            get {
                return ResourceManager.GetString("Site", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SiteAssignment.
        /// </summary>
        public static string SiteAssignment {
            get {
                return ResourceManager.GetString("SiteAssignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SiteCode.
        /// </summary>
        public static string SiteCode {
            get {
                return ResourceManager.GetString("SiteCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SiteName.
        /// </summary>
        public static string SiteName {
            get {
                return ResourceManager.GetString("SiteName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SiteObject.
        /// </summary>
        public static string SiteObject {
            get {
                return ResourceManager.GetString("SiteObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SiteSystem.
        /// </summary>
        public static string SiteSystem {
            get {
                return ResourceManager.GetString("SiteSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SiteSystemCount.
        /// </summary>
        public static string SiteSystemCount {
            get {
                return ResourceManager.GetString("SiteSystemCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SiteSystemRole.
        /// </summary>
        public static string SiteSystemRole {
            get {
                return ResourceManager.GetString("SiteSystemRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SiteSystems.
        /// </summary>
        public static string SiteSystems {
            get {
                return ResourceManager.GetString("SiteSystems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Size.
        /// </summary>
        public static string Size {
            get {
                return ResourceManager.GetString("Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SizeStoredInPagingFiles.
        /// </summary>
        public static string SizeStoredInPagingFiles {
            get {
                return ResourceManager.GetString("SizeStoredInPagingFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SKey.
        /// </summary>
        public static string SKey {
            get {
                return ResourceManager.GetString("SKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SkipIfUserLoggedIn.
        /// </summary>
        public static string SkipIfUserLoggedIn {
            get {
                return ResourceManager.GetString("SkipIfUserLoggedIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SkippedObjectNumber.
        /// </summary>
        public static string SkippedObjectNumber {
            get {
                return ResourceManager.GetString("SkippedObjectNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SkipUntil.
        /// </summary>
        public static string SkipUntil {
            get {
                return ResourceManager.GetString("SkipUntil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sku.
        /// </summary>
        public static string Sku {
            get {
                return ResourceManager.GetString("Sku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SkuNumber.
        /// </summary>
        public static string SkuNumber {
            get {
                return ResourceManager.GetString("SkuNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SlotLayout.
        /// </summary>
        public static string SlotLayout {
            get {
                return ResourceManager.GetString("SlotLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmartcardLogonRequired.
        /// </summary>
        public static string SmartcardLogonRequired {
            get {
                return ResourceManager.GetString("SmartcardLogonRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMBiosAssetTag.
        /// </summary>
        public static string SMBiosAssetTag {
            get {
                return ResourceManager.GetString("SMBiosAssetTag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMBIOSBIOSVersion.
        /// </summary>
        public static string SMBIOSBIOSVersion {
            get {
                return ResourceManager.GetString("SMBIOSBIOSVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMBIOSGUID.
        /// </summary>
        public static string SMBIOSGUID {
            get {
                return ResourceManager.GetString("SMBIOSGUID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmBiosGuids.
        /// </summary>
        public static string SmBiosGuids {
            get {
                return ResourceManager.GetString("SmBiosGuids", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMBIOSMajorVersion.
        /// </summary>
        public static string SMBIOSMajorVersion {
            get {
                return ResourceManager.GetString("SMBIOSMajorVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMBIOSMinorVersion.
        /// </summary>
        public static string SMBIOSMinorVersion {
            get {
                return ResourceManager.GetString("SMBIOSMinorVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMBIOSPresent.
        /// </summary>
        public static string SMBIOSPresent {
            get {
                return ResourceManager.GetString("SMBIOSPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMSAssignedSites.
        /// </summary>
        public static string SMSAssignedSites {
            get {
                return ResourceManager.GetString("SMSAssignedSites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmsComponentServer.
        /// </summary>
        public static string SmsComponentServer {
            get {
                return ResourceManager.GetString("SmsComponentServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmsDistributionPoint.
        /// </summary>
        public static string SmsDistributionPoint {
            get {
                return ResourceManager.GetString("SmsDistributionPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmsDmEnrollmentService.
        /// </summary>
        public static string SmsDmEnrollmentService {
            get {
                return ResourceManager.GetString("SmsDmEnrollmentService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmsDmpConnector.
        /// </summary>
        public static string SmsDmpConnector {
            get {
                return ResourceManager.GetString("SmsDmpConnector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmsEndpointProtectionPoint.
        /// </summary>
        public static string SmsEndpointProtectionPoint {
            get {
                return ResourceManager.GetString("SmsEndpointProtectionPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmsEnrollmentServer.
        /// </summary>
        public static string SmsEnrollmentServer {
            get {
                return ResourceManager.GetString("SmsEnrollmentServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmsEnrollmentWebSite.
        /// </summary>
        public static string SmsEnrollmentWebSite {
            get {
                return ResourceManager.GetString("SmsEnrollmentWebSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmsFallbackStatusPoint.
        /// </summary>
        public static string SmsFallbackStatusPoint {
            get {
                return ResourceManager.GetString("SmsFallbackStatusPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMSID.
        /// </summary>
        public static string SMSID {
            get {
                return ResourceManager.GetString("SMSID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMSInstalledSites.
        /// </summary>
        public static string SMSInstalledSites {
            get {
                return ResourceManager.GetString("SMSInstalledSites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmsManagementPoint.
        /// </summary>
        public static string SmsManagementPoint {
            get {
                return ResourceManager.GetString("SmsManagementPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmsProvider.
        /// </summary>
        public static string SmsProvider {
            get {
                return ResourceManager.GetString("SmsProvider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMSResidentSites.
        /// </summary>
        public static string SMSResidentSites {
            get {
                return ResourceManager.GetString("SMSResidentSites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmsSiteServer.
        /// </summary>
        public static string SmsSiteServer {
            get {
                return ResourceManager.GetString("SmsSiteServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmsSoftwareUpdatePoint.
        /// </summary>
        public static string SmsSoftwareUpdatePoint {
            get {
                return ResourceManager.GetString("SmsSoftwareUpdatePoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmsSqlServer.
        /// </summary>
        public static string SmsSqlServer {
            get {
                return ResourceManager.GetString("SmsSqlServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmsSrsReportingPoint.
        /// </summary>
        public static string SmsSrsReportingPoint {
            get {
                return ResourceManager.GetString("SmsSrsReportingPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmsStateMigrationPoint.
        /// </summary>
        public static string SmsStateMigrationPoint {
            get {
                return ResourceManager.GetString("SmsStateMigrationPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMSUniqueIdentifier.
        /// </summary>
        public static string SMSUniqueIdentifier {
            get {
                return ResourceManager.GetString("SMSUniqueIdentifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMSUUIDChangeDate.
        /// </summary>
        public static string SMSUUIDChangeDate {
            get {
                return ResourceManager.GetString("SMSUUIDChangeDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SmtpServer.
        /// </summary>
        public static string SmtpServer {
            get {
                return ResourceManager.GetString("SmtpServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SNMPCommunityName.
        /// </summary>
        public static string SNMPCommunityName {
            get {
                return ResourceManager.GetString("SNMPCommunityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SoftwareCIVersion.
        /// </summary>
        public static string SoftwareCIVersion {
            get {
                return ResourceManager.GetString("SoftwareCIVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SoftwareCount.
        /// </summary>
        public static string SoftwareCount {
            get {
                return ResourceManager.GetString("SoftwareCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SoftwareElementID.
        /// </summary>
        public static string SoftwareElementID {
            get {
                return ResourceManager.GetString("SoftwareElementID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SoftwareElementState.
        /// </summary>
        public static string SoftwareElementState {
            get {
                return ResourceManager.GetString("SoftwareElementState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SoftwareInventoryCycle.
        /// </summary>
        public static string SoftwareInventoryCycle {
            get {
                return ResourceManager.GetString("SoftwareInventoryCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SoftwareKey.
        /// </summary>
        public static string SoftwareKey {
            get {
                return ResourceManager.GetString("SoftwareKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SoftwareLibrary.
        /// </summary>
        public static string SoftwareLibrary {
            get {
                return ResourceManager.GetString("SoftwareLibrary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SoftwareMeteringUsageReportCycle.
        /// </summary>
        public static string SoftwareMeteringUsageReportCycle {
            get {
                return ResourceManager.GetString("SoftwareMeteringUsageReportCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SoftwareName.
        /// </summary>
        public static string SoftwareName {
            get {
                return ResourceManager.GetString("SoftwareName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SoftwareUpdate.
        /// </summary>
        public static string SoftwareUpdate {
            get {
                return ResourceManager.GetString("SoftwareUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SoftwareUpdateGroup.
        /// </summary>
        public static string SoftwareUpdateGroup {
            get {
                return ResourceManager.GetString("SoftwareUpdateGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SoftwareUpdateGroupId.
        /// </summary>
        public static string SoftwareUpdateGroupId {
            get {
                return ResourceManager.GetString("SoftwareUpdateGroupId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SoftwareUpdateIDs.
        /// </summary>
        public static string SoftwareUpdateIDs {
            get {
                return ResourceManager.GetString("SoftwareUpdateIDs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SoftwareUpdates.
        /// </summary>
        public static string SoftwareUpdates {
            get {
                return ResourceManager.GetString("SoftwareUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SoftwareUpdatesDeploymentEvaluationCycle.
        /// </summary>
        public static string SoftwareUpdatesDeploymentEvaluationCycle {
            get {
                return ResourceManager.GetString("SoftwareUpdatesDeploymentEvaluationCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SoftwareUpdatesScanCycle.
        /// </summary>
        public static string SoftwareUpdatesScanCycle {
            get {
                return ResourceManager.GetString("SoftwareUpdatesScanCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SoftwareVersion.
        /// </summary>
        public static string SoftwareVersion {
            get {
                return ResourceManager.GetString("SoftwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SourceCIVersion.
        /// </summary>
        public static string SourceCIVersion {
            get {
                return ResourceManager.GetString("SourceCIVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SourceClientResourceID.
        /// </summary>
        public static string SourceClientResourceID {
            get {
                return ResourceManager.GetString("SourceClientResourceID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SourceCollectionIDs.
        /// </summary>
        public static string SourceCollectionIDs {
            get {
                return ResourceManager.GetString("SourceCollectionIDs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SourceDate.
        /// </summary>
        public static string SourceDate {
            get {
                return ResourceManager.GetString("SourceDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SourceLastLogonUserDomain.
        /// </summary>
        public static string SourceLastLogonUserDomain {
            get {
                return ResourceManager.GetString("SourceLastLogonUserDomain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SourceLastLogonUserName.
        /// </summary>
        public static string SourceLastLogonUserName {
            get {
                return ResourceManager.GetString("SourceLastLogonUserName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SourceMACAddress.
        /// </summary>
        public static string SourceMACAddress {
            get {
                return ResourceManager.GetString("SourceMACAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SourceMACAddresses.
        /// </summary>
        public static string SourceMACAddresses {
            get {
                return ResourceManager.GetString("SourceMACAddresses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SourceModelName.
        /// </summary>
        public static string SourceModelName {
            get {
                return ResourceManager.GetString("SourceModelName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SourceName.
        /// </summary>
        public static string SourceName {
            get {
                return ResourceManager.GetString("SourceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SourceObjectIDs.
        /// </summary>
        public static string SourceObjectIDs {
            get {
                return ResourceManager.GetString("SourceObjectIDs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SourceSite.
        /// </summary>
        public static string SourceSite {
            get {
                return ResourceManager.GetString("SourceSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SourceSiteCode.
        /// </summary>
        public static string SourceSiteCode {
            get {
                return ResourceManager.GetString("SourceSiteCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SourceSiteID.
        /// </summary>
        public static string SourceSiteID {
            get {
                return ResourceManager.GetString("SourceSiteID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SourceSize.
        /// </summary>
        public static string SourceSize {
            get {
                return ResourceManager.GetString("SourceSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SourceVersion.
        /// </summary>
        public static string SourceVersion {
            get {
                return ResourceManager.GetString("SourceVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SpecialRequirements.
        /// </summary>
        public static string SpecialRequirements {
            get {
                return ResourceManager.GetString("SpecialRequirements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SpecVersion.
        /// </summary>
        public static string SpecVersion {
            get {
                return ResourceManager.GetString("SpecVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SqlAccountDomain.
        /// </summary>
        public static string SqlAccountDomain {
            get {
                return ResourceManager.GetString("SqlAccountDomain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SqlAccountPassword.
        /// </summary>
        public static string SqlAccountPassword {
            get {
                return ResourceManager.GetString("SqlAccountPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SqlAccountUsername.
        /// </summary>
        public static string SqlAccountUsername {
            get {
                return ResourceManager.GetString("SqlAccountUsername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SqlServer.
        /// </summary>
        public static string SqlServer {
            get {
                return ResourceManager.GetString("SqlServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SslEnabled.
        /// </summary>
        public static string SslEnabled {
            get {
                return ResourceManager.GetString("SslEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SslState.
        /// </summary>
        public static string SslState {
            get {
                return ResourceManager.GetString("SslState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StackTrace.
        /// </summary>
        public static string StackTrace {
            get {
                return ResourceManager.GetString("StackTrace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        public static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StartCMSiteBackup.
        /// </summary>
        public static string StartCMSiteBackup {
            get {
                return ResourceManager.GetString("StartCMSiteBackup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StartDate.
        /// </summary>
        public static string StartDate {
            get {
                return ResourceManager.GetString("StartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StartDay.
        /// </summary>
        public static string StartDay {
            get {
                return ResourceManager.GetString("StartDay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Started.
        /// </summary>
        public static string Started {
            get {
                return ResourceManager.GetString("Started", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StartMode.
        /// </summary>
        public static string StartMode {
            get {
                return ResourceManager.GetString("StartMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StartName.
        /// </summary>
        public static string StartName {
            get {
                return ResourceManager.GetString("StartName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StartNode.
        /// </summary>
        public static string StartNode {
            get {
                return ResourceManager.GetString("StartNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StartService.
        /// </summary>
        public static string StartService {
            get {
                return ResourceManager.GetString("StartService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StartTaskSequence.
        /// </summary>
        public static string StartTaskSequence {
            get {
                return ResourceManager.GetString("StartTaskSequence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StartTime.
        /// </summary>
        public static string StartTime {
            get {
                return ResourceManager.GetString("StartTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State.
        /// </summary>
        public static string State {
            get {
                return ResourceManager.GetString("State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StateMessageCacheCleanup.
        /// </summary>
        public static string StateMessageCacheCleanup {
            get {
                return ResourceManager.GetString("StateMessageCacheCleanup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StatusCode.
        /// </summary>
        public static string StatusCode {
            get {
                return ResourceManager.GetString("StatusCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StatusMessageQuery.
        /// </summary>
        public static string StatusMessageQuery {
            get {
                return ResourceManager.GetString("StatusMessageQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StatusMessages.
        /// </summary>
        public static string StatusMessages {
            get {
                return ResourceManager.GetString("StatusMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StatusMsgID.
        /// </summary>
        public static string StatusMsgID {
            get {
                return ResourceManager.GetString("StatusMsgID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StatusTime.
        /// </summary>
        public static string StatusTime {
            get {
                return ResourceManager.GetString("StatusTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STOP.
        /// </summary>
        public static string STOP {
            get {
                return ResourceManager.GetString("STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StopClientActivities.
        /// </summary>
        public static string StopClientActivities {
            get {
                return ResourceManager.GetString("StopClientActivities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StopService.
        /// </summary>
        public static string StopService {
            get {
                return ResourceManager.GetString("StopService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StoreCreationDate.
        /// </summary>
        public static string StoreCreationDate {
            get {
                return ResourceManager.GetString("StoreCreationDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StoreDeletionDate.
        /// </summary>
        public static string StoreDeletionDate {
            get {
                return ResourceManager.GetString("StoreDeletionDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StoredPkgPath.
        /// </summary>
        public static string StoredPkgPath {
            get {
                return ResourceManager.GetString("StoredPkgPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StoredPkgVersion.
        /// </summary>
        public static string StoredPkgVersion {
            get {
                return ResourceManager.GetString("StoredPkgVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StorePath.
        /// </summary>
        public static string StorePath {
            get {
                return ResourceManager.GetString("StorePath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StoreReleaseDate.
        /// </summary>
        public static string StoreReleaseDate {
            get {
                return ResourceManager.GetString("StoreReleaseDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to String.
        /// </summary>
        public static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StringList.
        /// </summary>
        public static string StringList {
            get {
                return ResourceManager.GetString("StringList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StructuralObjectClass.
        /// </summary>
        public static string StructuralObjectClass {
            get {
                return ResourceManager.GetString("StructuralObjectClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SubKey.
        /// </summary>
        public static string SubKey {
            get {
                return ResourceManager.GetString("SubKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subnet.
        /// </summary>
        public static string Subnet {
            get {
                return ResourceManager.GetString("Subnet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SubnetMask.
        /// </summary>
        public static string SubnetMask {
            get {
                return ResourceManager.GetString("SubnetMask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SubOU.
        /// </summary>
        public static string SubOU {
            get {
                return ResourceManager.GetString("SubOU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SubText.
        /// </summary>
        public static string SubText {
            get {
                return ResourceManager.GetString("SubText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Success.
        /// </summary>
        public static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SummarizationTime.
        /// </summary>
        public static string SummarizationTime {
            get {
                return ResourceManager.GetString("SummarizationTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SummaryType.
        /// </summary>
        public static string SummaryType {
            get {
                return ResourceManager.GetString("SummaryType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sunday.
        /// </summary>
        public static string Sunday {
            get {
                return ResourceManager.GetString("Sunday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SupersededApplications.
        /// </summary>
        public static string SupersededApplications {
            get {
                return ResourceManager.GetString("SupersededApplications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SupportContactDescription.
        /// </summary>
        public static string SupportContactDescription {
            get {
                return ResourceManager.GetString("SupportContactDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SupportedOperatingSystems.
        /// </summary>
        public static string SupportedOperatingSystems {
            get {
                return ResourceManager.GetString("SupportedOperatingSystems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SupportUnknownMachines.
        /// </summary>
        public static string SupportUnknownMachines {
            get {
                return ResourceManager.GetString("SupportUnknownMachines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SuppressAutoProvision.
        /// </summary>
        public static string SuppressAutoProvision {
            get {
                return ResourceManager.GetString("SuppressAutoProvision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Surname.
        /// </summary>
        public static string Surname {
            get {
                return ResourceManager.GetString("Surname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SuspendBitLockerVolume.
        /// </summary>
        public static string SuspendBitLockerVolume {
            get {
                return ResourceManager.GetString("SuspendBitLockerVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SuspendCount.
        /// </summary>
        public static string SuspendCount {
            get {
                return ResourceManager.GetString("SuspendCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Suspended.
        /// </summary>
        public static string Suspended {
            get {
                return ResourceManager.GetString("Suspended", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SuspendResult.
        /// </summary>
        public static string SuspendResult {
            get {
                return ResourceManager.GetString("SuspendResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SyncNowStatus.
        /// </summary>
        public static string SyncNowStatus {
            get {
                return ResourceManager.GetString("SyncNowStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System.
        /// </summary>
        public static string System {
            get {
                return ResourceManager.GetString("System", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SystemContainerName.
        /// </summary>
        public static string SystemContainerName {
            get {
                return ResourceManager.GetString("SystemContainerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SystemCreationClassName.
        /// </summary>
        public static string SystemCreationClassName {
            get {
                return ResourceManager.GetString("SystemCreationClassName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SystemDevice.
        /// </summary>
        public static string SystemDevice {
            get {
                return ResourceManager.GetString("SystemDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SystemDirectory.
        /// </summary>
        public static string SystemDirectory {
            get {
                return ResourceManager.GetString("SystemDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SystemGroupName.
        /// </summary>
        public static string SystemGroupName {
            get {
                return ResourceManager.GetString("SystemGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SystemInformation.
        /// </summary>
        public static string SystemInformation {
            get {
                return ResourceManager.GetString("SystemInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SystemInformationCollection.
        /// </summary>
        public static string SystemInformationCollection {
            get {
                return ResourceManager.GetString("SystemInformationCollection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SystemName.
        /// </summary>
        public static string SystemName {
            get {
                return ResourceManager.GetString("SystemName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SystemOUName.
        /// </summary>
        public static string SystemOUName {
            get {
                return ResourceManager.GetString("SystemOUName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SystemRoles.
        /// </summary>
        public static string SystemRoles {
            get {
                return ResourceManager.GetString("SystemRoles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SystemStartupDelay.
        /// </summary>
        public static string SystemStartupDelay {
            get {
                return ResourceManager.GetString("SystemStartupDelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SystemStartupOptions.
        /// </summary>
        public static string SystemStartupOptions {
            get {
                return ResourceManager.GetString("SystemStartupOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SystemStartupSetting.
        /// </summary>
        public static string SystemStartupSetting {
            get {
                return ResourceManager.GetString("SystemStartupSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SystemType.
        /// </summary>
        public static string SystemType {
            get {
                return ResourceManager.GetString("SystemType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TabbedResults.
        /// </summary>
        public static string TabbedResults {
            get {
                return ResourceManager.GetString("TabbedResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag.
        /// </summary>
        public static string Tag {
            get {
                return ResourceManager.GetString("Tag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag1ID.
        /// </summary>
        public static string Tag1ID {
            get {
                return ResourceManager.GetString("Tag1ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag1Name.
        /// </summary>
        public static string Tag1Name {
            get {
                return ResourceManager.GetString("Tag1Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag2ID.
        /// </summary>
        public static string Tag2ID {
            get {
                return ResourceManager.GetString("Tag2ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag2Name.
        /// </summary>
        public static string Tag2Name {
            get {
                return ResourceManager.GetString("Tag2Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag3ID.
        /// </summary>
        public static string Tag3ID {
            get {
                return ResourceManager.GetString("Tag3ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tag3Name.
        /// </summary>
        public static string Tag3Name {
            get {
                return ResourceManager.GetString("Tag3Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TagId.
        /// </summary>
        public static string TagId {
            get {
                return ResourceManager.GetString("TagId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TakeOwnership.
        /// </summary>
        public static string TakeOwnership {
            get {
                return ResourceManager.GetString("TakeOwnership", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TallyInterval.
        /// </summary>
        public static string TallyInterval {
            get {
                return ResourceManager.GetString("TallyInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target.
        /// </summary>
        public static string Target {
            get {
                return ResourceManager.GetString("Target", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TargetClassName.
        /// </summary>
        public static string TargetClassName {
            get {
                return ResourceManager.GetString("TargetClassName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TargetCollectionName.
        /// </summary>
        public static string TargetCollectionName {
            get {
                return ResourceManager.GetString("TargetCollectionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TargetCompliance.
        /// </summary>
        public static string TargetCompliance {
            get {
                return ResourceManager.GetString("TargetCompliance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Targeted.
        /// </summary>
        public static string Targeted {
            get {
                return ResourceManager.GetString("Targeted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TargetOperatingSystem.
        /// </summary>
        public static string TargetOperatingSystem {
            get {
                return ResourceManager.GetString("TargetOperatingSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TaskID.
        /// </summary>
        public static string TaskID {
            get {
                return ResourceManager.GetString("TaskID", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
