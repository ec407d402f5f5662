#pragma warning disable 1591

namespace Obvilix.Core.Plugins.Base.GlobalResources {
    
    
    public partial class GlobalResources {
        
        public static string GetTpmStatus {
            get {
                return ResourceManager.GetString("GetTpmStatus", resourceCulture);
            }
        }
        
        public static string GetTrend {
            get {
                return ResourceManager.GetString("GetTrend", resourceCulture);
            }
        }
        
        public static string GetTrendList {
            get {
                return ResourceManager.GetString("GetTrendList", resourceCulture);
            }
        }
        
        public static string GetTrends {
            get {
                return ResourceManager.GetString("GetTrends", resourceCulture);
            }
        }
        
        public static string GetTrendSnapshots {
            get {
                return ResourceManager.GetString("GetTrendSnapshots", resourceCulture);
            }
        }
        
        public static string GetTrendSnapshotsByType {
            get {
                return ResourceManager.GetString("GetTrendSnapshotsByType", resourceCulture);
            }
        }
        
        public static string GetUnifiedWriteFilterFeatureStatus {
            get {
                return ResourceManager.GetString("GetUnifiedWriteFilterFeatureStatus", resourceCulture);
            }
        }
        
        public static string GetUnknownDevices {
            get {
                return ResourceManager.GetString("GetUnknownDevices", resourceCulture);
            }
        }
        
        public static string GetUpdates {
            get {
                return ResourceManager.GetString("GetUpdates", resourceCulture);
            }
        }
        
        public static string GetUserCollectionFolders {
            get {
                return ResourceManager.GetString("GetUserCollectionFolders", resourceCulture);
            }
        }
        
        public static string GetUserCollectionMembers {
            get {
                return ResourceManager.GetString("GetUserCollectionMembers", resourceCulture);
            }
        }
        
        public static string GetUserCollectionsinFolder {
            get {
                return ResourceManager.GetString("GetUserCollectionsinFolder", resourceCulture);
            }
        }
        
        public static string GetUserDevices {
            get {
                return ResourceManager.GetString("GetUserDevices", resourceCulture);
            }
        }
        
        public static string GetUserDevicesByUsername {
            get {
                return ResourceManager.GetString("GetUserDevicesByUsername", resourceCulture);
            }
        }
        
        public static string GetUsernameActionsFromPlugins {
            get {
                return ResourceManager.GetString("GetUsernameActionsFromPlugins", resourceCulture);
            }
        }
        
        public static string GetUsernameListActionsFromPlugins {
            get {
                return ResourceManager.GetString("GetUsernameListActionsFromPlugins", resourceCulture);
            }
        }
        
        public static string GetUserPolicyEndpoint {
            get {
                return ResourceManager.GetString("GetUserPolicyEndpoint", resourceCulture);
            }
        }
        
        public static string GetUserProfiles {
            get {
                return ResourceManager.GetString("GetUserProfiles", resourceCulture);
            }
        }
        
        public static string GetUsers {
            get {
                return ResourceManager.GetString("GetUsers", resourceCulture);
            }
        }
        
        public static string GetUserSessions {
            get {
                return ResourceManager.GetString("GetUserSessions", resourceCulture);
            }
        }
        
        public static string GetUserStateMigrations {
            get {
                return ResourceManager.GetString("GetUserStateMigrations", resourceCulture);
            }
        }
        
        public static string GetValue {
            get {
                return ResourceManager.GetString("GetValue", resourceCulture);
            }
        }
        
        public static string GetVirtualHardDisks {
            get {
                return ResourceManager.GetString("GetVirtualHardDisks", resourceCulture);
            }
        }
        
        public static string GetVirtualizationBasedSecuritySettings {
            get {
                return ResourceManager.GetString("GetVirtualizationBasedSecuritySettings", resourceCulture);
            }
        }
        
        public static string GetWindowsFirewallProfiles {
            get {
                return ResourceManager.GetString("GetWindowsFirewallProfiles", resourceCulture);
            }
        }
        
        public static string GetWindowsFirewallRules {
            get {
                return ResourceManager.GetString("GetWindowsFirewallRules", resourceCulture);
            }
        }
        
        public static string GetWriteFilterStatus {
            get {
                return ResourceManager.GetString("GetWriteFilterStatus", resourceCulture);
            }
        }
        
        public static string GivenName {
            get {
                return ResourceManager.GetString("GivenName", resourceCulture);
            }
        }
        
        public static string GiveUserPromptToCancel {
            get {
                return ResourceManager.GetString("GiveUserPromptToCancel", resourceCulture);
            }
        }
        
        public static string Global {
            get {
                return ResourceManager.GetString("Global", resourceCulture);
            }
        }
        
        public static string GlobalCondition {
            get {
                return ResourceManager.GetString("GlobalCondition", resourceCulture);
            }
        }
        
        public static string GlobalConditionType {
            get {
                return ResourceManager.GetString("GlobalConditionType", resourceCulture);
            }
        }
        
        public static string Graph {
            get {
                return ResourceManager.GetString("Graph", resourceCulture);
            }
        }
        
        public static string Group {
            get {
                return ResourceManager.GetString("Group", resourceCulture);
            }
        }
        
        public static string GroupCount {
            get {
                return ResourceManager.GetString("GroupCount", resourceCulture);
            }
        }
        
        public static string GroupID {
            get {
                return ResourceManager.GetString("GroupID", resourceCulture);
            }
        }
        
        public static string GroupPolicyUpdate {
            get {
                return ResourceManager.GetString("GroupPolicyUpdate", resourceCulture);
            }
        }
        
        public static string Guid {
            get {
                return ResourceManager.GetString("Guid", resourceCulture);
            }
        }
        
        public static string HAND {
            get {
                return ResourceManager.GetString("HAND", resourceCulture);
            }
        }
        
        public static string HardwareEncryption {
            get {
                return ResourceManager.GetString("HardwareEncryption", resourceCulture);
            }
        }
        
        public static string HardwareID {
            get {
                return ResourceManager.GetString("HardwareID", resourceCulture);
            }
        }
        
        public static string HardwareInventoryCycle {
            get {
                return ResourceManager.GetString("HardwareInventoryCycle", resourceCulture);
            }
        }
        
        public static string HasBitLockerKey {
            get {
                return ResourceManager.GetString("HasBitLockerKey", resourceCulture);
            }
        }
        
        public static string HasChildFolders {
            get {
                return ResourceManager.GetString("HasChildFolders", resourceCulture);
            }
        }
        
        public static string HasChildObjects {
            get {
                return ResourceManager.GetString("HasChildObjects", resourceCulture);
            }
        }
        
        public static string HasContent {
            get {
                return ResourceManager.GetString("HasContent", resourceCulture);
            }
        }
        
        public static string HasParameters {
            get {
                return ResourceManager.GetString("HasParameters", resourceCulture);
            }
        }
        
        public static string HasProvisionedMember {
            get {
                return ResourceManager.GetString("HasProvisionedMember", resourceCulture);
            }
        }
        
        public static string HasRelationship {
            get {
                return ResourceManager.GetString("HasRelationship", resourceCulture);
            }
        }
        
        public static string HasSubcollections {
            get {
                return ResourceManager.GetString("HasSubcollections", resourceCulture);
            }
        }
        
        public static string HasSubfolders {
            get {
                return ResourceManager.GetString("HasSubfolders", resourceCulture);
            }
        }
        
        public static string HeaderText {
            get {
                return ResourceManager.GetString("HeaderText", resourceCulture);
            }
        }
        
        public static string HealthCheckEnabled {
            get {
                return ResourceManager.GetString("HealthCheckEnabled", resourceCulture);
            }
        }
        
        public static string HealthCheckPriority {
            get {
                return ResourceManager.GetString("HealthCheckPriority", resourceCulture);
            }
        }
        
        public static string HealthCheckSchedule {
            get {
                return ResourceManager.GetString("HealthCheckSchedule", resourceCulture);
            }
        }
        
        public static string HeartbeatInterval {
            get {
                return ResourceManager.GetString("HeartbeatInterval", resourceCulture);
            }
        }
        
        public static string HeatGeneration {
            get {
                return ResourceManager.GetString("HeatGeneration", resourceCulture);
            }
        }
        
        public static string Hidden {
            get {
                return ResourceManager.GetString("Hidden", resourceCulture);
            }
        }
        
        public static string HighImpact {
            get {
                return ResourceManager.GetString("HighImpact", resourceCulture);
            }
        }
        
        public static string HighImpactTaskSequence {
            get {
                return ResourceManager.GetString("HighImpactTaskSequence", resourceCulture);
            }
        }
        
        public static string Hive {
            get {
                return ResourceManager.GetString("Hive", resourceCulture);
            }
        }
        
        public static string HomeDirectory {
            get {
                return ResourceManager.GetString("HomeDirectory", resourceCulture);
            }
        }
        
        public static string HomeDrive {
            get {
                return ResourceManager.GetString("HomeDrive", resourceCulture);
            }
        }
        
        public static string Host {
            get {
                return ResourceManager.GetString("Host", resourceCulture);
            }
        }
        
        public static string HostingBoard {
            get {
                return ResourceManager.GetString("HostingBoard", resourceCulture);
            }
        }
        
        public static string HostName {
            get {
                return ResourceManager.GetString("HostName", resourceCulture);
            }
        }
        
        public static string HostNameType {
            get {
                return ResourceManager.GetString("HostNameType", resourceCulture);
            }
        }
        
        public static string HotfixID {
            get {
                return ResourceManager.GetString("HotfixID", resourceCulture);
            }
        }
        
        public static string HotSwappable {
            get {
                return ResourceManager.GetString("HotSwappable", resourceCulture);
            }
        }
        
        public static string HTTPPort {
            get {
                return ResourceManager.GetString("HTTPPort", resourceCulture);
            }
        }
        
        public static string HTTPSPort {
            get {
                return ResourceManager.GetString("HTTPSPort", resourceCulture);
            }
        }
        
        public static string Icon {
            get {
                return ResourceManager.GetString("Icon", resourceCulture);
            }
        }
        
        public static string IconSize {
            get {
                return ResourceManager.GetString("IconSize", resourceCulture);
            }
        }
        
        public static string ID {
            get {
                return ResourceManager.GetString("ID", resourceCulture);
            }
        }
        
        public static string IdentificationCode {
            get {
                return ResourceManager.GetString("IdentificationCode", resourceCulture);
            }
        }
        
        public static string IdentifyingNumber {
            get {
                return ResourceManager.GetString("IdentifyingNumber", resourceCulture);
            }
        }
        
        public static string IdentityGUID {
            get {
                return ResourceManager.GetString("IdentityGUID", resourceCulture);
            }
        }
        
        public static string IdnHost {
            get {
                return ResourceManager.GetString("IdnHost", resourceCulture);
            }
        }
        
        public static string IfOfflineServicable {
            get {
                return ResourceManager.GetString("IfOfflineServicable", resourceCulture);
            }
        }
        
        public static string IGNORE {
            get {
                return ResourceManager.GetString("IGNORE", resourceCulture);
            }
        }
        
        public static string IgnoreAddressSchedule {
            get {
                return ResourceManager.GetString("IgnoreAddressSchedule", resourceCulture);
            }
        }
        
        public static string ImageDiskLayout {
            get {
                return ResourceManager.GetString("ImageDiskLayout", resourceCulture);
            }
        }
        
        public static string ImageIndex {
            get {
                return ResourceManager.GetString("ImageIndex", resourceCulture);
            }
        }
        
        public static string ImageOSVersion {
            get {
                return ResourceManager.GetString("ImageOSVersion", resourceCulture);
            }
        }
        
        public static string ImagePath {
            get {
                return ResourceManager.GetString("ImagePath", resourceCulture);
            }
        }
        
        public static string ImageProperty {
            get {
                return ResourceManager.GetString("ImageProperty", resourceCulture);
            }
        }
        
        public static string ImageType {
            get {
                return ResourceManager.GetString("ImageType", resourceCulture);
            }
        }
        
        public static string IMEI {
            get {
                return ResourceManager.GetString("IMEI", resourceCulture);
            }
        }
        
        public static string ImmediateBaseObject {
            get {
                return ResourceManager.GetString("ImmediateBaseObject", resourceCulture);
            }
        }
        
        public static string InBundle {
            get {
                return ResourceManager.GetString("InBundle", resourceCulture);
            }
        }
        
        public static string IncludeAdvancedFeatures {
            get {
                return ResourceManager.GetString("IncludeAdvancedFeatures", resourceCulture);
            }
        }
        
        public static string IncludeExcludeCollectionsCount {
            get {
                return ResourceManager.GetString("IncludeExcludeCollectionsCount", resourceCulture);
            }
        }
        
        public static string IncludeLAPS {
            get {
                return ResourceManager.GetString("IncludeLAPS", resourceCulture);
            }
        }
        
        public static string InfectedCount {
            get {
                return ResourceManager.GetString("InfectedCount", resourceCulture);
            }
        }
        
        public static string INFORMATION {
            get {
                return ResourceManager.GetString("INFORMATION", resourceCulture);
            }
        }
        
        public static string Infos {
            get {
                return ResourceManager.GetString("Infos", resourceCulture);
            }
        }
        
        public static string InfraredSupported {
            get {
                return ResourceManager.GetString("InfraredSupported", resourceCulture);
            }
        }
        
        public static string InheritanceFlags {
            get {
                return ResourceManager.GetString("InheritanceFlags", resourceCulture);
            }
        }
        
        public static string InheritOnly {
            get {
                return ResourceManager.GetString("InheritOnly", resourceCulture);
            }
        }

        public static string InitialLoadInfo {
            get {
                return ResourceManager.GetString("InitialLoadInfo", resourceCulture);
            }
        }

        public static string InputParameters {
            get {
                return ResourceManager.GetString("InputParameters", resourceCulture);
            }
        }

        public static string InputParametersRequired {
            get {
                return ResourceManager.GetString("InputParametersRequired", resourceCulture);
            }
        }

        public static string InRegistry {
            get {
                return ResourceManager.GetString("InRegistry", resourceCulture);
            }
        }

        public static string Insstring1 {
            get {
                return ResourceManager.GetString("Insstring1", resourceCulture);
            }
        }

        public static string Insstring10 {
            get {
                return ResourceManager.GetString("Insstring10", resourceCulture);
            }
        }

        public static string Insstring2 {
            get {
                return ResourceManager.GetString("Insstring2", resourceCulture);
            }
        }

        public static string Insstring3 {
            get {
                return ResourceManager.GetString("Insstring3", resourceCulture);
            }
        }

        public static string Insstring4 {
            get {
                return ResourceManager.GetString("Insstring4", resourceCulture);
            }
        }

        public static string Insstring5 {
            get {
                return ResourceManager.GetString("Insstring5", resourceCulture);
            }
        }

        public static string Insstring6 {
            get {
                return ResourceManager.GetString("Insstring6", resourceCulture);
            }
        }

        public static string Insstring7 {
            get {
                return ResourceManager.GetString("Insstring7", resourceCulture);
            }
        }

        public static string Insstring8 {
            get {
                return ResourceManager.GetString("Insstring8", resourceCulture);
            }
        }

        public static string Insstring9 {
            get {
                return ResourceManager.GetString("Insstring9", resourceCulture);
            }
        }

        public static string InstallableLanguages {
            get {
                return ResourceManager.GetString("InstallableLanguages", resourceCulture);
            }
        }

        public static string InstallApplication {
            get {
                return ResourceManager.GetString("InstallApplication", resourceCulture);
            }
        }

        public static string InstallApplicationOrProgram {
            get {
                return ResourceManager.GetString("InstallApplicationOrProgram", resourceCulture);
            }
        }

        public static string InstallationErrorCode {
            get {
                return ResourceManager.GetString("InstallationErrorCode", resourceCulture);
            }
        }

        public static string InstallationState {
            get {
                return ResourceManager.GetString("InstallationState", resourceCulture);
            }
        }

        public static string InstallDate {
            get {
                return ResourceManager.GetString("InstallDate", resourceCulture);
            }
        }

        public static string InstallDateDomain {
            get {
                return ResourceManager.GetString("InstallDateDomain", resourceCulture);
            }
        }

        public static string InstallDir {
            get {
                return ResourceManager.GetString("InstallDir", resourceCulture);
            }
        }

        public static string InstalledBy {
            get {
                return ResourceManager.GetString("InstalledBy", resourceCulture);
            }
        }

        public static string InstalledDate {
            get {
                return ResourceManager.GetString("InstalledDate", resourceCulture);
            }
        }

        public static string InstalledOn {
            get {
                return ResourceManager.GetString("InstalledOn", resourceCulture);
            }
        }

        public static string InstalledSoftware {
            get {
                return ResourceManager.GetString("InstalledSoftware", resourceCulture);
            }
        }

        public static string InstallProgram {
            get {
                return ResourceManager.GetString("InstallProgram", resourceCulture);
            }
        }

        public static string InstallSoftwareUpdates {
            get {
                return ResourceManager.GetString("InstallSoftwareUpdates", resourceCulture);
            }
        }

        public static string InstallSoftwareUpdatesByID {
            get {
                return ResourceManager.GetString("InstallSoftwareUpdatesByID", resourceCulture);
            }
        }

        public static string InstallState {
            get {
                return ResourceManager.GetString("InstallState", resourceCulture);
            }
        }

        public static string InstallUnifiedWriteFilter {
            get {
                return ResourceManager.GetString("InstallUnifiedWriteFilter", resourceCulture);
            }
        }

        public static string InstallUserApplication {
            get {
                return ResourceManager.GetString("InstallUserApplication", resourceCulture);
            }
        }

        public static string InstanceData {
            get {
                return ResourceManager.GetString("InstanceData", resourceCulture);
            }
        }

        public static string InstanceId {
            get {
                return ResourceManager.GetString("InstanceId", resourceCulture);
            }
        }

        public static string InstanceKey {
            get {
                return ResourceManager.GetString("InstanceKey", resourceCulture);
            }
        }

        public static string InstanceNameParam1 {
            get {
                return ResourceManager.GetString("InstanceNameParam1", resourceCulture);
            }
        }

        public static string InstanceNameParam2 {
            get {
                return ResourceManager.GetString("InstanceNameParam2", resourceCulture);
            }
        }

        public static string InstanceNameParam3 {
            get {
                return ResourceManager.GetString("InstanceNameParam3", resourceCulture);
            }
        }

        public static string InstancePath {
            get {
                return ResourceManager.GetString("InstancePath", resourceCulture);
            }
        }

        public static string Integer {
            get {
                return ResourceManager.GetString("Integer", resourceCulture);
            }
        }

        public static string InteractiveCommandPrompt {
            get {
                return ResourceManager.GetString("InteractiveCommandPrompt", resourceCulture);
            }
        }

        public static string InteractivePowerShellPrompt {
            get {
                return ResourceManager.GetString("InteractivePowerShellPrompt", resourceCulture);
            }
        }

        public static string InternetEnabled {
            get {
                return ResourceManager.GetString("InternetEnabled", resourceCulture);
            }
        }

        public static string InternetFacing {
            get {
                return ResourceManager.GetString("InternetFacing", resourceCulture);
            }
        }

        public static string InternetManagementPoint {
            get {
                return ResourceManager.GetString("InternetManagementPoint", resourceCulture);
            }
        }

        public static string InternetUrlWhiltelist {
            get {
                return ResourceManager.GetString("InternetUrlWhiltelist", resourceCulture);
            }
        }

        public static string InUse {
            get {
                return ResourceManager.GetString("InUse", resourceCulture);
            }
        }

        public static string InvokeMethod {
            get {
                return ResourceManager.GetString("InvokeMethod", resourceCulture);
            }
        }

        public static string InWMI {
            get {
                return ResourceManager.GetString("InWMI", resourceCulture);
            }
        }

        public static string IP {
            get {
                return ResourceManager.GetString("IP", resourceCulture);
            }
        }

        public static string IPAddress {
            get {
                return ResourceManager.GetString("IPAddress", resourceCulture);
            }
        }

        public static string IPAddresses {
            get {
                return ResourceManager.GetString("IPAddresses", resourceCulture);
            }
        }

        public static string IPSubnets {
            get {
                return ResourceManager.GetString("IPSubnets", resourceCulture);
            }
        }

        public static string IPv6Addresses {
            get {
                return ResourceManager.GetString("IPv6Addresses", resourceCulture);
            }
        }

        public static string IPv6Prefixes {
            get {
                return ResourceManager.GetString("IPv6Prefixes", resourceCulture);
            }
        }

        public static string IsAbsoluteUri {
            get {
                return ResourceManager.GetString("IsAbsoluteUri", resourceCulture);
            }
        }

        public static string IsAccountEnabled {
            get {
                return ResourceManager.GetString("IsAccountEnabled", resourceCulture);
            }
        }

        public static string IsActivated {
            get {
                return ResourceManager.GetString("IsActivated", resourceCulture);
            }
        }

        public static string IsActive {
            get {
                return ResourceManager.GetString("IsActive", resourceCulture);
            }
        }

        public static string IsAllowed {
            get {
                return ResourceManager.GetString("IsAllowed", resourceCulture);
            }
        }

        public static string IsAlwaysInternet {
            get {
                return ResourceManager.GetString("IsAlwaysInternet", resourceCulture);
            }
        }

        public static string IsAOACCapable {
            get {
                return ResourceManager.GetString("IsAOACCapable", resourceCulture);
            }
        }

        public static string IsAOCCapable {
            get {
                return ResourceManager.GetString("IsAOCCapable", resourceCulture);
            }
        }

        public static string IsAppModelApplication {
            get {
                return ResourceManager.GetString("IsAppModelApplication", resourceCulture);
            }
        }

        public static string IsApproved {
            get {
                return ResourceManager.GetString("IsApproved", resourceCulture);
            }
        }

        public static string IsAssigned {
            get {
                return ResourceManager.GetString("IsAssigned", resourceCulture);
            }
        }

        public static string IsAssignedToUser {
            get {
                return ResourceManager.GetString("IsAssignedToUser", resourceCulture);
            }
        }

        public static string IsAutoProvisioningEnabled {
            get {
                return ResourceManager.GetString("IsAutoProvisioningEnabled", resourceCulture);
            }
        }

        public static string IsAutoUnlockEnabled {
            get {
                return ResourceManager.GetString("IsAutoUnlockEnabled", resourceCulture);
            }
        }

        public static string IsBlocked {
            get {
                return ResourceManager.GetString("IsBlocked", resourceCulture);
            }
        }

        public static string IsBroken {
            get {
                return ResourceManager.GetString("IsBroken", resourceCulture);
            }
        }

        public static string IsBuiltIn {
            get {
                return ResourceManager.GetString("IsBuiltIn", resourceCulture);
            }
        }

        public static string IsBundle {
            get {
                return ResourceManager.GetString("IsBundle", resourceCulture);
            }
        }

        public static string IsChild {
            get {
                return ResourceManager.GetString("IsChild", resourceCulture);
            }
        }

        public static string IsClient {
            get {
                return ResourceManager.GetString("IsClient", resourceCulture);
            }
        }

        public static string IsClientAMT30Compatible {
            get {
                return ResourceManager.GetString("IsClientAMT30Compatible", resourceCulture);
            }
        }

        public static string IsContentProvisioned {
            get {
                return ResourceManager.GetString("IsContentProvisioned", resourceCulture);
            }
        }

        public static string IsCovered {
            get {
                return ResourceManager.GetString("IsCovered", resourceCulture);
            }
        }

        public static string IsDefaultPort {
            get {
                return ResourceManager.GetString("IsDefaultPort", resourceCulture);
            }
        }

        public static string IsDeleted {
            get {
                return ResourceManager.GetString("IsDeleted", resourceCulture);
            }
        }

        public static string IsDeployable {
            get {
                return ResourceManager.GetString("IsDeployable", resourceCulture);
            }
        }

        public static string IsDeployed {
            get {
                return ResourceManager.GetString("IsDeployed", resourceCulture);
            }
        }

        public static string IsDigest {
            get {
                return ResourceManager.GetString("IsDigest", resourceCulture);
            }
        }

        public static string IsDPMonEnabled {
            get {
                return ResourceManager.GetString("IsDPMonEnabled", resourceCulture);
            }
        }

        public static string IsEnabled {
            get {
                return ResourceManager.GetString("IsEnabled", resourceCulture);
            }
        }

        public static string IsExcluded {
            get {
                return ResourceManager.GetString("IsExcluded", resourceCulture);
            }
        }

        public static string IsExpired {
            get {
                return ResourceManager.GetString("IsExpired", resourceCulture);
            }
        }

        public static string IsFile {
            get {
                return ResourceManager.GetString("IsFile", resourceCulture);
            }
        }

        public static string IsFips {
            get {
                return ResourceManager.GetString("IsFips", resourceCulture);
            }
        }

        public static string IsGettable {
            get {
                return ResourceManager.GetString("IsGettable", resourceCulture);
            }
        }

        public static string IsGroup {
            get {
                return ResourceManager.GetString("IsGroup", resourceCulture);
            }
        }

        public static string IsHidden {
            get {
                return ResourceManager.GetString("IsHidden", resourceCulture);
            }
        }

        public static string IsIgnored {
            get {
                return ResourceManager.GetString("IsIgnored", resourceCulture);
            }
        }

        public static string IsInstance {
            get {
                return ResourceManager.GetString("IsInstance", resourceCulture);
            }
        }

        public static string IsIntegratedAuth {
            get {
                return ResourceManager.GetString("IsIntegratedAuth", resourceCulture);
            }
        }

        public static string IsInternetEnabled {
            get {
                return ResourceManager.GetString("IsInternetEnabled", resourceCulture);
            }
        }

        public static string IsLatest {
            get {
                return ResourceManager.GetString("IsLatest", resourceCulture);
            }
        }

        public static string IsLocal {
            get {
                return ResourceManager.GetString("IsLocal", resourceCulture);
            }
        }

        public static string IsLockedOut {
            get {
                return ResourceManager.GetString("IsLockedOut", resourceCulture);
            }
        }

        public static string IsLoopback {
            get {
                return ResourceManager.GetString("IsLoopback", resourceCulture);
            }
        }

        public static string IsMachineChangesPersisted {
            get {
                return ResourceManager.GetString("IsMachineChangesPersisted", resourceCulture);
            }
        }

        public static string IsMDMActive {
            get {
                return ResourceManager.GetString("IsMDMActive", resourceCulture);
            }
        }

        public static string IsMetadataOnlyUpdate {
            get {
                return ResourceManager.GetString("IsMetadataOnlyUpdate", resourceCulture);
            }
        }

        public static string IsMulticast {
            get {
                return ResourceManager.GetString("IsMulticast", resourceCulture);
            }
        }

        public static string IsObsolete {
            get {
                return ResourceManager.GetString("IsObsolete", resourceCulture);
            }
        }

        public static string IsOfflineServicable {
            get {
                return ResourceManager.GetString("IsOfflineServicable", resourceCulture);
            }
        }

        public static string IsOfflineServiceable {
            get {
                return ResourceManager.GetString("IsOfflineServiceable", resourceCulture);
            }
        }

        public static string IsOwned {
            get {
                return ResourceManager.GetString("IsOwned", resourceCulture);
            }
        }

        public static string IsOwnerClearDisabled {
            get {
                return ResourceManager.GetString("IsOwnerClearDisabled", resourceCulture);
            }
        }

        public static string IsOwnershipAllowed {
            get {
                return ResourceManager.GetString("IsOwnershipAllowed", resourceCulture);
            }
        }

        public static string IsPeerDP {
            get {
                return ResourceManager.GetString("IsPeerDP", resourceCulture);
            }
        }

        public static string IsPhysicalClearDisabled {
            get {
                return ResourceManager.GetString("IsPhysicalClearDisabled", resourceCulture);
            }
        }

        public static string IsPortableOperatingSystem {
            get {
                return ResourceManager.GetString("IsPortableOperatingSystem", resourceCulture);
            }
        }

        public static string IsPredefinedPackage {
            get {
                return ResourceManager.GetString("IsPredefinedPackage", resourceCulture);
            }
        }

        public static string IsProtected {
            get {
                return ResourceManager.GetString("IsProtected", resourceCulture);
            }
        }

        public static string IsProvisioned {
            get {
                return ResourceManager.GetString("IsProvisioned", resourceCulture);
            }
        }

        public static string IsPullDP {
            get {
                return ResourceManager.GetString("IsPullDP", resourceCulture);
            }
        }

        public static string IsPXE {
            get {
                return ResourceManager.GetString("IsPXE", resourceCulture);
            }
        }

        public static string IsQuarantined {
            get {
                return ResourceManager.GetString("IsQuarantined", resourceCulture);
            }
        }

        public static string IsReadOnly {
            get {
                return ResourceManager.GetString("IsReadOnly", resourceCulture);
            }
        }

        public static string IsReady {
            get {
                return ResourceManager.GetString("IsReady", resourceCulture);
            }
        }

        public static string IsObvilixFastChannelCapable {
            get {
                return ResourceManager.GetString("IsObvilixFastChannelCapable", resourceCulture);
            }
        }

        public static string IsReferenceCollection {
            get {
                return ResourceManager.GetString("IsReferenceCollection", resourceCulture);
            }
        }

        public static string IsRestored {
            get {
                return ResourceManager.GetString("IsRestored", resourceCulture);
            }
        }

        public static string IsSecAdminRole {
            get {
                return ResourceManager.GetString("IsSecAdminRole", resourceCulture);
            }
        }

        public static string IsSecurityGroup {
            get {
                return ResourceManager.GetString("IsSecurityGroup", resourceCulture);
            }
        }

        public static string IsSettable {
            get {
                return ResourceManager.GetString("IsSettable", resourceCulture);
            }
        }

        public static string IsSigned {
            get {
                return ResourceManager.GetString("IsSigned", resourceCulture);
            }
        }

        public static string IsSuccessful {
            get {
                return ResourceManager.GetString("IsSuccessful", resourceCulture);
            }
        }

        public static string IssuedTo {
            get {
                return ResourceManager.GetString("IssuedTo", resourceCulture);
            }
        }

        public static string IsSuperseded {
            get {
                return ResourceManager.GetString("IsSuperseded", resourceCulture);
            }
        }

        public static string IsSuperseding {
            get {
                return ResourceManager.GetString("IsSuperseding", resourceCulture);
            }
        }

        public static string IsSupervised {
            get {
                return ResourceManager.GetString("IsSupervised", resourceCulture);
            }
        }

        public static string IsUnc {
            get {
                return ResourceManager.GetString("IsUnc", resourceCulture);
            }
        }

        public static string IsUpgrade {
            get {
                return ResourceManager.GetString("IsUpgrade", resourceCulture);
            }
        }

        public static string IsUserDefined {
            get {
                return ResourceManager.GetString("IsUserDefined", resourceCulture);
            }
        }

        public static string IsValid {
            get {
                return ResourceManager.GetString("IsValid", resourceCulture);
            }
        }

        public static string ISVData {
            get {
                return ResourceManager.GetString("ISVData", resourceCulture);
            }
        }

        public static string ISVDataSize {
            get {
                return ResourceManager.GetString("ISVDataSize", resourceCulture);
            }
        }

        public static string IsVersionCompatible {
            get {
                return ResourceManager.GetString("IsVersionCompatible", resourceCulture);
            }
        }

        public static string IsVirtualMachine {
            get {
                return ResourceManager.GetString("IsVirtualMachine", resourceCulture);
            }
        }

        public static string ISVString {
            get {
                return ResourceManager.GetString("ISVString", resourceCulture);
            }
        }

        public static string IsWriteFilterCapable {
            get {
                return ResourceManager.GetString("IsWriteFilterCapable", resourceCulture);
            }
        }

        public static string Item1 {
            get {
                return ResourceManager.GetString("Item1", resourceCulture);
            }
        }
        
        public static string Item2 {
            get {
                return ResourceManager.GetString("Item2", resourceCulture);
            }
        }
        
        public static string ItemName {
            get {
                return ResourceManager.GetString("ItemName", resourceCulture);
            }
        }
        
        public static string ItemType {
            get {
                return ResourceManager.GetString("ItemType", resourceCulture);
            }
        }
        
        public static string January {
            get {
                return ResourceManager.GetString("January", resourceCulture);
            }
        }
        
        public static string JobID {
            get {
                return ResourceManager.GetString("JobID", resourceCulture);
            }
        }
        
        public static string JobIDs {
            get {
                return ResourceManager.GetString("JobIDs", resourceCulture);
            }
        }
        
        public static string JobName {
            get {
                return ResourceManager.GetString("JobName", resourceCulture);
            }
        }
        
        public static string July {
            get {
                return ResourceManager.GetString("July", resourceCulture);
            }
        }
    }
}
