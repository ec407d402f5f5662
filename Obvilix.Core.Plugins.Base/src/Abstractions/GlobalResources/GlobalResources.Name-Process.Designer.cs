namespace Obvilix.Core.Plugins.Base.Abstractions.GlobalResources {
    using System;
    
    
    public partial class GlobalResources {
        
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        public static string NameFormat {
            get {
                return ResourceManager.GetString("NameFormat", resourceCulture);
            }
        }
        
        public static string Namespace {
            get {
                return ResourceManager.GetString("Namespace", resourceCulture);
            }
        }
        
        public static string NamespaceGuid {
            get {
                return ResourceManager.GetString("NamespaceGuid", resourceCulture);
            }
        }
        
        public static string Neighbors {
            get {
                return ResourceManager.GetString("Neighbors", resourceCulture);
            }
        }
        
        public static string NetbiosName {
            get {
                return ResourceManager.GetString("NetbiosName", resourceCulture);
            }
        }
        
        public static string Network {
            get {
                return ResourceManager.GetString("Network", resourceCulture);
            }
        }
        
        public static string NetworkOperatingSystem {
            get {
                return ResourceManager.GetString("NetworkOperatingSystem", resourceCulture);
            }
        }
        
        public static string NetworkOSPath {
            get {
                return ResourceManager.GetString("NetworkOSPath", resourceCulture);
            }
        }
        
        public static string NetworkServerModeEnabled {
            get {
                return ResourceManager.GetString("NetworkServerModeEnabled", resourceCulture);
            }
        }
        
        public static string NewAction {
            get {
                return ResourceManager.GetString("NewAction", resourceCulture);
            }
        }
        
        public static string NewKey {
            get {
                return ResourceManager.GetString("NewKey", resourceCulture);
            }
        }
        
        public static string NewName {
            get {
                return ResourceManager.GetString("NewName", resourceCulture);
            }
        }
        
        public static string NewPath {
            get {
                return ResourceManager.GetString("NewPath", resourceCulture);
            }
        }
        
        public static string NewSize {
            get {
                return ResourceManager.GetString("NewSize", resourceCulture);
            }
        }
        
        public static string NextEnabled {
            get {
                return ResourceManager.GetString("NextEnabled", resourceCulture);
            }
        }
        
        public static string NextRunTime {
            get {
                return ResourceManager.GetString("NextRunTime", resourceCulture);
            }
        }
        
        public static string NextScheduledTime {
            get {
                return ResourceManager.GetString("NextScheduledTime", resourceCulture);
            }
        }
        
        public static string NextUserScheduledTime {
            get {
                return ResourceManager.GetString("NextUserScheduledTime", resourceCulture);
            }
        }
        
        public static string NO {
            get {
                return ResourceManager.GetString("NO", resourceCulture);
            }
        }
        
        public static string NodeID {
            get {
                return ResourceManager.GetString("NodeID", resourceCulture);
            }
        }
        
        public static string NodeName {
            get {
                return ResourceManager.GetString("NodeName", resourceCulture);
            }
        }
        
        public static string Nodes {
            get {
                return ResourceManager.GetString("Nodes", resourceCulture);
            }
        }
        
        public static string NonComplianceCount {
            get {
                return ResourceManager.GetString("NonComplianceCount", resourceCulture);
            }
        }
        
        public static string NoncomplianceDetectedDate {
            get {
                return ResourceManager.GetString("NoncomplianceDetectedDate", resourceCulture);
            }
        }
        
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        public static string NonPeakName {
            get {
                return ResourceManager.GetString("NonPeakName", resourceCulture);
            }
        }
        
        public static string NoPropagateInherit {
            get {
                return ResourceManager.GetString("NoPropagateInherit", resourceCulture);
            }
        }
        
        public static string NotConfigured {
            get {
                return ResourceManager.GetString("NotConfigured", resourceCulture);
            }
        }
        
        public static string NotEncrypted {
            get {
                return ResourceManager.GetString("NotEncrypted", resourceCulture);
            }
        }
        
        public static string Notify {
            get {
                return ResourceManager.GetString("Notify", resourceCulture);
            }
        }
        
        public static string NotifyOnListen {
            get {
                return ResourceManager.GetString("NotifyOnListen", resourceCulture);
            }
        }
        
        public static string NotifyUser {
            get {
                return ResourceManager.GetString("NotifyUser", resourceCulture);
            }
        }
        
        public static string November {
            get {
                return ResourceManager.GetString("November", resourceCulture);
            }
        }
        
        public static string Null {
            get {
                return ResourceManager.GetString("Null", resourceCulture);
            }
        }
        
        public static string NumberErrors {
            get {
                return ResourceManager.GetString("NumberErrors", resourceCulture);
            }
        }
        
        public static string NumberInProgress {
            get {
                return ResourceManager.GetString("NumberInProgress", resourceCulture);
            }
        }
        
        public static string NumberInstalled {
            get {
                return ResourceManager.GetString("NumberInstalled", resourceCulture);
            }
        }
        
        public static string NumberOfAdmins {
            get {
                return ResourceManager.GetString("NumberOfAdmins", resourceCulture);
            }
        }
        
        public static string NumberOfCollectionDeployed {
            get {
                return ResourceManager.GetString("NumberOfCollectionDeployed", resourceCulture);
            }
        }
        
        public static string NumberOfCollectionsDeployed {
            get {
                return ResourceManager.GetString("NumberOfCollectionsDeployed", resourceCulture);
            }
        }
        
        public static string NumberOfDependedDTs {
            get {
                return ResourceManager.GetString("NumberOfDependedDTs", resourceCulture);
            }
        }
        
        public static string NumberOfDependentDTs {
            get {
                return ResourceManager.GetString("NumberOfDependentDTs", resourceCulture);
            }
        }
        
        public static string NumberOfDependentTS {
            get {
                return ResourceManager.GetString("NumberOfDependentTS", resourceCulture);
            }
        }
        
        public static string NumberOfDeployments {
            get {
                return ResourceManager.GetString("NumberOfDeployments", resourceCulture);
            }
        }
        
        public static string NumberOfDeploymentTypes {
            get {
                return ResourceManager.GetString("NumberOfDeploymentTypes", resourceCulture);
            }
        }
        
        public static string NumberOfDevicesWithApp {
            get {
                return ResourceManager.GetString("NumberOfDevicesWithApp", resourceCulture);
            }
        }
        
        public static string NumberOfDevicesWithFailure {
            get {
                return ResourceManager.GetString("NumberOfDevicesWithFailure", resourceCulture);
            }
        }
        
        public static string NumberOfExpiredUpdates {
            get {
                return ResourceManager.GetString("NumberOfExpiredUpdates", resourceCulture);
            }
        }
        
        public static string NumberOfLicensedUsers {
            get {
                return ResourceManager.GetString("NumberOfLicensedUsers", resourceCulture);
            }
        }
        
        public static string NumberOfLogons {
            get {
                return ResourceManager.GetString("NumberOfLogons", resourceCulture);
            }
        }
        
        public static string NumberOfObjects {
            get {
                return ResourceManager.GetString("NumberOfObjects", resourceCulture);
            }
        }
        
        public static string NumberOfPackets {
            get {
                return ResourceManager.GetString("NumberOfPackets", resourceCulture);
            }
        }
        
        public static string NumberOfPowerCords {
            get {
                return ResourceManager.GetString("NumberOfPowerCords", resourceCulture);
            }
        }
        
        public static string NumberOfProcesses {
            get {
                return ResourceManager.GetString("NumberOfProcesses", resourceCulture);
            }
        }
        
        public static string NumberOfProcessors {
            get {
                return ResourceManager.GetString("NumberOfProcessors", resourceCulture);
            }
        }
        
        public static string NumberOfSettings {
            get {
                return ResourceManager.GetString("NumberOfSettings", resourceCulture);
            }
        }
        
        public static string NumberOfSubscription {
            get {
                return ResourceManager.GetString("NumberOfSubscription", resourceCulture);
            }
        }
        
        public static string NumberOfUpdates {
            get {
                return ResourceManager.GetString("NumberOfUpdates", resourceCulture);
            }
        }
        
        public static string NumberOfUsers {
            get {
                return ResourceManager.GetString("NumberOfUsers", resourceCulture);
            }
        }
        
        public static string NumberOfUsersWithApp {
            get {
                return ResourceManager.GetString("NumberOfUsersWithApp", resourceCulture);
            }
        }
        
        public static string NumberOfUsersWithFailure {
            get {
                return ResourceManager.GetString("NumberOfUsersWithFailure", resourceCulture);
            }
        }
        
        public static string NumberOfUsersWithRequest {
            get {
                return ResourceManager.GetString("NumberOfUsersWithRequest", resourceCulture);
            }
        }
        
        public static string NumberOfVirtualEnvironments {
            get {
                return ResourceManager.GetString("NumberOfVirtualEnvironments", resourceCulture);
            }
        }
        
        public static string NumberOther {
            get {
                return ResourceManager.GetString("NumberOther", resourceCulture);
            }
        }
        
        public static string NumberSuccess {
            get {
                return ResourceManager.GetString("NumberSuccess", resourceCulture);
            }
        }
        
        public static string NumberTargeted {
            get {
                return ResourceManager.GetString("NumberTargeted", resourceCulture);
            }
        }
        
        public static string NumberUnknown {
            get {
                return ResourceManager.GetString("NumberUnknown", resourceCulture);
            }
        }
        
        public static string NumCompliant {
            get {
                return ResourceManager.GetString("NumCompliant", resourceCulture);
            }
        }
        
        public static string NumericRecoveryPassword {
            get {
                return ResourceManager.GetString("NumericRecoveryPassword", resourceCulture);
            }
        }
        
        public static string NumMissing {
            get {
                return ResourceManager.GetString("NumMissing", resourceCulture);
            }
        }
        
        public static string NumNonCompliant {
            get {
                return ResourceManager.GetString("NumNonCompliant", resourceCulture);
            }
        }
        
        public static string NumNotApplicable {
            get {
                return ResourceManager.GetString("NumNotApplicable", resourceCulture);
            }
        }
        
        public static string NumOfPrograms {
            get {
                return ResourceManager.GetString("NumOfPrograms", resourceCulture);
            }
        }
        
        public static string NumPresent {
            get {
                return ResourceManager.GetString("NumPresent", resourceCulture);
            }
        }
        
        public static string NumTotal {
            get {
                return ResourceManager.GetString("NumTotal", resourceCulture);
            }
        }
        
        public static string NumUnknown {
            get {
                return ResourceManager.GetString("NumUnknown", resourceCulture);
            }
        }
        
        public static string ObjectGUID {
            get {
                return ResourceManager.GetString("ObjectGUID", resourceCulture);
            }
        }
        
        public static string ObjectID {
            get {
                return ResourceManager.GetString("ObjectID", resourceCulture);
            }
        }
        
        public static string ObjectInherit {
            get {
                return ResourceManager.GetString("ObjectInherit", resourceCulture);
            }
        }
        
        public static string ObjectKey {
            get {
                return ResourceManager.GetString("ObjectKey", resourceCulture);
            }
        }
        
        public static string ObjectName {
            get {
                return ResourceManager.GetString("ObjectName", resourceCulture);
            }
        }
        
        public static string ObjectPath {
            get {
                return ResourceManager.GetString("ObjectPath", resourceCulture);
            }
        }
        
        public static string ObjectType {
            get {
                return ResourceManager.GetString("ObjectType", resourceCulture);
            }
        }
        
        public static string ObjectTypeID {
            get {
                return ResourceManager.GetString("ObjectTypeID", resourceCulture);
            }
        }
        
        public static string ObjectTypeName {
            get {
                return ResourceManager.GetString("ObjectTypeName", resourceCulture);
            }
        }
        
        public static string Obsolete {
            get {
                return ResourceManager.GetString("Obsolete", resourceCulture);
            }
        }
        
        public static string OccurrenceCount {
            get {
                return ResourceManager.GetString("OccurrenceCount", resourceCulture);
            }
        }
        
        public static string October {
            get {
                return ResourceManager.GetString("October", resourceCulture);
            }
        }
        
        public static string OEMLogoBitmap {
            get {
                return ResourceManager.GetString("OEMLogoBitmap", resourceCulture);
            }
        }
        
        public static string OEMStringArray {
            get {
                return ResourceManager.GetString("OEMStringArray", resourceCulture);
            }
        }
        
        public static string OfficialCategoryName {
            get {
                return ResourceManager.GetString("OfficialCategoryName", resourceCulture);
            }
        }
        
        public static string OfficialFamilyName {
            get {
                return ResourceManager.GetString("OfficialFamilyName", resourceCulture);
            }
        }
        
        public static string OfflineClients {
            get {
                return ResourceManager.GetString("OfflineClients", resourceCulture);
            }
        }
        
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        public static string OKCANCEL {
            get {
                return ResourceManager.GetString("OKCANCEL", resourceCulture);
            }
        }
        
        public static string OldName {
            get {
                return ResourceManager.GetString("OldName", resourceCulture);
            }
        }
        
        public static string OldPath {
            get {
                return ResourceManager.GetString("OldPath", resourceCulture);
            }
        }
        
        public static string Once {
            get {
                return ResourceManager.GetString("Once", resourceCulture);
            }
        }
        
        public static string OnOff {
            get {
                return ResourceManager.GetString("OnOff", resourceCulture);
            }
        }
        
        public static string OpenComputerInServiceNow {
            get {
                return ResourceManager.GetString("OpenComputerInServiceNow", resourceCulture);
            }
        }
        
        public static string OpenContentSource {
            get {
                return ResourceManager.GetString("OpenContentSource", resourceCulture);
            }
        }
        
        public static string OpenCShare {
            get {
                return ResourceManager.GetString("OpenCShare", resourceCulture);
            }
        }
        
        public static string OpenRegedit {
            get {
                return ResourceManager.GetString("OpenRegedit", resourceCulture);
            }
        }
        
        public static string OpenUserInServiceNow {
            get {
                return ResourceManager.GetString("OpenUserInServiceNow", resourceCulture);
            }
        }
        
        public static string OperatingSystem {
            get {
                return ResourceManager.GetString("OperatingSystem", resourceCulture);
            }
        }
        
        public static string OperatingSystemInstall {
            get {
                return ResourceManager.GetString("OperatingSystemInstall", resourceCulture);
            }
        }
        
        public static string OperatingSystemNameandVersion {
            get {
                return ResourceManager.GetString("OperatingSystemNameandVersion", resourceCulture);
            }
        }
        
        public static string OperatingSystemSKU {
            get {
                return ResourceManager.GetString("OperatingSystemSKU", resourceCulture);
            }
        }
        
        public static string OperatingSystemVersion {
            get {
                return ResourceManager.GetString("OperatingSystemVersion", resourceCulture);
            }
        }
        
        public static string OperationID {
            get {
                return ResourceManager.GetString("OperationID", resourceCulture);
            }
        }
        
        public static string OptionalComponents {
            get {
                return ResourceManager.GetString("OptionalComponents", resourceCulture);
            }
        }
        
        public static string Organization {
            get {
                return ResourceManager.GetString("Organization", resourceCulture);
            }
        }
        
        public static string OriginalFileName {
            get {
                return ResourceManager.GetString("OriginalFileName", resourceCulture);
            }
        }
        
        public static string OriginalString {
            get {
                return ResourceManager.GetString("OriginalString", resourceCulture);
            }
        }
        
        public static string OSArchitecture {
            get {
                return ResourceManager.GetString("OSArchitecture", resourceCulture);
            }
        }
        
        public static string OSImage {
            get {
                return ResourceManager.GetString("OSImage", resourceCulture);
            }
        }
        
        public static string OSInstallPackage {
            get {
                return ResourceManager.GetString("OSInstallPackage", resourceCulture);
            }
        }
        
        public static string OSLanguage {
            get {
                return ResourceManager.GetString("OSLanguage", resourceCulture);
            }
        }
        
        public static string OSProductSuite {
            get {
                return ResourceManager.GetString("OSProductSuite", resourceCulture);
            }
        }
        
        public static string OSProductType {
            get {
                return ResourceManager.GetString("OSProductType", resourceCulture);
            }
        }
        
        public static string OSType {
            get {
                return ResourceManager.GetString("OSType", resourceCulture);
            }
        }
        
        public static string OSVersion {
            get {
                return ResourceManager.GetString("OSVersion", resourceCulture);
            }
        }
        
        public static string OtherIdentifyingInfo {
            get {
                return ResourceManager.GetString("OtherIdentifyingInfo", resourceCulture);
            }
        }
        
        public static string OtherTargetOS {
            get {
                return ResourceManager.GetString("OtherTargetOS", resourceCulture);
            }
        }
        
        public static string OtherTypeDescription {
            get {
                return ResourceManager.GetString("OtherTypeDescription", resourceCulture);
            }
        }
        
        public static string OU {
            get {
                return ResourceManager.GetString("OU", resourceCulture);
            }
        }
        
        public static string OutputParameters {
            get {
                return ResourceManager.GetString("OutputParameters", resourceCulture);
            }
        }
        
        public static string OverlaySize {
            get {
                return ResourceManager.GetString("OverlaySize", resourceCulture);
            }
        }
        
        public static string OverlayType {
            get {
                return ResourceManager.GetString("OverlayType", resourceCulture);
            }
        }
        
        public static string OverlayTypeString {
            get {
                return ResourceManager.GetString("OverlayTypeString", resourceCulture);
            }
        }
        
        public static string OverloadDefinitions {
            get {
                return ResourceManager.GetString("OverloadDefinitions", resourceCulture);
            }
        }
        
        public static string OverrideServiceWindows {
            get {
                return ResourceManager.GetString("OverrideServiceWindows", resourceCulture);
            }
        }
        
        public static string Overwrite {
            get {
                return ResourceManager.GetString("Overwrite", resourceCulture);
            }
        }
        
        public static string OwnedByThisSite {
            get {
                return ResourceManager.GetString("OwnedByThisSite", resourceCulture);
            }
        }
        
        public static string Owner {
            get {
                return ResourceManager.GetString("Owner", resourceCulture);
            }
        }
        
        public static string Package {
            get {
                return ResourceManager.GetString("Package", resourceCulture);
            }
        }
        
        public static string PackageID {
            get {
                return ResourceManager.GetString("PackageID", resourceCulture);
            }
        }
        
        public static string PackageIDs {
            get {
                return ResourceManager.GetString("PackageIDs", resourceCulture);
            }
        }
        
        public static string PackageInformation {
            get {
                return ResourceManager.GetString("PackageInformation", resourceCulture);
            }
        }
        
        public static string PackageLanguage {
            get {
                return ResourceManager.GetString("PackageLanguage", resourceCulture);
            }
        }
        
        public static string PackageList {
            get {
                return ResourceManager.GetString("PackageList", resourceCulture);
            }
        }
        
        public static string PackageName {
            get {
                return ResourceManager.GetString("PackageName", resourceCulture);
            }
        }
        
        public static string PackageNames {
            get {
                return ResourceManager.GetString("PackageNames", resourceCulture);
            }
        }
        
        public static string PackageSize {
            get {
                return ResourceManager.GetString("PackageSize", resourceCulture);
            }
        }
        
        public static string PackageSourcePath {
            get {
                return ResourceManager.GetString("PackageSourcePath", resourceCulture);
            }
        }
        
        public static string PackageType {
            get {
                return ResourceManager.GetString("PackageType", resourceCulture);
            }
        }
        
        public static string ParameterList {
            get {
                return ResourceManager.GetString("ParameterList", resourceCulture);
            }
        }
        
        public static string ParameterMappings {
            get {
                return ResourceManager.GetString("ParameterMappings", resourceCulture);
            }
        }
        
        public static string ParameterObjectList {
            get {
                return ResourceManager.GetString("ParameterObjectList", resourceCulture);
            }
        }
        
        public static string Parameters {
            get {
                return ResourceManager.GetString("Parameters", resourceCulture);
            }
        }
        
        public static string ParameterValues {
            get {
                return ResourceManager.GetString("ParameterValues", resourceCulture);
            }
        }
        
        public static string ParentCategoryInstanceID {
            get {
                return ResourceManager.GetString("ParentCategoryInstanceID", resourceCulture);
            }
        }
        
        public static string ParentDistinguishedName {
            get {
                return ResourceManager.GetString("ParentDistinguishedName", resourceCulture);
            }
        }
        
        public static string ParentNodeID {
            get {
                return ResourceManager.GetString("ParentNodeID", resourceCulture);
            }
        }
        
        public static string PartialRecoveryKeyId {
            get {
                return ResourceManager.GetString("PartialRecoveryKeyId", resourceCulture);
            }
        }
        
        public static string PartNumber {
            get {
                return ResourceManager.GetString("PartNumber", resourceCulture);
            }
        }
        
        public static string PasscodeResetState {
            get {
                return ResourceManager.GetString("PasscodeResetState", resourceCulture);
            }
        }
        
        public static string PasscodeResetStateTimeStamp {
            get {
                return ResourceManager.GetString("PasscodeResetStateTimeStamp", resourceCulture);
            }
        }
        
        public static string Passphrase {
            get {
                return ResourceManager.GetString("Passphrase", resourceCulture);
            }
        }
        
        public static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        public static string Password2 {
            get {
                return ResourceManager.GetString("Password2", resourceCulture);
            }
        }
        
        public static string PasswordNeverExpires {
            get {
                return ResourceManager.GetString("PasswordNeverExpires", resourceCulture);
            }
        }
        
        public static string PasswordNotRequired {
            get {
                return ResourceManager.GetString("PasswordNotRequired", resourceCulture);
            }
        }
        
        public static string Path {
            get {
                return ResourceManager.GetString("Path", resourceCulture);
            }
        }
        
        public static string PathAndQuery {
            get {
                return ResourceManager.GetString("PathAndQuery", resourceCulture);
            }
        }
        
        public static string PathName {
            get {
                return ResourceManager.GetString("PathName", resourceCulture);
            }
        }
        
        public static string PauseAfterReset {
            get {
                return ResourceManager.GetString("PauseAfterReset", resourceCulture);
            }
        }
        
        public static string PeakDuration {
            get {
                return ResourceManager.GetString("PeakDuration", resourceCulture);
            }
        }
        
        public static string PeakEnd {
            get {
                return ResourceManager.GetString("PeakEnd", resourceCulture);
            }
        }
        
        public static string PeakName {
            get {
                return ResourceManager.GetString("PeakName", resourceCulture);
            }
        }
        
        public static string PeakStart {
            get {
                return ResourceManager.GetString("PeakStart", resourceCulture);
            }
        }
        
        public static string PendingCount {
            get {
                return ResourceManager.GetString("PendingCount", resourceCulture);
            }
        }
        
        public static string PendingRestart {
            get {
                return ResourceManager.GetString("PendingRestart", resourceCulture);
            }
        }
        
        public static string PercentCacheUsed {
            get {
                return ResourceManager.GetString("PercentCacheUsed", resourceCulture);
            }
        }
        
        public static string PercentComplete {
            get {
                return ResourceManager.GetString("PercentComplete", resourceCulture);
            }
        }
        
        public static string PercentCompliant {
            get {
                return ResourceManager.GetString("PercentCompliant", resourceCulture);
            }
        }
        
        public static string PercentFree {
            get {
                return ResourceManager.GetString("PercentFree", resourceCulture);
            }
        }
        
        public static string PerformanceData {
            get {
                return ResourceManager.GetString("PerformanceData", resourceCulture);
            }
        }
        
        public static string Permission {
            get {
                return ResourceManager.GetString("Permission", resourceCulture);
            }
        }
        
        public static string PermittedLogonTimes {
            get {
                return ResourceManager.GetString("PermittedLogonTimes", resourceCulture);
            }
        }
        
        public static string PermittedUses {
            get {
                return ResourceManager.GetString("PermittedUses", resourceCulture);
            }
        }
        
        public static string PermittedWorkstations {
            get {
                return ResourceManager.GetString("PermittedWorkstations", resourceCulture);
            }
        }
        
        public static string Persistent {
            get {
                return ResourceManager.GetString("Persistent", resourceCulture);
            }
        }
        
        public static string PhoneNumber {
            get {
                return ResourceManager.GetString("PhoneNumber", resourceCulture);
            }
        }
        
        public static string PhysicalPresencePromptsAllowed {
            get {
                return ResourceManager.GetString("PhysicalPresencePromptsAllowed", resourceCulture);
            }
        }
        
        public static string PhysicalPresenceVersionInfo {
            get {
                return ResourceManager.GetString("PhysicalPresenceVersionInfo", resourceCulture);
            }
        }
        
        public static string PID {
            get {
                return ResourceManager.GetString("PID", resourceCulture);
            }
        }
        
        public static string PIN {
            get {
                return ResourceManager.GetString("PIN", resourceCulture);
            }
        }
        
        public static string PingComputer {
            get {
                return ResourceManager.GetString("PingComputer", resourceCulture);
            }
        }
        
        public static string PingComputerBeforeRunningTools {
            get {
                return ResourceManager.GetString("PingComputerBeforeRunningTools", resourceCulture);
            }
        }
        
        public static string PkgFlags {
            get {
                return ResourceManager.GetString("PkgFlags", resourceCulture);
            }
        }
        
        public static string PkgSourceFlag {
            get {
                return ResourceManager.GetString("PkgSourceFlag", resourceCulture);
            }
        }
        
        public static string PkgSourcePath {
            get {
                return ResourceManager.GetString("PkgSourcePath", resourceCulture);
            }
        }
        
        public static string PlatformCategoryInstance_UniqueIDs {
            get {
                return ResourceManager.GetString("PlatformCategoryInstance_UniqueIDs", resourceCulture);
            }
        }
        
        public static string Platforms {
            get {
                return ResourceManager.GetString("Platforms", resourceCulture);
            }
        }
        
        public static string PlatformSecurityLevel {
            get {
                return ResourceManager.GetString("PlatformSecurityLevel", resourceCulture);
            }
        }
        
        public static string PlatformType {
            get {
                return ResourceManager.GetString("PlatformType", resourceCulture);
            }
        }
        
        public static string Plugin {
            get {
                return ResourceManager.GetString("Plugin", resourceCulture);
            }
        }
        
        public static string PluginCommand {
            get {
                return ResourceManager.GetString("PluginCommand", resourceCulture);
            }
        }
        
        public static string PluginHost {
            get {
                return ResourceManager.GetString("PluginHost", resourceCulture);
            }
        }
        
        public static string PluginName {
            get {
                return ResourceManager.GetString("PluginName", resourceCulture);
            }
        }
        
        public static string PlusProductID {
            get {
                return ResourceManager.GetString("PlusProductID", resourceCulture);
            }
        }
        
        public static string PlusVersionNumber {
            get {
                return ResourceManager.GetString("PlusVersionNumber", resourceCulture);
            }
        }
        
        public static string PolicyApplicationStatus {
            get {
                return ResourceManager.GetString("PolicyApplicationStatus", resourceCulture);
            }
        }
        
        public static string PolicyAssignmentsDocument {
            get {
                return ResourceManager.GetString("PolicyAssignmentsDocument", resourceCulture);
            }
        }
        
        public static string PolicyDecisionStrategy {
            get {
                return ResourceManager.GetString("PolicyDecisionStrategy", resourceCulture);
            }
        }
        
        public static string PolicyKeywords {
            get {
                return ResourceManager.GetString("PolicyKeywords", resourceCulture);
            }
        }
        
        public static string PolicyModelID {
            get {
                return ResourceManager.GetString("PolicyModelID", resourceCulture);
            }
        }
        
        public static string PolicyRoles {
            get {
                return ResourceManager.GetString("PolicyRoles", resourceCulture);
            }
        }
        
        public static string PolicyRuleName {
            get {
                return ResourceManager.GetString("PolicyRuleName", resourceCulture);
            }
        }
        
        public static string PolicyStoreSource {
            get {
                return ResourceManager.GetString("PolicyStoreSource", resourceCulture);
            }
        }
        
        public static string PolicyStoreSourceType {
            get {
                return ResourceManager.GetString("PolicyStoreSourceType", resourceCulture);
            }
        }
        
        public static string Port {
            get {
                return ResourceManager.GetString("Port", resourceCulture);
            }
        }
        
        public static string PowerConfigsCount {
            get {
                return ResourceManager.GetString("PowerConfigsCount", resourceCulture);
            }
        }
        
        public static string PoweredOn {
            get {
                return ResourceManager.GetString("PoweredOn", resourceCulture);
            }
        }
        
        public static string PowerManagementCapabilities {
            get {
                return ResourceManager.GetString("PowerManagementCapabilities", resourceCulture);
            }
        }
        
        public static string PowerManagementSupported {
            get {
                return ResourceManager.GetString("PowerManagementSupported", resourceCulture);
            }
        }
        
        public static string PowerOnPasswordStatus {
            get {
                return ResourceManager.GetString("PowerOnPasswordStatus", resourceCulture);
            }
        }
        
        public static string PowerPlan {
            get {
                return ResourceManager.GetString("PowerPlan", resourceCulture);
            }
        }
        
        public static string PowerShell {
            get {
                return ResourceManager.GetString("PowerShell", resourceCulture);
            }
        }
        
        public static string PowerState {
            get {
                return ResourceManager.GetString("PowerState", resourceCulture);
            }
        }
        
        public static string PowerSupplyState {
            get {
                return ResourceManager.GetString("PowerSupplyState", resourceCulture);
            }
        }
        
        public static string Precedence {
            get {
                return ResourceManager.GetString("Precedence", resourceCulture);
            }
        }
        
        public static string PreDownloadRule {
            get {
                return ResourceManager.GetString("PreDownloadRule", resourceCulture);
            }
        }
        
        public static string PreExecCommandLine {
            get {
                return ResourceManager.GetString("PreExecCommandLine", resourceCulture);
            }
        }
        
        public static string PreExecSourceDirectory {
            get {
                return ResourceManager.GetString("PreExecSourceDirectory", resourceCulture);
            }
        }
        
        public static string PreferredAddressType {
            get {
                return ResourceManager.GetString("PreferredAddressType", resourceCulture);
            }
        }
        
        public static string PrepareProfile {
            get {
                return ResourceManager.GetString("PrepareProfile", resourceCulture);
            }
        }
        
        public static string PreStagingAllowed {
            get {
                return ResourceManager.GetString("PreStagingAllowed", resourceCulture);
            }
        }
        
        public static string Previous {
            get {
                return ResourceManager.GetString("Previous", resourceCulture);
            }
        }
        
        public static string PreviousSMSUUID {
            get {
                return ResourceManager.GetString("PreviousSMSUUID", resourceCulture);
            }
        }
        
        public static string Primary {
            get {
                return ResourceManager.GetString("Primary", resourceCulture);
            }
        }
        
        public static string PrimaryActionTargetObjectID {
            get {
                return ResourceManager.GetString("PrimaryActionTargetObjectID", resourceCulture);
            }
        }
        
        public static string PrimaryActionTargetObjectName {
            get {
                return ResourceManager.GetString("PrimaryActionTargetObjectName", resourceCulture);
            }
        }
        
        public static string PrimaryActionTargetObjectType {
            get {
                return ResourceManager.GetString("PrimaryActionTargetObjectType", resourceCulture);
            }
        }
        
        public static string PrimaryActionType {
            get {
                return ResourceManager.GetString("PrimaryActionType", resourceCulture);
            }
        }
        
        public static string PrimaryBIOS {
            get {
                return ResourceManager.GetString("PrimaryBIOS", resourceCulture);
            }
        }
        
        public static string PrimaryDevice {
            get {
                return ResourceManager.GetString("PrimaryDevice", resourceCulture);
            }
        }
        
        public static string PrimaryGroupID {
            get {
                return ResourceManager.GetString("PrimaryGroupID", resourceCulture);
            }
        }
        
        public static string PrimaryOwnerContact {
            get {
                return ResourceManager.GetString("PrimaryOwnerContact", resourceCulture);
            }
        }
        
        public static string PrimaryOwnerName {
            get {
                return ResourceManager.GetString("PrimaryOwnerName", resourceCulture);
            }
        }
        
        public static string PrimaryStatus {
            get {
                return ResourceManager.GetString("PrimaryStatus", resourceCulture);
            }
        }
        
        public static string PrimaryUser {
            get {
                return ResourceManager.GetString("PrimaryUser", resourceCulture);
            }
        }
        
        public static string Priority {
            get {
                return ResourceManager.GetString("Priority", resourceCulture);
            }
        }
        
        public static string PriorityInLatestApp {
            get {
                return ResourceManager.GetString("PriorityInLatestApp", resourceCulture);
            }
        }
        
        public static string PrivacyLink {
            get {
                return ResourceManager.GetString("PrivacyLink", resourceCulture);
            }
        }
        
        public static string Private {
            get {
                return ResourceManager.GetString("Private", resourceCulture);
            }
        }
        
        public static string ProcesId {
            get {
                return ResourceManager.GetString("ProcesId", resourceCulture);
            }
        }
        
        public static string Process {
            get {
                return ResourceManager.GetString("Process", resourceCulture);
            }
        }
    }
}
