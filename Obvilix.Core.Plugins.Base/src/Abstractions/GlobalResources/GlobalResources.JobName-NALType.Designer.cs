namespace Obvilix.Core.Plugins.Base.Abstractions.GlobalResources {
    using System;
    
    
    public partial class GlobalResources {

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
        
        public static string June {
            get {
                return ResourceManager.GetString("June", resourceCulture);
            }
        }
        
        public static string KeyboardPasswordStatus {
            get {
                return ResourceManager.GetString("KeyboardPasswordStatus", resourceCulture);
            }
        }
        
        public static string KeyID {
            get {
                return ResourceManager.GetString("KeyID", resourceCulture);
            }
        }
        
        public static string KeyProtectors {
            get {
                return ResourceManager.GetString("KeyProtectors", resourceCulture);
            }
        }
        
        public static string Keys {
            get {
                return ResourceManager.GetString("Keys", resourceCulture);
            }
        }
        
        public static string KeyToDelete {
            get {
                return ResourceManager.GetString("KeyToDelete", resourceCulture);
            }
        }
        
        public static string KeyType {
            get {
                return ResourceManager.GetString("KeyType", resourceCulture);
            }
        }
        
        public static string Keywords {
            get {
                return ResourceManager.GetString("Keywords", resourceCulture);
            }
        }
        
        public static string KillProcess {
            get {
                return ResourceManager.GetString("KillProcess", resourceCulture);
            }
        }
        
        public static string Kind {
            get {
                return ResourceManager.GetString("Kind", resourceCulture);
            }
        }
        
        public static string KioskManager {
            get {
                return ResourceManager.GetString("KioskManager", resourceCulture);
            }
        }
        
        public static string LabManagement {
            get {
                return ResourceManager.GetString("LabManagement", resourceCulture);
            }
        }
        
        public static string Language {
            get {
                return ResourceManager.GetString("Language", resourceCulture);
            }
        }
        
        public static string LanguageEdition {
            get {
                return ResourceManager.GetString("LanguageEdition", resourceCulture);
            }
        }
        
        public static string LanguageID {
            get {
                return ResourceManager.GetString("LanguageID", resourceCulture);
            }
        }
        
        public static string LAPS {
            get {
                return ResourceManager.GetString("LAPS", resourceCulture);
            }
        }
        
        public static string LAPSPassword {
            get {
                return ResourceManager.GetString("LAPSPassword", resourceCulture);
            }
        }
        
        public static string LAPSPasswordExpiration {
            get {
                return ResourceManager.GetString("LAPSPasswordExpiration", resourceCulture);
            }
        }
        
        public static string Last {
            get {
                return ResourceManager.GetString("Last", resourceCulture);
            }
        }
        
        public static string LastActiveTime {
            get {
                return ResourceManager.GetString("LastActiveTime", resourceCulture);
            }
        }
        
        public static string LastBadPasswordAttempt {
            get {
                return ResourceManager.GetString("LastBadPasswordAttempt", resourceCulture);
            }
        }
        
        public static string LastBootTime {
            get {
                return ResourceManager.GetString("LastBootTime", resourceCulture);
            }
        }
        
        public static string LastBootUpTime {
            get {
                return ResourceManager.GetString("LastBootUpTime", resourceCulture);
            }
        }
        
        public static string LastChangeTime {
            get {
                return ResourceManager.GetString("LastChangeTime", resourceCulture);
            }
        }
        
        public static string LastClientCheckTime {
            get {
                return ResourceManager.GetString("LastClientCheckTime", resourceCulture);
            }
        }
        
        public static string LastContacted {
            get {
                return ResourceManager.GetString("LastContacted", resourceCulture);
            }
        }
        
        public static string LastDay {
            get {
                return ResourceManager.GetString("LastDay", resourceCulture);
            }
        }
        
        public static string LastDDR {
            get {
                return ResourceManager.GetString("LastDDR", resourceCulture);
            }
        }
        
        public static string LastDetectionTime {
            get {
                return ResourceManager.GetString("LastDetectionTime", resourceCulture);
            }
        }
        
        public static string LastErrorCode {
            get {
                return ResourceManager.GetString("LastErrorCode", resourceCulture);
            }
        }
        
        public static string LastErrorTime {
            get {
                return ResourceManager.GetString("LastErrorTime", resourceCulture);
            }
        }
        
        public static string LastEvaluated {
            get {
                return ResourceManager.GetString("LastEvaluated", resourceCulture);
            }
        }
        
        public static string LastExitCode {
            get {
                return ResourceManager.GetString("LastExitCode", resourceCulture);
            }
        }
        
        public static string LastHardwareInventoryCycle {
            get {
                return ResourceManager.GetString("LastHardwareInventoryCycle", resourceCulture);
            }
        }
        
        public static string LastHardwareInventoryReport {
            get {
                return ResourceManager.GetString("LastHardwareInventoryReport", resourceCulture);
            }
        }
        
        public static string LastHardwareScan {
            get {
                return ResourceManager.GetString("LastHardwareScan", resourceCulture);
            }
        }
        
        public static string LastHeartbeat {
            get {
                return ResourceManager.GetString("LastHeartbeat", resourceCulture);
            }
        }
        
        public static string LastInstallationError {
            get {
                return ResourceManager.GetString("LastInstallationError", resourceCulture);
            }
        }
        
        public static string LastLoadInfo {
            get {
                return ResourceManager.GetString("LastLoadInfo", resourceCulture);
            }
        }
        
        public static string LastLogon {
            get {
                return ResourceManager.GetString("LastLogon", resourceCulture);
            }
        }
        
        public static string LastLogonTimestamp {
            get {
                return ResourceManager.GetString("LastLogonTimestamp", resourceCulture);
            }
        }
        
        public static string LastLogonUser {
            get {
                return ResourceManager.GetString("LastLogonUser", resourceCulture);
            }
        }
        
        public static string LastLogonUserDomain {
            get {
                return ResourceManager.GetString("LastLogonUserDomain", resourceCulture);
            }
        }
        
        public static string LastLogonUserName {
            get {
                return ResourceManager.GetString("LastLogonUserName", resourceCulture);
            }
        }
        
        public static string LastMemberChangeTime {
            get {
                return ResourceManager.GetString("LastMemberChangeTime", resourceCulture);
            }
        }
        
        public static string LastModifiedBy {
            get {
                return ResourceManager.GetString("LastModifiedBy", resourceCulture);
            }
        }
        
        public static string LastModifiedDate {
            get {
                return ResourceManager.GetString("LastModifiedDate", resourceCulture);
            }
        }
        
        public static string LastMPServerName {
            get {
                return ResourceManager.GetString("LastMPServerName", resourceCulture);
            }
        }
        
        public static string LastPasswordSet {
            get {
                return ResourceManager.GetString("LastPasswordSet", resourceCulture);
            }
        }
        
        public static string LastPolicyRequest {
            get {
                return ResourceManager.GetString("LastPolicyRequest", resourceCulture);
            }
        }
        
        public static string LastRefreshTime {
            get {
                return ResourceManager.GetString("LastRefreshTime", resourceCulture);
            }
        }
        
        public static string LastRestartTime {
            get {
                return ResourceManager.GetString("LastRestartTime", resourceCulture);
            }
        }
        
        public static string LastRunDate {
            get {
                return ResourceManager.GetString("LastRunDate", resourceCulture);
            }
        }
        
        public static string LastRunResult {
            get {
                return ResourceManager.GetString("LastRunResult", resourceCulture);
            }
        }
        
        public static string LastRunStatus {
            get {
                return ResourceManager.GetString("LastRunStatus", resourceCulture);
            }
        }
        
        public static string LastRunTime {
            get {
                return ResourceManager.GetString("LastRunTime", resourceCulture);
            }
        }
        
        public static string LastSoftwareInventoryCycle {
            get {
                return ResourceManager.GetString("LastSoftwareInventoryCycle", resourceCulture);
            }
        }
        
        public static string LastSoftwareInventoryReport {
            get {
                return ResourceManager.GetString("LastSoftwareInventoryReport", resourceCulture);
            }
        }
        
        public static string LastSoftwareScan {
            get {
                return ResourceManager.GetString("LastSoftwareScan", resourceCulture);
            }
        }
        
        public static string LastStarted {
            get {
                return ResourceManager.GetString("LastStarted", resourceCulture);
            }
        }
        
        public static string LastStatusID {
            get {
                return ResourceManager.GetString("LastStatusID", resourceCulture);
            }
        }
        
        public static string LastStatusMessage {
            get {
                return ResourceManager.GetString("LastStatusMessage", resourceCulture);
            }
        }
        
        public static string LastStatusTime {
            get {
                return ResourceManager.GetString("LastStatusTime", resourceCulture);
            }
        }
        
        public static string LastSuccessSyncTimeUTC {
            get {
                return ResourceManager.GetString("LastSuccessSyncTimeUTC", resourceCulture);
            }
        }
        
        public static string LastSummaryTime {
            get {
                return ResourceManager.GetString("LastSummaryTime", resourceCulture);
            }
        }
        
        public static string LastSyncNowRequest {
            get {
                return ResourceManager.GetString("LastSyncNowRequest", resourceCulture);
            }
        }
        
        public static string LastUpdateDate {
            get {
                return ResourceManager.GetString("LastUpdateDate", resourceCulture);
            }
        }
        
        public static string LastUpdateTime {
            get {
                return ResourceManager.GetString("LastUpdateTime", resourceCulture);
            }
        }
        
        public static string LastUsed {
            get {
                return ResourceManager.GetString("LastUsed", resourceCulture);
            }
        }
        
        public static string LastWeek {
            get {
                return ResourceManager.GetString("LastWeek", resourceCulture);
            }
        }
        
        public static string LatestProcessingAttempt {
            get {
                return ResourceManager.GetString("LatestProcessingAttempt", resourceCulture);
            }
        }
        
        public static string Level {
            get {
                return ResourceManager.GetString("Level", resourceCulture);
            }
        }
        
        public static string LicenseID {
            get {
                return ResourceManager.GetString("LicenseID", resourceCulture);
            }
        }
        
        public static string LimitToCollectionID {
            get {
                return ResourceManager.GetString("LimitToCollectionID", resourceCulture);
            }
        }
        
        public static string LimitToCollectionName {
            get {
                return ResourceManager.GetString("LimitToCollectionName", resourceCulture);
            }
        }
        
        public static string ListActionExecutionGroups {
            get {
                return ResourceManager.GetString("ListActionExecutionGroups", resourceCulture);
            }
        }
        
        public static string ListActions {
            get {
                return ResourceManager.GetString("ListActions", resourceCulture);
            }
        }
        
        public static string ListActionsInCategory {
            get {
                return ResourceManager.GetString("ListActionsInCategory", resourceCulture);
            }
        }
        
        public static string ListActionsWithType {
            get {
                return ResourceManager.GetString("ListActionsWithType", resourceCulture);
            }
        }
        
        public static string ListActiveDirectoryServiceConnections {
            get {
                return ResourceManager.GetString("ListActiveDirectoryServiceConnections", resourceCulture);
            }
        }
        
        public static string ListAgents {
            get {
                return ResourceManager.GetString("ListAgents", resourceCulture);
            }
        }
        
        public static string ListClasses {
            get {
                return ResourceManager.GetString("ListClasses", resourceCulture);
            }
        }
        
        public static string ListClassMethods {
            get {
                return ResourceManager.GetString("ListClassMethods", resourceCulture);
            }
        }
        
        public static string ListClientOperations {
            get {
                return ResourceManager.GetString("ListClientOperations", resourceCulture);
            }
        }
        
        public static string ListDisplayName {
            get {
                return ResourceManager.GetString("ListDisplayName", resourceCulture);
            }
        }
        
        public static string ListHives {
            get {
                return ResourceManager.GetString("ListHives", resourceCulture);
            }
        }
        
        public static string ListInstanceMethods {
            get {
                return ResourceManager.GetString("ListInstanceMethods", resourceCulture);
            }
        }
        
        public static string ListInstances {
            get {
                return ResourceManager.GetString("ListInstances", resourceCulture);
            }
        }
        
        public static string ListMemcmServiceConnections {
            get {
                return ResourceManager.GetString("ListMemcmServiceConnections", resourceCulture);
            }
        }
        
        public static string ListNamespaces {
            get {
                return ResourceManager.GetString("ListNamespaces", resourceCulture);
            }
        }
        
        public static string ListOfLanguages {
            get {
                return ResourceManager.GetString("ListOfLanguages", resourceCulture);
            }
        }
        
        public static string ListProfiles {
            get {
                return ResourceManager.GetString("ListProfiles", resourceCulture);
            }
        }
        
        public static string ListProxies {
            get {
                return ResourceManager.GetString("ListProxies", resourceCulture);
            }
        }
        
        public static string ListRoutes {
            get {
                return ResourceManager.GetString("ListRoutes", resourceCulture);
            }
        }
        
        public static string ListScopes {
            get {
                return ResourceManager.GetString("ListScopes", resourceCulture);
            }
        }
        
        public static string ListServices {
            get {
                return ResourceManager.GetString("ListServices", resourceCulture);
            }
        }
        
        public static string ListSoftware {
            get {
                return ResourceManager.GetString("ListSoftware", resourceCulture);
            }
        }
        
        public static string ListSubkeys {
            get {
                return ResourceManager.GetString("ListSubkeys", resourceCulture);
            }
        }
        
        public static string ListTasks {
            get {
                return ResourceManager.GetString("ListTasks", resourceCulture);
            }
        }
        
        public static string ListValues {
            get {
                return ResourceManager.GetString("ListValues", resourceCulture);
            }
        }
        
        public static string LoadComputerSystemInformation {
            get {
                return ResourceManager.GetString("LoadComputerSystemInformation", resourceCulture);
            }
        }
        
        public static string LoadConfigMgrClientCacheInformation {
            get {
                return ResourceManager.GetString("LoadConfigMgrClientCacheInformation", resourceCulture);
            }
        }
        
        public static string LoadConfigMgrClientCacheUsageInformation {
            get {
                return ResourceManager.GetString("LoadConfigMgrClientCacheUsageInformation", resourceCulture);
            }
        }
        
        public static string LoadConfigMgrClientInformation {
            get {
                return ResourceManager.GetString("LoadConfigMgrClientInformation", resourceCulture);
            }
        }
        
        public static string Loaded {
            get {
                return ResourceManager.GetString("Loaded", resourceCulture);
            }
        }
        
        public static string LoadInventoryInformation {
            get {
                return ResourceManager.GetString("LoadInventoryInformation", resourceCulture);
            }
        }
        
        public static string LoadNetworkInformation {
            get {
                return ResourceManager.GetString("LoadNetworkInformation", resourceCulture);
            }
        }
        
        public static string LoadOperatingSystemInformation {
            get {
                return ResourceManager.GetString("LoadOperatingSystemInformation", resourceCulture);
            }
        }
        
        public static string LoadPendingRestartInformation {
            get {
                return ResourceManager.GetString("LoadPendingRestartInformation", resourceCulture);
            }
        }
        
        public static string LocalActions {
            get {
                return ResourceManager.GetString("LocalActions", resourceCulture);
            }
        }
        
        public static string LocalDateTime {
            get {
                return ResourceManager.GetString("LocalDateTime", resourceCulture);
            }
        }
        
        public static string Locale {
            get {
                return ResourceManager.GetString("Locale", resourceCulture);
            }
        }
        
        public static string LocaleID {
            get {
                return ResourceManager.GetString("LocaleID", resourceCulture);
            }
        }
        
        public static string LocalizedCategoryInstanceName {
            get {
                return ResourceManager.GetString("LocalizedCategoryInstanceName", resourceCulture);
            }
        }
        
        public static string LocalizedCategoryInstanceNames {
            get {
                return ResourceManager.GetString("LocalizedCategoryInstanceNames", resourceCulture);
            }
        }
        
        public static string LocalizedDescription {
            get {
                return ResourceManager.GetString("LocalizedDescription", resourceCulture);
            }
        }
        
        public static string LocalizedDisplayName {
            get {
                return ResourceManager.GetString("LocalizedDisplayName", resourceCulture);
            }
        }
        
        public static string LocalizedEulas {
            get {
                return ResourceManager.GetString("LocalizedEulas", resourceCulture);
            }
        }
        
        public static string LocalizedInformation {
            get {
                return ResourceManager.GetString("LocalizedInformation", resourceCulture);
            }
        }
        
        public static string LocalizedInformativeURL {
            get {
                return ResourceManager.GetString("LocalizedInformativeURL", resourceCulture);
            }
        }
        
        public static string LocalizedPropertyLocaleID {
            get {
                return ResourceManager.GetString("LocalizedPropertyLocaleID", resourceCulture);
            }
        }
        
        public static string LocalizedTaskSequenceDescription {
            get {
                return ResourceManager.GetString("LocalizedTaskSequenceDescription", resourceCulture);
            }
        }
        
        public static string LocalizedTaskSequenceName {
            get {
                return ResourceManager.GetString("LocalizedTaskSequenceName", resourceCulture);
            }
        }
        
        public static string LocalMachine {
            get {
                return ResourceManager.GetString("LocalMachine", resourceCulture);
            }
        }
        
        public static string LocalMemberCount {
            get {
                return ResourceManager.GetString("LocalMemberCount", resourceCulture);
            }
        }
        
        public static string LocalOnlyMapping {
            get {
                return ResourceManager.GetString("LocalOnlyMapping", resourceCulture);
            }
        }
        
        public static string LocalPath {
            get {
                return ResourceManager.GetString("LocalPath", resourceCulture);
            }
        }
        
        public static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        public static string Locked {
            get {
                return ResourceManager.GetString("Locked", resourceCulture);
            }
        }
        
        public static string LockPresent {
            get {
                return ResourceManager.GetString("LockPresent", resourceCulture);
            }
        }
        
        public static string LockStatus {
            get {
                return ResourceManager.GetString("LockStatus", resourceCulture);
            }
        }
        
        public static string LogAllowed {
            get {
                return ResourceManager.GetString("LogAllowed", resourceCulture);
            }
        }
        
        public static string LogBlocked {
            get {
                return ResourceManager.GetString("LogBlocked", resourceCulture);
            }
        }
        
        public static string LogFileName {
            get {
                return ResourceManager.GetString("LogFileName", resourceCulture);
            }
        }
        
        public static string LogIgnored {
            get {
                return ResourceManager.GetString("LogIgnored", resourceCulture);
            }
        }
        
        public static string LogMaxSizeKB {
            get {
                return ResourceManager.GetString("LogMaxSizeKB", resourceCulture);
            }
        }
        
        public static string LogOffAllUsers {
            get {
                return ResourceManager.GetString("LogOffAllUsers", resourceCulture);
            }
        }
        
        public static string LogOffUser {
            get {
                return ResourceManager.GetString("LogOffUser", resourceCulture);
            }
        }
        
        public static string LogOffUserSession {
            get {
                return ResourceManager.GetString("LogOffUserSession", resourceCulture);
            }
        }
        
        public static string LogonName {
            get {
                return ResourceManager.GetString("LogonName", resourceCulture);
            }
        }
        
        public static string LogonRequirement {
            get {
                return ResourceManager.GetString("LogonRequirement", resourceCulture);
            }
        }
        
        public static string LooseSourceMapping {
            get {
                return ResourceManager.GetString("LooseSourceMapping", resourceCulture);
            }
        }
        
        public static string LsaCfgFlags {
            get {
                return ResourceManager.GetString("LsaCfgFlags", resourceCulture);
            }
        }
        
        public static string MAC {
            get {
                return ResourceManager.GetString("MAC", resourceCulture);
            }
        }
        
        public static string MACAddresses {
            get {
                return ResourceManager.GetString("MACAddresses", resourceCulture);
            }
        }
        
        public static string MachineDomain {
            get {
                return ResourceManager.GetString("MachineDomain", resourceCulture);
            }
        }
        
        public static string MachineName {
            get {
                return ResourceManager.GetString("MachineName", resourceCulture);
            }
        }
        
        public static string MachinePolicyRetrievalandEvaluationCycle {
            get {
                return ResourceManager.GetString("MachinePolicyRetrievalandEvaluationCycle", resourceCulture);
            }
        }
        
        public static string MachineTarget {
            get {
                return ResourceManager.GetString("MachineTarget", resourceCulture);
            }
        }
        
        public static string Mail {
            get {
                return ResourceManager.GetString("Mail", resourceCulture);
            }
        }
        
        public static string MaintenanceWindows {
            get {
                return ResourceManager.GetString("MaintenanceWindows", resourceCulture);
            }
        }
        
        public static string Major {
            get {
                return ResourceManager.GetString("Major", resourceCulture);
            }
        }
        
        public static string MajorRevision {
            get {
                return ResourceManager.GetString("MajorRevision", resourceCulture);
            }
        }
        
        public static string ManageComputer {
            get {
                return ResourceManager.GetString("ManageComputer", resourceCulture);
            }
        }
        
        public static string ManagementAuthority {
            get {
                return ResourceManager.GetString("ManagementAuthority", resourceCulture);
            }
        }
        
        public static string ManagementPoint {
            get {
                return ResourceManager.GetString("ManagementPoint", resourceCulture);
            }
        }
        
        public static string Manager {
            get {
                return ResourceManager.GetString("Manager", resourceCulture);
            }
        }
        
        public static string Mandatory {
            get {
                return ResourceManager.GetString("Mandatory", resourceCulture);
            }
        }
        
        public static string Manual {
            get {
                return ResourceManager.GetString("Manual", resourceCulture);
            }
        }
        
        public static string Manufacturer {
            get {
                return ResourceManager.GetString("Manufacturer", resourceCulture);
            }
        }
        
        public static string ManufacturerId {
            get {
                return ResourceManager.GetString("ManufacturerId", resourceCulture);
            }
        }
        
        public static string ManufacturerIdTxt {
            get {
                return ResourceManager.GetString("ManufacturerIdTxt", resourceCulture);
            }
        }
        
        public static string ManufacturerVersion {
            get {
                return ResourceManager.GetString("ManufacturerVersion", resourceCulture);
            }
        }
        
        public static string ManufacturerVersionFull20 {
            get {
                return ResourceManager.GetString("ManufacturerVersionFull20", resourceCulture);
            }
        }
        
        public static string ManufacturerVersionInfo {
            get {
                return ResourceManager.GetString("ManufacturerVersionInfo", resourceCulture);
            }
        }
        
        public static string March {
            get {
                return ResourceManager.GetString("March", resourceCulture);
            }
        }
        
        public static string Mask {
            get {
                return ResourceManager.GetString("Mask", resourceCulture);
            }
        }
        
        public static string MaxExecutionTime {
            get {
                return ResourceManager.GetString("MaxExecutionTime", resourceCulture);
            }
        }
        
        public static string Maximum {
            get {
                return ResourceManager.GetString("Maximum", resourceCulture);
            }
        }
        
        public static string MaximumSize {
            get {
                return ResourceManager.GetString("MaximumSize", resourceCulture);
            }
        }
        
        public static string MaxNumberOfProcesses {
            get {
                return ResourceManager.GetString("MaxNumberOfProcesses", resourceCulture);
            }
        }
        
        public static string MaxProcessMemorySize {
            get {
                return ResourceManager.GetString("MaxProcessMemorySize", resourceCulture);
            }
        }
        
        public static string MaxSize {
            get {
                return ResourceManager.GetString("MaxSize", resourceCulture);
            }
        }
        
        public static string May {
            get {
                return ResourceManager.GetString("May", resourceCulture);
            }
        }
        
        public static string MBAM {
            get {
                return ResourceManager.GetString("MBAM", resourceCulture);
            }
        }
        
        public static string MbamAdministrationUri {
            get {
                return ResourceManager.GetString("MbamAdministrationUri", resourceCulture);
            }
        }
        
        public static string MbamCompliance {
            get {
                return ResourceManager.GetString("MbamCompliance", resourceCulture);
            }
        }
        
        public static string MbamComplianceStatusDatabase {
            get {
                return ResourceManager.GetString("MbamComplianceStatusDatabase", resourceCulture);
            }
        }
        
        public static string MbamCsDatabase {
            get {
                return ResourceManager.GetString("MbamCsDatabase", resourceCulture);
            }
        }
        
        public static string MbamPersistentVolumeId {
            get {
                return ResourceManager.GetString("MbamPersistentVolumeId", resourceCulture);
            }
        }
        
        public static string MbamRecoveryAndHardwareDatabase {
            get {
                return ResourceManager.GetString("MbamRecoveryAndHardwareDatabase", resourceCulture);
            }
        }
        
        public static string MbamVolumeType {
            get {
                return ResourceManager.GetString("MbamVolumeType", resourceCulture);
            }
        }
        
        public static string MemberClassName {
            get {
                return ResourceManager.GetString("MemberClassName", resourceCulture);
            }
        }
        
        public static string MemberCount {
            get {
                return ResourceManager.GetString("MemberCount", resourceCulture);
            }
        }
        
        public static string MemberDomain {
            get {
                return ResourceManager.GetString("MemberDomain", resourceCulture);
            }
        }
        
        public static string MemberGuid {
            get {
                return ResourceManager.GetString("MemberGuid", resourceCulture);
            }
        }
        
        public static string MemberID {
            get {
                return ResourceManager.GetString("MemberID", resourceCulture);
            }
        }
        
        public static string MemberName {
            get {
                return ResourceManager.GetString("MemberName", resourceCulture);
            }
        }
        
        public static string Members {
            get {
                return ResourceManager.GetString("Members", resourceCulture);
            }
        }
        
        public static string MembersCount {
            get {
                return ResourceManager.GetString("MembersCount", resourceCulture);
            }
        }
        
        public static string MemberType {
            get {
                return ResourceManager.GetString("MemberType", resourceCulture);
            }
        }
        
        public static string Memory {
            get {
                return ResourceManager.GetString("Memory", resourceCulture);
            }
        }
        
        public static string Message {
            get {
                return ResourceManager.GetString("Message", resourceCulture);
            }
        }
        
        public static string MessageBoxDefault {
            get {
                return ResourceManager.GetString("MessageBoxDefault", resourceCulture);
            }
        }
        
        public static string MessageBoxIcon {
            get {
                return ResourceManager.GetString("MessageBoxIcon", resourceCulture);
            }
        }
        
        public static string MessageBoxType {
            get {
                return ResourceManager.GetString("MessageBoxType", resourceCulture);
            }
        }
        
        public static string MessageCategory {
            get {
                return ResourceManager.GetString("MessageCategory", resourceCulture);
            }
        }
        
        public static string MessageCount {
            get {
                return ResourceManager.GetString("MessageCount", resourceCulture);
            }
        }
        
        public static string MessageFullID {
            get {
                return ResourceManager.GetString("MessageFullID", resourceCulture);
            }
        }
        
        public static string MessageID {
            get {
                return ResourceManager.GetString("MessageID", resourceCulture);
            }
        }
        
        public static string Messages {
            get {
                return ResourceManager.GetString("Messages", resourceCulture);
            }
        }
        
        public static string MessageSeverity {
            get {
                return ResourceManager.GetString("MessageSeverity", resourceCulture);
            }
        }
        
        public static string MessageState {
            get {
                return ResourceManager.GetString("MessageState", resourceCulture);
            }
        }
        
        public static string Method {
            get {
                return ResourceManager.GetString("Method", resourceCulture);
            }
        }
        
        public static string MiddleName {
            get {
                return ResourceManager.GetString("MiddleName", resourceCulture);
            }
        }
        
        public static string MIFFilename {
            get {
                return ResourceManager.GetString("MIFFilename", resourceCulture);
            }
        }
        
        public static string MIFName {
            get {
                return ResourceManager.GetString("MIFName", resourceCulture);
            }
        }
        
        public static string MIFPublisher {
            get {
                return ResourceManager.GetString("MIFPublisher", resourceCulture);
            }
        }
        
        public static string MIFVersion {
            get {
                return ResourceManager.GetString("MIFVersion", resourceCulture);
            }
        }
        
        public static string MigratedObjectNumber {
            get {
                return ResourceManager.GetString("MigratedObjectNumber", resourceCulture);
            }
        }
        
        public static string MigrateWithFolders {
            get {
                return ResourceManager.GetString("MigrateWithFolders", resourceCulture);
            }
        }
        
        public static string MigrationBehavior {
            get {
                return ResourceManager.GetString("MigrationBehavior", resourceCulture);
            }
        }
        
        public static string MigrationID {
            get {
                return ResourceManager.GetString("MigrationID", resourceCulture);
            }
        }
        
        public static string MigrationJob {
            get {
                return ResourceManager.GetString("MigrationJob", resourceCulture);
            }
        }
        
        public static string MigrationStatus {
            get {
                return ResourceManager.GetString("MigrationStatus", resourceCulture);
            }
        }
        
        public static string MigrationType {
            get {
                return ResourceManager.GetString("MigrationType", resourceCulture);
            }
        }
        
        public static string MinCPU {
            get {
                return ResourceManager.GetString("MinCPU", resourceCulture);
            }
        }
        
        public static string MinDiskFree {
            get {
                return ResourceManager.GetString("MinDiskFree", resourceCulture);
            }
        }
        
        public static string MinDiskSize {
            get {
                return ResourceManager.GetString("MinDiskSize", resourceCulture);
            }
        }
        
        public static string Minor {
            get {
                return ResourceManager.GetString("Minor", resourceCulture);
            }
        }
        
        public static string MinorRevision {
            get {
                return ResourceManager.GetString("MinorRevision", resourceCulture);
            }
        }
        
        public static string MinRAM {
            get {
                return ResourceManager.GetString("MinRAM", resourceCulture);
            }
        }
        
        public static string MissingSoftwareUpdates {
            get {
                return ResourceManager.GetString("MissingSoftwareUpdates", resourceCulture);
            }
        }
        
        public static string Mode {
            get {
                return ResourceManager.GetString("Mode", resourceCulture);
            }
        }
        
        public static string Model {
            get {
                return ResourceManager.GetString("Model", resourceCulture);
            }
        }
        
        public static string ModelID {
            get {
                return ResourceManager.GetString("ModelID", resourceCulture);
            }
        }
        
        public static string ModelName {
            get {
                return ResourceManager.GetString("ModelName", resourceCulture);
            }
        }
        
        public static string ModificationTime {
            get {
                return ResourceManager.GetString("ModificationTime", resourceCulture);
            }
        }
        
        public static string ModifiedBy {
            get {
                return ResourceManager.GetString("ModifiedBy", resourceCulture);
            }
        }
        
        public static string ModifiedOn {
            get {
                return ResourceManager.GetString("ModifiedOn", resourceCulture);
            }
        }
        
        public static string Modifier {
            get {
                return ResourceManager.GetString("Modifier", resourceCulture);
            }
        }
        
        public static string ModuleName {
            get {
                return ResourceManager.GetString("ModuleName", resourceCulture);
            }
        }
        
        public static string Monday {
            get {
                return ResourceManager.GetString("Monday", resourceCulture);
            }
        }
        
        public static string MonitoredByScom {
            get {
                return ResourceManager.GetString("MonitoredByScom", resourceCulture);
            }
        }
        
        public static string Monitoring {
            get {
                return ResourceManager.GetString("Monitoring", resourceCulture);
            }
        }
        
        public static string MonitoringFlags {
            get {
                return ResourceManager.GetString("MonitoringFlags", resourceCulture);
            }
        }
        
        public static string MonthlyOnDate {
            get {
                return ResourceManager.GetString("MonthlyOnDate", resourceCulture);
            }
        }
        
        public static string MonthlyOnDay {
            get {
                return ResourceManager.GetString("MonthlyOnDay", resourceCulture);
            }
        }
        
        public static string MonthsOfYear {
            get {
                return ResourceManager.GetString("MonthsOfYear", resourceCulture);
            }
        }
        
        public static string MoveAccountToContainer {
            get {
                return ResourceManager.GetString("MoveAccountToContainer", resourceCulture);
            }
        }
        
        public static string MoveAccountToOU {
            get {
                return ResourceManager.GetString("MoveAccountToOU", resourceCulture);
            }
        }
        
        public static string MoveFile {
            get {
                return ResourceManager.GetString("MoveFile", resourceCulture);
            }
        }
        
        public static string MoveFolder {
            get {
                return ResourceManager.GetString("MoveFolder", resourceCulture);
            }
        }
        
        public static string MsiUninstallString {
            get {
                return ResourceManager.GetString("MsiUninstallString", resourceCulture);
            }
        }
        
        public static string MUILanguages {
            get {
                return ResourceManager.GetString("MUILanguages", resourceCulture);
            }
        }
        
        public static string MultiString {
            get {
                return ResourceManager.GetString("MultiString", resourceCulture);
            }
        }
        
        public static string MustChange {
            get {
                return ResourceManager.GetString("MustChange", resourceCulture);
            }
        }
        
        public static string MuteAudioVolume {
            get {
                return ResourceManager.GetString("MuteAudioVolume", resourceCulture);
            }
        }
        
        public static string NALPath {
            get {
                return ResourceManager.GetString("NALPath", resourceCulture);
            }
        }
        
        public static string NALType {
            get {
                return ResourceManager.GetString("NALType", resourceCulture);
            }
        }
    }
}
