namespace Obvilix.Core.Plugins.Base.GlobalResources {
    using System;
    
    
    public partial class GlobalResources {
        
        /// <summary>
        ///   Looks up a localized string similar to DeploymentID.
        /// </summary>
        public static string DeploymentID {
            get {
                return ResourceManager.GetString("DeploymentID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeploymentIntent.
        /// </summary>
        public static string DeploymentIntent {
            get {
                return ResourceManager.GetString("DeploymentIntent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeploymentPackage.
        /// </summary>
        public static string DeploymentPackage {
            get {
                return ResourceManager.GetString("DeploymentPackage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deployments.
        /// </summary>
        public static string Deployments {
            get {
                return ResourceManager.GetString("Deployments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeploymentTemplate.
        /// </summary>
        public static string DeploymentTemplate {
            get {
                return ResourceManager.GetString("DeploymentTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeploymentTime.
        /// </summary>
        public static string DeploymentTime {
            get {
                return ResourceManager.GetString("DeploymentTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeploymentType.
        /// </summary>
        public static string DeploymentType {
            get {
                return ResourceManager.GetString("DeploymentType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeploymentTypeExperience.
        /// </summary>
        public static string DeploymentTypeExperience {
            get {
                return ResourceManager.GetString("DeploymentTypeExperience", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeploymentTypeId.
        /// </summary>
        public static string DeploymentTypeId {
            get {
                return ResourceManager.GetString("DeploymentTypeId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeploymentTypeInstances.
        /// </summary>
        public static string DeploymentTypeInstances {
            get {
                return ResourceManager.GetString("DeploymentTypeInstances", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DesiredConfigType.
        /// </summary>
        public static string DesiredConfigType {
            get {
                return ResourceManager.GetString("DesiredConfigType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DesktopInteract.
        /// </summary>
        public static string DesktopInteract {
            get {
                return ResourceManager.GetString("DesktopInteract", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DestinationSiteCode.
        /// </summary>
        public static string DestinationSiteCode {
            get {
                return ResourceManager.GetString("DestinationSiteCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DestinationSiteFQDN.
        /// </summary>
        public static string DestinationSiteFQDN {
            get {
                return ResourceManager.GetString("DestinationSiteFQDN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DetailedData.
        /// </summary>
        public static string DetailedData {
            get {
                return ResourceManager.GetString("DetailedData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device.
        /// </summary>
        public static string Device {
            get {
                return ResourceManager.GetString("Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeviceAccessState.
        /// </summary>
        public static string DeviceAccessState {
            get {
                return ResourceManager.GetString("DeviceAccessState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeviceCategory.
        /// </summary>
        public static string DeviceCategory {
            get {
                return ResourceManager.GetString("DeviceCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeviceClass.
        /// </summary>
        public static string DeviceClass {
            get {
                return ResourceManager.GetString("DeviceClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeviceID.
        /// </summary>
        public static string DeviceID {
            get {
                return ResourceManager.GetString("DeviceID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeviceName.
        /// </summary>
        public static string DeviceName {
            get {
                return ResourceManager.GetString("DeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeviceOS.
        /// </summary>
        public static string DeviceOS {
            get {
                return ResourceManager.GetString("DeviceOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeviceOSBuild.
        /// </summary>
        public static string DeviceOSBuild {
            get {
                return ResourceManager.GetString("DeviceOSBuild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeviceOwner.
        /// </summary>
        public static string DeviceOwner {
            get {
                return ResourceManager.GetString("DeviceOwner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeviceResourceId.
        /// </summary>
        public static string DeviceResourceId {
            get {
                return ResourceManager.GetString("DeviceResourceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeviceSetting.
        /// </summary>
        public static string DeviceSetting {
            get {
                return ResourceManager.GetString("DeviceSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeviceThreatLevel.
        /// </summary>
        public static string DeviceThreatLevel {
            get {
                return ResourceManager.GetString("DeviceThreatLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeviceType.
        /// </summary>
        public static string DeviceType {
            get {
                return ResourceManager.GetString("DeviceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeviceWithResourceId.
        /// </summary>
        public static string DeviceWithResourceId {
            get {
                return ResourceManager.GetString("DeviceWithResourceId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direction.
        /// </summary>
        public static string Direction {
            get {
                return ResourceManager.GetString("Direction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisableAccount.
        /// </summary>
        public static string DisableAccount {
            get {
                return ResourceManager.GetString("DisableAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisableAdvertisements.
        /// </summary>
        public static string DisableAdvertisements {
            get {
                return ResourceManager.GetString("DisableAdvertisements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisableBindByDriveLetter.
        /// </summary>
        public static string DisableBindByDriveLetter {
            get {
                return ResourceManager.GetString("DisableBindByDriveLetter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled.
        /// </summary>
        public static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisabledInterfaceAliases.
        /// </summary>
        public static string DisabledInterfaceAliases {
            get {
                return ResourceManager.GetString("DisabledInterfaceAliases", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisableKeyboardKeys.
        /// </summary>
        public static string DisableKeyboardKeys {
            get {
                return ResourceManager.GetString("DisableKeyboardKeys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisablePasswordNeverExpires.
        /// </summary>
        public static string DisablePasswordNeverExpires {
            get {
                return ResourceManager.GetString("DisablePasswordNeverExpires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisableServicing.
        /// </summary>
        public static string DisableServicing {
            get {
                return ResourceManager.GetString("DisableServicing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisableUnifiedWriteFilter.
        /// </summary>
        public static string DisableUnifiedWriteFilter {
            get {
                return ResourceManager.GetString("DisableUnifiedWriteFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DiscoveredADSites.
        /// </summary>
        public static string DiscoveredADSites {
            get {
                return ResourceManager.GetString("DiscoveredADSites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DiscoveredDomains.
        /// </summary>
        public static string DiscoveredDomains {
            get {
                return ResourceManager.GetString("DiscoveredDomains", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DiscoveredIPSubnets.
        /// </summary>
        public static string DiscoveredIPSubnets {
            get {
                return ResourceManager.GetString("DiscoveredIPSubnets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DiscoveredTrusts.
        /// </summary>
        public static string DiscoveredTrusts {
            get {
                return ResourceManager.GetString("DiscoveredTrusts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DiscoveryDataCollectionCycle.
        /// </summary>
        public static string DiscoveryDataCollectionCycle {
            get {
                return ResourceManager.GetString("DiscoveryDataCollectionCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DiscoveryStatus.
        /// </summary>
        public static string DiscoveryStatus {
            get {
                return ResourceManager.GetString("DiscoveryStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DiskSize.
        /// </summary>
        public static string DiskSize {
            get {
                return ResourceManager.GetString("DiskSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DiskSpaceRequired.
        /// </summary>
        public static string DiskSpaceRequired {
            get {
                return ResourceManager.GetString("DiskSpaceRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisplayBugfixUpdatePromptsToUsers.
        /// </summary>
        public static string DisplayBugfixUpdatePromptsToUsers {
            get {
                return ResourceManager.GetString("DisplayBugfixUpdatePromptsToUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisplayGroup.
        /// </summary>
        public static string DisplayGroup {
            get {
                return ResourceManager.GetString("DisplayGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisplayLicensePromptsToUsers.
        /// </summary>
        public static string DisplayLicensePromptsToUsers {
            get {
                return ResourceManager.GetString("DisplayLicensePromptsToUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisplayName.
        /// </summary>
        public static string DisplayName {
            get {
                return ResourceManager.GetString("DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisplayType.
        /// </summary>
        public static string DisplayType {
            get {
                return ResourceManager.GetString("DisplayType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisplayUpdatePromptsToUsers.
        /// </summary>
        public static string DisplayUpdatePromptsToUsers {
            get {
                return ResourceManager.GetString("DisplayUpdatePromptsToUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DisplayVersion.
        /// </summary>
        public static string DisplayVersion {
            get {
                return ResourceManager.GetString("DisplayVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DistinguishedName.
        /// </summary>
        public static string DistinguishedName {
            get {
                return ResourceManager.GetString("DistinguishedName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distributed.
        /// </summary>
        public static string Distributed {
            get {
                return ResourceManager.GetString("Distributed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DistributionGroupID.
        /// </summary>
        public static string DistributionGroupID {
            get {
                return ResourceManager.GetString("DistributionGroupID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DistributionGroupName.
        /// </summary>
        public static string DistributionGroupName {
            get {
                return ResourceManager.GetString("DistributionGroupName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DistributionPoint.
        /// </summary>
        public static string DistributionPoint {
            get {
                return ResourceManager.GetString("DistributionPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DistributionPointCompliance.
        /// </summary>
        public static string DistributionPointCompliance {
            get {
                return ResourceManager.GetString("DistributionPointCompliance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DistributionPointGroup.
        /// </summary>
        public static string DistributionPointGroup {
            get {
                return ResourceManager.GetString("DistributionPointGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DistributionPointName.
        /// </summary>
        public static string DistributionPointName {
            get {
                return ResourceManager.GetString("DistributionPointName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DNSHostName.
        /// </summary>
        public static string DNSHostName {
            get {
                return ResourceManager.GetString("DNSHostName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DnsReverseLookup.
        /// </summary>
        public static string DnsReverseLookup {
            get {
                return ResourceManager.GetString("DnsReverseLookup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DnsSafeHost.
        /// </summary>
        public static string DnsSafeHost {
            get {
                return ResourceManager.GetString("DnsSafeHost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DNSSuffix.
        /// </summary>
        public static string DNSSuffix {
            get {
                return ResourceManager.GetString("DNSSuffix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DocumentationURL.
        /// </summary>
        public static string DocumentationURL {
            get {
                return ResourceManager.GetString("DocumentationURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domain.
        /// </summary>
        public static string Domain {
            get {
                return ResourceManager.GetString("Domain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DomainRole.
        /// </summary>
        public static string DomainRole {
            get {
                return ResourceManager.GetString("DomainRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DoNothing.
        /// </summary>
        public static string DoNothing {
            get {
                return ResourceManager.GetString("DoNothing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DownloadAndInstallUpdates.
        /// </summary>
        public static string DownloadAndInstallUpdates {
            get {
                return ResourceManager.GetString("DownloadAndInstallUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DownSince.
        /// </summary>
        public static string DownSince {
            get {
                return ResourceManager.GetString("DownSince", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DPFlags.
        /// </summary>
        public static string DPFlags {
            get {
                return ResourceManager.GetString("DPFlags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DPName.
        /// </summary>
        public static string DPName {
            get {
                return ResourceManager.GetString("DPName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drive.
        /// </summary>
        public static string Drive {
            get {
                return ResourceManager.GetString("Drive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DriveLetter.
        /// </summary>
        public static string DriveLetter {
            get {
                return ResourceManager.GetString("DriveLetter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DriverBootCritical.
        /// </summary>
        public static string DriverBootCritical {
            get {
                return ResourceManager.GetString("DriverBootCritical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DriverClass.
        /// </summary>
        public static string DriverClass {
            get {
                return ResourceManager.GetString("DriverClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DriverDate.
        /// </summary>
        public static string DriverDate {
            get {
                return ResourceManager.GetString("DriverDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DriverINFFile.
        /// </summary>
        public static string DriverINFFile {
            get {
                return ResourceManager.GetString("DriverINFFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DriverManufacturer.
        /// </summary>
        public static string DriverManufacturer {
            get {
                return ResourceManager.GetString("DriverManufacturer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DriverModel.
        /// </summary>
        public static string DriverModel {
            get {
                return ResourceManager.GetString("DriverModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DriverOSVersion.
        /// </summary>
        public static string DriverOSVersion {
            get {
                return ResourceManager.GetString("DriverOSVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DriverPackage.
        /// </summary>
        public static string DriverPackage {
            get {
                return ResourceManager.GetString("DriverPackage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DriverPkgVersion.
        /// </summary>
        public static string DriverPkgVersion {
            get {
                return ResourceManager.GetString("DriverPkgVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DriverProvider.
        /// </summary>
        public static string DriverProvider {
            get {
                return ResourceManager.GetString("DriverProvider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DriverSigned.
        /// </summary>
        public static string DriverSigned {
            get {
                return ResourceManager.GetString("DriverSigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DriverSigner.
        /// </summary>
        public static string DriverSigner {
            get {
                return ResourceManager.GetString("DriverSigner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DriverType.
        /// </summary>
        public static string DriverType {
            get {
                return ResourceManager.GetString("DriverType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DriverVersion.
        /// </summary>
        public static string DriverVersion {
            get {
                return ResourceManager.GetString("DriverVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duration.
        /// </summary>
        public static string Duration {
            get {
                return ResourceManager.GetString("Duration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DWord.
        /// </summary>
        public static string DWord {
            get {
                return ResourceManager.GetString("DWord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DynData.
        /// </summary>
        public static string DynData {
            get {
                return ResourceManager.GetString("DynData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EASDeviceID.
        /// </summary>
        public static string EASDeviceID {
            get {
                return ResourceManager.GetString("EASDeviceID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EdgeTraversalPolicy.
        /// </summary>
        public static string EdgeTraversalPolicy {
            get {
                return ResourceManager.GetString("EdgeTraversalPolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EditedQueryText.
        /// </summary>
        public static string EditedQueryText {
            get {
                return ResourceManager.GetString("EditedQueryText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EffectiveDate.
        /// </summary>
        public static string EffectiveDate {
            get {
                return ResourceManager.GetString("EffectiveDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EffectivePermissions.
        /// </summary>
        public static string EffectivePermissions {
            get {
                return ResourceManager.GetString("EffectivePermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ElementName.
        /// </summary>
        public static string ElementName {
            get {
                return ResourceManager.GetString("ElementName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email.
        /// </summary>
        public static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EmailAddress.
        /// </summary>
        public static string EmailAddress {
            get {
                return ResourceManager.GetString("EmailAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EmailBody.
        /// </summary>
        public static string EmailBody {
            get {
                return ResourceManager.GetString("EmailBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EmailSubject.
        /// </summary>
        public static string EmailSubject {
            get {
                return ResourceManager.GetString("EmailSubject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EmailUser.
        /// </summary>
        public static string EmailUser {
            get {
                return ResourceManager.GetString("EmailUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EmployeeId.
        /// </summary>
        public static string EmployeeId {
            get {
                return ResourceManager.GetString("EmployeeId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnableAccount.
        /// </summary>
        public static string EnableAccount {
            get {
                return ResourceManager.GetString("EnableAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnableAutomaticLogin.
        /// </summary>
        public static string EnableAutomaticLogin {
            get {
                return ResourceManager.GetString("EnableAutomaticLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnableBindByDriveLetter.
        /// </summary>
        public static string EnableBindByDriveLetter {
            get {
                return ResourceManager.GetString("EnableBindByDriveLetter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnableCredentialGuardSettings.
        /// </summary>
        public static string EnableCredentialGuardSettings {
            get {
                return ResourceManager.GetString("EnableCredentialGuardSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled.
        /// </summary>
        public static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnableDiscovery.
        /// </summary>
        public static string EnableDiscovery {
            get {
                return ResourceManager.GetString("EnableDiscovery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnabledWithoutUefiLock.
        /// </summary>
        public static string EnabledWithoutUefiLock {
            get {
                return ResourceManager.GetString("EnabledWithoutUefiLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnabledWithUefiLock.
        /// </summary>
        public static string EnabledWithUefiLock {
            get {
                return ResourceManager.GetString("EnabledWithUefiLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnableLabShell.
        /// </summary>
        public static string EnableLabShell {
            get {
                return ResourceManager.GetString("EnableLabShell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnableServicing.
        /// </summary>
        public static string EnableServicing {
            get {
                return ResourceManager.GetString("EnableServicing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnableStealthModeForIPSec.
        /// </summary>
        public static string EnableStealthModeForIPSec {
            get {
                return ResourceManager.GetString("EnableStealthModeForIPSec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnableSystemGuardSecureLaunch.
        /// </summary>
        public static string EnableSystemGuardSecureLaunch {
            get {
                return ResourceManager.GetString("EnableSystemGuardSecureLaunch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnableTpmAutoProvisioning.
        /// </summary>
        public static string EnableTpmAutoProvisioning {
            get {
                return ResourceManager.GetString("EnableTpmAutoProvisioning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnableUnifiedWriteFilter.
        /// </summary>
        public static string EnableUnifiedWriteFilter {
            get {
                return ResourceManager.GetString("EnableUnifiedWriteFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnableVirtualizationBasedSecurity.
        /// </summary>
        public static string EnableVirtualizationBasedSecurity {
            get {
                return ResourceManager.GetString("EnableVirtualizationBasedSecurity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Encoding.
        /// </summary>
        public static string Encoding {
            get {
                return ResourceManager.GetString("Encoding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EncryptionInProgress.
        /// </summary>
        public static string EncryptionInProgress {
            get {
                return ResourceManager.GetString("EncryptionInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EncryptionMethod.
        /// </summary>
        public static string EncryptionMethod {
            get {
                return ResourceManager.GetString("EncryptionMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EncryptionPaused.
        /// </summary>
        public static string EncryptionPaused {
            get {
                return ResourceManager.GetString("EncryptionPaused", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EncryptionPercentage.
        /// </summary>
        public static string EncryptionPercentage {
            get {
                return ResourceManager.GetString("EncryptionPercentage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EncryptionStatus.
        /// </summary>
        public static string EncryptionStatus {
            get {
                return ResourceManager.GetString("EncryptionStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EncryptResult.
        /// </summary>
        public static string EncryptResult {
            get {
                return ResourceManager.GetString("EncryptResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EncryptVolume.
        /// </summary>
        public static string EncryptVolume {
            get {
                return ResourceManager.GetString("EncryptVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EndDate.
        /// </summary>
        public static string EndDate {
            get {
                return ResourceManager.GetString("EndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EndpointInsights.
        /// </summary>
        public static string EndpointInsights {
            get {
                return ResourceManager.GetString("EndpointInsights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EndTime.
        /// </summary>
        public static string EndTime {
            get {
                return ResourceManager.GetString("EndTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EndUserDocLink.
        /// </summary>
        public static string EndUserDocLink {
            get {
                return ResourceManager.GetString("EndUserDocLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EndUserDocLinkText.
        /// </summary>
        public static string EndUserDocLinkText {
            get {
                return ResourceManager.GetString("EndUserDocLinkText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnforcementDeadline.
        /// </summary>
        public static string EnforcementDeadline {
            get {
                return ResourceManager.GetString("EnforcementDeadline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnforcementStatus.
        /// </summary>
        public static string EnforcementStatus {
            get {
                return ResourceManager.GetString("EnforcementStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnforcementSuccess.
        /// </summary>
        public static string EnforcementSuccess {
            get {
                return ResourceManager.GetString("EnforcementSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnforcePolicyDate.
        /// </summary>
        public static string EnforcePolicyDate {
            get {
                return ResourceManager.GetString("EnforcePolicyDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnrollmentSettings.
        /// </summary>
        public static string EnrollmentSettings {
            get {
                return ResourceManager.GetString("EnrollmentSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnrollmentStatus.
        /// </summary>
        public static string EnrollmentStatus {
            get {
                return ResourceManager.GetString("EnrollmentStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnumerateSubKeys.
        /// </summary>
        public static string EnumerateSubKeys {
            get {
                return ResourceManager.GetString("EnumerateSubKeys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPAntispywareEnabled.
        /// </summary>
        public static string EPAntispywareEnabled {
            get {
                return ResourceManager.GetString("EPAntispywareEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPAntispywareSignatureLastUpdateDateTime.
        /// </summary>
        public static string EPAntispywareSignatureLastUpdateDateTime {
            get {
                return ResourceManager.GetString("EPAntispywareSignatureLastUpdateDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPAntispywareSignatureLastVersion.
        /// </summary>
        public static string EPAntispywareSignatureLastVersion {
            get {
                return ResourceManager.GetString("EPAntispywareSignatureLastVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPAntivirusEnabled.
        /// </summary>
        public static string EPAntivirusEnabled {
            get {
                return ResourceManager.GetString("EPAntivirusEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPAntivirusSignatureLastUpdateDateTime.
        /// </summary>
        public static string EPAntivirusSignatureLastUpdateDateTime {
            get {
                return ResourceManager.GetString("EPAntivirusSignatureLastUpdateDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPAntivirusSignatureLastVersion.
        /// </summary>
        public static string EPAntivirusSignatureLastVersion {
            get {
                return ResourceManager.GetString("EPAntivirusSignatureLastVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPClientVersion.
        /// </summary>
        public static string EPClientVersion {
            get {
                return ResourceManager.GetString("EPClientVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPDeploymentDescription.
        /// </summary>
        public static string EPDeploymentDescription {
            get {
                return ResourceManager.GetString("EPDeploymentDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPDeploymentErrorCode.
        /// </summary>
        public static string EPDeploymentErrorCode {
            get {
                return ResourceManager.GetString("EPDeploymentErrorCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPDeploymentState.
        /// </summary>
        public static string EPDeploymentState {
            get {
                return ResourceManager.GetString("EPDeploymentState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPEnabled.
        /// </summary>
        public static string EPEnabled {
            get {
                return ResourceManager.GetString("EPEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPEngineVersion.
        /// </summary>
        public static string EPEngineVersion {
            get {
                return ResourceManager.GetString("EPEngineVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPInfectionStatus.
        /// </summary>
        public static string EPInfectionStatus {
            get {
                return ResourceManager.GetString("EPInfectionStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPLastFullScanDateTimeEnd.
        /// </summary>
        public static string EPLastFullScanDateTimeEnd {
            get {
                return ResourceManager.GetString("EPLastFullScanDateTimeEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPLastFullScanDateTimeStart.
        /// </summary>
        public static string EPLastFullScanDateTimeStart {
            get {
                return ResourceManager.GetString("EPLastFullScanDateTimeStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPLastInfectionTime.
        /// </summary>
        public static string EPLastInfectionTime {
            get {
                return ResourceManager.GetString("EPLastInfectionTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPLastQuickScanDateTimeEnd.
        /// </summary>
        public static string EPLastQuickScanDateTimeEnd {
            get {
                return ResourceManager.GetString("EPLastQuickScanDateTimeEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPLastQuickScanDateTimeStart.
        /// </summary>
        public static string EPLastQuickScanDateTimeStart {
            get {
                return ResourceManager.GetString("EPLastQuickScanDateTimeStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPLastThreatName.
        /// </summary>
        public static string EPLastThreatName {
            get {
                return ResourceManager.GetString("EPLastThreatName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPPendingFullScan.
        /// </summary>
        public static string EPPendingFullScan {
            get {
                return ResourceManager.GetString("EPPendingFullScan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPPendingManualSteps.
        /// </summary>
        public static string EPPendingManualSteps {
            get {
                return ResourceManager.GetString("EPPendingManualSteps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPPendingOfflineScan.
        /// </summary>
        public static string EPPendingOfflineScan {
            get {
                return ResourceManager.GetString("EPPendingOfflineScan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPPendingReboot.
        /// </summary>
        public static string EPPendingReboot {
            get {
                return ResourceManager.GetString("EPPendingReboot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPPolicyApplicationDescription.
        /// </summary>
        public static string EPPolicyApplicationDescription {
            get {
                return ResourceManager.GetString("EPPolicyApplicationDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPPolicyApplicationErrorCode.
        /// </summary>
        public static string EPPolicyApplicationErrorCode {
            get {
                return ResourceManager.GetString("EPPolicyApplicationErrorCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPPolicyApplicationState.
        /// </summary>
        public static string EPPolicyApplicationState {
            get {
                return ResourceManager.GetString("EPPolicyApplicationState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EPProductStatus.
        /// </summary>
        public static string EPProductStatus {
            get {
                return ResourceManager.GetString("EPProductStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ErrorCode.
        /// </summary>
        public static string ErrorCode {
            get {
                return ResourceManager.GetString("ErrorCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ErrorControl.
        /// </summary>
        public static string ErrorControl {
            get {
                return ResourceManager.GetString("ErrorControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ErrorMessage.
        /// </summary>
        public static string ErrorMessage {
            get {
                return ResourceManager.GetString("ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ErrorReason.
        /// </summary>
        public static string ErrorReason {
            get {
                return ResourceManager.GetString("ErrorReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Errors.
        /// </summary>
        public static string Errors {
            get {
                return ResourceManager.GetString("Errors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ErrorUrl.
        /// </summary>
        public static string ErrorUrl {
            get {
                return ResourceManager.GetString("ErrorUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EstChargeRemaining.
        /// </summary>
        public static string EstChargeRemaining {
            get {
                return ResourceManager.GetString("EstChargeRemaining", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EstimatedChargeRemaining.
        /// </summary>
        public static string EstimatedChargeRemaining {
            get {
                return ResourceManager.GetString("EstimatedChargeRemaining", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EstimatedDownloadSizeMB.
        /// </summary>
        public static string EstimatedDownloadSizeMB {
            get {
                return ResourceManager.GetString("EstimatedDownloadSizeMB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EstimatedInstallTime.
        /// </summary>
        public static string EstimatedInstallTime {
            get {
                return ResourceManager.GetString("EstimatedInstallTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EstimatedRunTimeMinutes.
        /// </summary>
        public static string EstimatedRunTimeMinutes {
            get {
                return ResourceManager.GetString("EstimatedRunTimeMinutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EULAAccepted.
        /// </summary>
        public static string EULAAccepted {
            get {
                return ResourceManager.GetString("EULAAccepted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EULAExists.
        /// </summary>
        public static string EULAExists {
            get {
                return ResourceManager.GetString("EULAExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EULASignoffDate.
        /// </summary>
        public static string EULASignoffDate {
            get {
                return ResourceManager.GetString("EULASignoffDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EULASignoffUser.
        /// </summary>
        public static string EULASignoffUser {
            get {
                return ResourceManager.GetString("EULASignoffUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EvaluateConfigurationBaseline.
        /// </summary>
        public static string EvaluateConfigurationBaseline {
            get {
                return ResourceManager.GetString("EvaluateConfigurationBaseline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EvaluationState.
        /// </summary>
        public static string EvaluationState {
            get {
                return ResourceManager.GetString("EvaluationState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExchangeOrganization.
        /// </summary>
        public static string ExchangeOrganization {
            get {
                return ResourceManager.GetString("ExchangeOrganization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExchangeServer.
        /// </summary>
        public static string ExchangeServer {
            get {
                return ResourceManager.GetString("ExchangeServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EXCLAMATION.
        /// </summary>
        public static string EXCLAMATION {
            get {
                return ResourceManager.GetString("EXCLAMATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exclusions.
        /// </summary>
        public static string Exclusions {
            get {
                return ResourceManager.GetString("Exclusions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExclusiveUpdate.
        /// </summary>
        public static string ExclusiveUpdate {
            get {
                return ResourceManager.GetString("ExclusiveUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Executable.
        /// </summary>
        public static string Executable {
            get {
                return ResourceManager.GetString("Executable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExecutablePath.
        /// </summary>
        public static string ExecutablePath {
            get {
                return ResourceManager.GetString("ExecutablePath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExecuteImmediately.
        /// </summary>
        public static string ExecuteImmediately {
            get {
                return ResourceManager.GetString("ExecuteImmediately", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExecuteKey.
        /// </summary>
        public static string ExecuteKey {
            get {
                return ResourceManager.GetString("ExecuteKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExecutionContent.
        /// </summary>
        public static string ExecutionContent {
            get {
                return ResourceManager.GetString("ExecutionContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExecutionContext.
        /// </summary>
        public static string ExecutionContext {
            get {
                return ResourceManager.GetString("ExecutionContext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExecutionStrategy.
        /// </summary>
        public static string ExecutionStrategy {
            get {
                return ResourceManager.GetString("ExecutionStrategy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExitCode.
        /// </summary>
        public static string ExitCode {
            get {
                return ResourceManager.GetString("ExitCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExpandString.
        /// </summary>
        public static string ExpandString {
            get {
                return ResourceManager.GetString("ExpandString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExpirationTime.
        /// </summary>
        public static string ExpirationTime {
            get {
                return ResourceManager.GetString("ExpirationTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expression.
        /// </summary>
        public static string Expression {
            get {
                return ResourceManager.GetString("Expression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extended.
        /// </summary>
        public static string Extended {
            get {
                return ResourceManager.GetString("Extended", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExtendedData.
        /// </summary>
        public static string ExtendedData {
            get {
                return ResourceManager.GetString("ExtendedData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExtendedDataSize.
        /// </summary>
        public static string ExtendedDataSize {
            get {
                return ResourceManager.GetString("ExtendedDataSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extension.
        /// </summary>
        public static string Extension {
            get {
                return ResourceManager.GetString("Extension", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExternalKey.
        /// </summary>
        public static string ExternalKey {
            get {
                return ResourceManager.GetString("ExternalKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FailedClients.
        /// </summary>
        public static string FailedClients {
            get {
                return ResourceManager.GetString("FailedClients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FailedCount.
        /// </summary>
        public static string FailedCount {
            get {
                return ResourceManager.GetString("FailedCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FailedObjectNumber.
        /// </summary>
        public static string FailedObjectNumber {
            get {
                return ResourceManager.GetString("FailedObjectNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FailureCount.
        /// </summary>
        public static string FailureCount {
            get {
                return ResourceManager.GetString("FailureCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FamilyID.
        /// </summary>
        public static string FamilyID {
            get {
                return ResourceManager.GetString("FamilyID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FamilyName.
        /// </summary>
        public static string FamilyName {
            get {
                return ResourceManager.GetString("FamilyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FeatureArea.
        /// </summary>
        public static string FeatureArea {
            get {
                return ResourceManager.GetString("FeatureArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FeatureGroup.
        /// </summary>
        public static string FeatureGroup {
            get {
                return ResourceManager.GetString("FeatureGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Features.
        /// </summary>
        public static string Features {
            get {
                return ResourceManager.GetString("Features", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FeatureType.
        /// </summary>
        public static string FeatureType {
            get {
                return ResourceManager.GetString("FeatureType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to February.
        /// </summary>
        public static string February {
            get {
                return ResourceManager.GetString("February", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FileCollectionCycle.
        /// </summary>
        public static string FileCollectionCycle {
            get {
                return ResourceManager.GetString("FileCollectionCycle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FileExclusions.
        /// </summary>
        public static string FileExclusions {
            get {
                return ResourceManager.GetString("FileExclusions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FileName.
        /// </summary>
        public static string FileName {
            get {
                return ResourceManager.GetString("FileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FilePath.
        /// </summary>
        public static string FilePath {
            get {
                return ResourceManager.GetString("FilePath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FilePaths.
        /// </summary>
        public static string FilePaths {
            get {
                return ResourceManager.GetString("FilePaths", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Files.
        /// </summary>
        public static string Files {
            get {
                return ResourceManager.GetString("Files", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filesystem.
        /// </summary>
        public static string Filesystem {
            get {
                return ResourceManager.GetString("Filesystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FileType.
        /// </summary>
        public static string FileType {
            get {
                return ResourceManager.GetString("FileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FileVersion.
        /// </summary>
        public static string FileVersion {
            get {
                return ResourceManager.GetString("FileVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FindFileExclusions.
        /// </summary>
        public static string FindFileExclusions {
            get {
                return ResourceManager.GetString("FindFileExclusions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FindRegistrExclusion.
        /// </summary>
        public static string FindRegistrExclusion {
            get {
                return ResourceManager.GetString("FindRegistrExclusion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First.
        /// </summary>
        public static string First {
            get {
                return ResourceManager.GetString("First", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FirstDetectionTime.
        /// </summary>
        public static string FirstDetectionTime {
            get {
                return ResourceManager.GetString("FirstDetectionTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FirstWeek.
        /// </summary>
        public static string FirstWeek {
            get {
                return ResourceManager.GetString("FirstWeek", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FixURL.
        /// </summary>
        public static string FixURL {
            get {
                return ResourceManager.GetString("FixURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flag.
        /// </summary>
        public static string Flag {
            get {
                return ResourceManager.GetString("Flag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flags.
        /// </summary>
        public static string Flags {
            get {
                return ResourceManager.GetString("Flags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder.
        /// </summary>
        public static string Folder {
            get {
                return ResourceManager.GetString("Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FolderPath.
        /// </summary>
        public static string FolderPath {
            get {
                return ResourceManager.GetString("FolderPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ForceBitLockerRecovery.
        /// </summary>
        public static string ForceBitLockerRecovery {
            get {
                return ResourceManager.GetString("ForceBitLockerRecovery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ForceClearAllowed.
        /// </summary>
        public static string ForceClearAllowed {
            get {
                return ResourceManager.GetString("ForceClearAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ForcedDisconnectDelay.
        /// </summary>
        public static string ForcedDisconnectDelay {
            get {
                return ResourceManager.GetString("ForcedDisconnectDelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ForcedDisconnectEnabled.
        /// </summary>
        public static string ForcedDisconnectEnabled {
            get {
                return ResourceManager.GetString("ForcedDisconnectEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ForcedDisconnectNumRetries.
        /// </summary>
        public static string ForcedDisconnectNumRetries {
            get {
                return ResourceManager.GetString("ForcedDisconnectNumRetries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ForceDependencyToRun.
        /// </summary>
        public static string ForceDependencyToRun {
            get {
                return ResourceManager.GetString("ForceDependencyToRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ForceLogOff.
        /// </summary>
        public static string ForceLogOff {
            get {
                return ResourceManager.GetString("ForceLogOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ForegroundApplicationBoost.
        /// </summary>
        public static string ForegroundApplicationBoost {
            get {
                return ResourceManager.GetString("ForegroundApplicationBoost", resourceCulture);
            }
        }
    }
}
