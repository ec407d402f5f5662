namespace Obvilix.Core.Plugins.Base.GlobalResources {
    using System;
    
    
    /// <summary>
    ///   Class for looking up localized strings.
    /// </summary>
    public partial class GlobalResources {

        public static string CAErrorLocation {
            get {
                return ResourceManager.GetString("CAErrorLocation", resourceCulture);
            }
        }
        
        public static string CAIsCompliant {
            get {
                return ResourceManager.GetString("CAIsCompliant", resourceCulture);
            }
        }
        
        public static string CANCEL {
            get {
                return ResourceManager.GetString("CANCEL", resourceCulture);
            }
        }
        
        public static string CancelAction {
            get {
                return ResourceManager.GetString("CancelAction", resourceCulture);
            }
        }
        
        public static string CancelShutdown {
            get {
                return ResourceManager.GetString("CancelShutdown", resourceCulture);
            }
        }
        
        public static string CANCELTRYCONTINUE {
            get {
                return ResourceManager.GetString("CANCELTRYCONTINUE", resourceCulture);
            }
        }
        
        public static string Caption {
            get {
                return ResourceManager.GetString("Caption", resourceCulture);
            }
        }
        
        public static string Category {
            get {
                return ResourceManager.GetString("Category", resourceCulture);
            }
        }
        
        public static string CategoryDescription {
            get {
                return ResourceManager.GetString("CategoryDescription", resourceCulture);
            }
        }
        
        public static string CategoryID {
            get {
                return ResourceManager.GetString("CategoryID", resourceCulture);
            }
        }
        
        public static string CategoryInstance_UniqueID {
            get {
                return ResourceManager.GetString("CategoryInstance_UniqueID", resourceCulture);
            }
        }
        
        public static string CategoryInstance_UniqueIDs {
            get {
                return ResourceManager.GetString("CategoryInstance_UniqueIDs", resourceCulture);
            }
        }
        
        public static string CategoryInstanceID {
            get {
                return ResourceManager.GetString("CategoryInstanceID", resourceCulture);
            }
        }
        
        public static string CategoryName {
            get {
                return ResourceManager.GetString("CategoryName", resourceCulture);
            }
        }
        
        public static string CategoryNames {
            get {
                return ResourceManager.GetString("CategoryNames", resourceCulture);
            }
        }
        
        public static string CategoryTypeName {
            get {
                return ResourceManager.GetString("CategoryTypeName", resourceCulture);
            }
        }
        
        public static string Certificate {
            get {
                return ResourceManager.GetString("Certificate", resourceCulture);
            }
        }
        
        public static string Certificates {
            get {
                return ResourceManager.GetString("Certificates", resourceCulture);
            }
        }
        
        public static string CertificateType {
            get {
                return ResourceManager.GetString("CertificateType", resourceCulture);
            }
        }
        
        public static string ChangeCacheSize {
            get {
                return ResourceManager.GetString("ChangeCacheSize", resourceCulture);
            }
        }
        
        public static string ChangeEnrollmentSettings {
            get {
                return ResourceManager.GetString("ChangeEnrollmentSettings", resourceCulture);
            }
        }
        
        public static string ChangeLogin {
            get {
                return ResourceManager.GetString("ChangeLogin", resourceCulture);
            }
        }
        
        public static string ChangePermissions {
            get {
                return ResourceManager.GetString("ChangePermissions", resourceCulture);
            }
        }
        
        public static string ChangeSetting {
            get {
                return ResourceManager.GetString("ChangeSetting", resourceCulture);
            }
        }
        
        public static string ChangeStartMode {
            get {
                return ResourceManager.GetString("ChangeStartMode", resourceCulture);
            }
        }
        
        public static string ChassisBootupState {
            get {
                return ResourceManager.GetString("ChassisBootupState", resourceCulture);
            }
        }
        
        public static string ChassisTypes {
            get {
                return ResourceManager.GetString("ChassisTypes", resourceCulture);
            }
        }
        
        public static string CheckPoint {
            get {
                return ResourceManager.GetString("CheckPoint", resourceCulture);
            }
        }
        
        public static string CI_ID {
            get {
                return ResourceManager.GetString("CI_ID", resourceCulture);
            }
        }
        
        public static string CI_UniqueID {
            get {
                return ResourceManager.GetString("CI_UniqueID", resourceCulture);
            }
        }
        
        public static string CIType_ID {
            get {
                return ResourceManager.GetString("CIType_ID", resourceCulture);
            }
        }
        
        public static string CIVersion {
            get {
                return ResourceManager.GetString("CIVersion", resourceCulture);
            }
        }
        
        public static string ClassesRoot {
            get {
                return ResourceManager.GetString("ClassesRoot", resourceCulture);
            }
        }
        
        public static string ClassName {
            get {
                return ResourceManager.GetString("ClassName", resourceCulture);
            }
        }
        
        public static string ClearCache {
            get {
                return ResourceManager.GetString("ClearCache", resourceCulture);
            }
        }
        
        public static string ClearScopeCache {
            get {
                return ResourceManager.GetString("ClearScopeCache", resourceCulture);
            }
        }
        
        public static string ClearTpm {
            get {
                return ResourceManager.GetString("ClearTpm", resourceCulture);
            }
        }
        
        public static string Client {
            get {
                return ResourceManager.GetString("Client", resourceCulture);
            }
        }
        
        public static string ClientActiveStatus {
            get {
                return ResourceManager.GetString("ClientActiveStatus", resourceCulture);
            }
        }
        
        public static string ClientActivityStatus {
            get {
                return ResourceManager.GetString("ClientActivityStatus", resourceCulture);
            }
        }
        
        public static string ClientCacheGeneralInformation {
            get {
                return ResourceManager.GetString("ClientCacheGeneralInformation", resourceCulture);
            }
        }
        
        public static string ClientCacheInformation {
            get {
                return ResourceManager.GetString("ClientCacheInformation", resourceCulture);
            }
        }
        
        public static string ClientCertType {
            get {
                return ResourceManager.GetString("ClientCertType", resourceCulture);
            }
        }
        
        public static string ClientCheckPass {
            get {
                return ResourceManager.GetString("ClientCheckPass", resourceCulture);
            }
        }
        
        public static string ClientEdition {
            get {
                return ResourceManager.GetString("ClientEdition", resourceCulture);
            }
        }
        
        public static string ClientExecutionHistory {
            get {
                return ResourceManager.GetString("ClientExecutionHistory", resourceCulture);
            }
        }
        
        public static string ClientId {
            get {
                return ResourceManager.GetString("ClientId", resourceCulture);
            }
        }
        
        public static string ClientInstalledComponents {
            get {
                return ResourceManager.GetString("ClientInstalledComponents", resourceCulture);
            }
        }
        
        public static string ClientRemediationSuccess {
            get {
                return ResourceManager.GetString("ClientRemediationSuccess", resourceCulture);
            }
        }
        
        public static string ClientSettings {
            get {
                return ResourceManager.GetString("ClientSettings", resourceCulture);
            }
        }
        
        public static string ClientState {
            get {
                return ResourceManager.GetString("ClientState", resourceCulture);
            }
        }
        
        public static string ClientType {
            get {
                return ResourceManager.GetString("ClientType", resourceCulture);
            }
        }
        
        public static string ClientVersion {
            get {
                return ResourceManager.GetString("ClientVersion", resourceCulture);
            }
        }
        
        public static string ClosedBy {
            get {
                return ResourceManager.GetString("ClosedBy", resourceCulture);
            }
        }
        
        public static string CMTag {
            get {
                return ResourceManager.GetString("CMTag", resourceCulture);
            }
        }
        
        public static string CMTagName {
            get {
                return ResourceManager.GetString("CMTagName", resourceCulture);
            }
        }
        
        public static string CNAccessMP {
            get {
                return ResourceManager.GetString("CNAccessMP", resourceCulture);
            }
        }
        
        public static string CNIsOnInternet {
            get {
                return ResourceManager.GetString("CNIsOnInternet", resourceCulture);
            }
        }
        
        public static string CNIsOnline {
            get {
                return ResourceManager.GetString("CNIsOnline", resourceCulture);
            }
        }
        
        public static string CNLastOfflineTime {
            get {
                return ResourceManager.GetString("CNLastOfflineTime", resourceCulture);
            }
        }
        
        public static string CNLastOnlineTime {
            get {
                return ResourceManager.GetString("CNLastOnlineTime", resourceCulture);
            }
        }
        
        public static string CodeSet {
            get {
                return ResourceManager.GetString("CodeSet", resourceCulture);
            }
        }
        
        public static string Collection {
            get {
                return ResourceManager.GetString("Collection", resourceCulture);
            }
        }
        
        public static string CollectionID {
            get {
                return ResourceManager.GetString("CollectionID", resourceCulture);
            }
        }
        
        public static string CollectionInformation {
            get {
                return ResourceManager.GetString("CollectionInformation", resourceCulture);
            }
        }
        
        public static string CollectionMembers {
            get {
                return ResourceManager.GetString("CollectionMembers", resourceCulture);
            }
        }
        
        public static string CollectionName {
            get {
                return ResourceManager.GetString("CollectionName", resourceCulture);
            }
        }
        
        public static string CollectionNames {
            get {
                return ResourceManager.GetString("CollectionNames", resourceCulture);
            }
        }
        
        public static string CollectionRules {
            get {
                return ResourceManager.GetString("CollectionRules", resourceCulture);
            }
        }
        
        public static string CollectionType {
            get {
                return ResourceManager.GetString("CollectionType", resourceCulture);
            }
        }
        
        public static string CollectionVariablesCount {
            get {
                return ResourceManager.GetString("CollectionVariablesCount", resourceCulture);
            }
        }
        
        public static string ColumnSeparator {
            get {
                return ResourceManager.GetString("ColumnSeparator", resourceCulture);
            }
        }
        
        public static string CoManaged {
            get {
                return ResourceManager.GetString("CoManaged", resourceCulture);
            }
        }
        
        public static string CommandLine {
            get {
                return ResourceManager.GetString("CommandLine", resourceCulture);
            }
        }
        
        public static string Comments {
            get {
                return ResourceManager.GetString("Comments", resourceCulture);
            }
        }
        
        public static string CommitFileDeletions {
            get {
                return ResourceManager.GetString("CommitFileDeletions", resourceCulture);
            }
        }
        
        public static string CommitFiles {
            get {
                return ResourceManager.GetString("CommitFiles", resourceCulture);
            }
        }
        
        public static string CommitRegistryDeletion {
            get {
                return ResourceManager.GetString("CommitRegistryDeletion", resourceCulture);
            }
        }
        
        public static string CommitRegistryValues {
            get {
                return ResourceManager.GetString("CommitRegistryValues", resourceCulture);
            }
        }
        
        public static string CommonName {
            get {
                return ResourceManager.GetString("CommonName", resourceCulture);
            }
        }
        
        public static string CommonPublisher {
            get {
                return ResourceManager.GetString("CommonPublisher", resourceCulture);
            }
        }
        
        public static string CommonVersion {
            get {
                return ResourceManager.GetString("CommonVersion", resourceCulture);
            }
        }
        
        public static string Communication {
            get {
                return ResourceManager.GetString("Communication", resourceCulture);
            }
        }
        
        public static string Company {
            get {
                return ResourceManager.GetString("Company", resourceCulture);
            }
        }
        
        public static string CompletedClients {
            get {
                return ResourceManager.GetString("CompletedClients", resourceCulture);
            }
        }
        
        public static string CompletionAction {
            get {
                return ResourceManager.GetString("CompletionAction", resourceCulture);
            }
        }
        
        public static string ComplianceCount {
            get {
                return ResourceManager.GetString("ComplianceCount", resourceCulture);
            }
        }
        
        public static string ComplianceIndex {
            get {
                return ResourceManager.GetString("ComplianceIndex", resourceCulture);
            }
        }
        
        public static string ComplianceState {
            get {
                return ResourceManager.GetString("ComplianceState", resourceCulture);
            }
        }
        
        public static string Compliant {
            get {
                return ResourceManager.GetString("Compliant", resourceCulture);
            }
        }
        
        public static string CompliantPercentage {
            get {
                return ResourceManager.GetString("CompliantPercentage", resourceCulture);
            }
        }
        
        public static string Component {
            get {
                return ResourceManager.GetString("Component", resourceCulture);
            }
        }
        
        public static string ComponentName {
            get {
                return ResourceManager.GetString("ComponentName", resourceCulture);
            }
        }
        
        public static string ComponentType {
            get {
                return ResourceManager.GetString("ComponentType", resourceCulture);
            }
        }
        
        public static string ComponentVersion {
            get {
                return ResourceManager.GetString("ComponentVersion", resourceCulture);
            }
        }
        
        public static string ComputerAction {
            get {
                return ResourceManager.GetString("ComputerAction", resourceCulture);
            }
        }
        
        public static string ComputerName {
            get {
                return ResourceManager.GetString("ComputerName", resourceCulture);
            }
        }
        
        public static string ComputerNames {
            get {
                return ResourceManager.GetString("ComputerNames", resourceCulture);
            }
        }
        
        public static string Computers {
            get {
                return ResourceManager.GetString("Computers", resourceCulture);
            }
        }
        
        public static string ConcatenateStrings {
            get {
                return ResourceManager.GetString("ConcatenateStrings", resourceCulture);
            }
        }
        
        public static string Condition {
            get {
                return ResourceManager.GetString("Condition", resourceCulture);
            }
        }
        
        public static string ConditionListType {
            get {
                return ResourceManager.GetString("ConditionListType", resourceCulture);
            }
        }
        
        public static string ConfigMgrClient {
            get {
                return ResourceManager.GetString("ConfigMgrClient", resourceCulture);
            }
        }
        
        public static string ConfigMgrServer {
            get {
                return ResourceManager.GetString("ConfigMgrServer", resourceCulture);
            }
        }
        
        public static string ConfigOptions {
            get {
                return ResourceManager.GetString("ConfigOptions", resourceCulture);
            }
        }
        
        public static string ConfigurationBaselineName {
            get {
                return ResourceManager.GetString("ConfigurationBaselineName", resourceCulture);
            }
        }
        
        public static string ConfigurationBaselineVersion {
            get {
                return ResourceManager.GetString("ConfigurationBaselineVersion", resourceCulture);
            }
        }
        
        public static string ConfigurationFlags {
            get {
                return ResourceManager.GetString("ConfigurationFlags", resourceCulture);
            }
        }
        
        public static string ConfigurationItem {
            get {
                return ResourceManager.GetString("ConfigurationItem", resourceCulture);
            }
        }
        
        public static string ConfigurationPolicy {
            get {
                return ResourceManager.GetString("ConfigurationPolicy", resourceCulture);
            }
        }
        
        public static string ConfigureUnifiedWriteFilter {
            get {
                return ResourceManager.GetString("ConfigureUnifiedWriteFilter", resourceCulture);
            }
        }
        
        public static string ConflictSMSID {
            get {
                return ResourceManager.GetString("ConflictSMSID", resourceCulture);
            }
        }
        
        public static string ConsoleUser {
            get {
                return ResourceManager.GetString("ConsoleUser", resourceCulture);
            }
        }
        
        public static string ContainerInherit {
            get {
                return ResourceManager.GetString("ContainerInherit", resourceCulture);
            }
        }
        
        public static string ContainerNodeID {
            get {
                return ResourceManager.GetString("ContainerNodeID", resourceCulture);
            }
        }
        
        public static string ContainsExpiredUpdates {
            get {
                return ResourceManager.GetString("ContainsExpiredUpdates", resourceCulture);
            }
        }
        
        public static string ContainsSupersededUpdates {
            get {
                return ResourceManager.GetString("ContainsSupersededUpdates", resourceCulture);
            }
        }
        
        public static string ContentDetails {
            get {
                return ResourceManager.GetString("ContentDetails", resourceCulture);
            }
        }
        
        public static string ContentID {
            get {
                return ResourceManager.GetString("ContentID", resourceCulture);
            }
        }
        
        public static string ContentIDs {
            get {
                return ResourceManager.GetString("ContentIDs", resourceCulture);
            }
        }
        
        public static string ContentName {
            get {
                return ResourceManager.GetString("ContentName", resourceCulture);
            }
        }
        
        public static string ContentSize {
            get {
                return ResourceManager.GetString("ContentSize", resourceCulture);
            }
        }
        
        public static string ContentSourcePath {
            get {
                return ResourceManager.GetString("ContentSourcePath", resourceCulture);
            }
        }
        
        public static string ContentTemplate {
            get {
                return ResourceManager.GetString("ContentTemplate", resourceCulture);
            }
        }
        
        public static string ContentUniqueID {
            get {
                return ResourceManager.GetString("ContentUniqueID", resourceCulture);
            }
        }
        
        public static string Context {
            get {
                return ResourceManager.GetString("Context", resourceCulture);
            }
        }
        
        public static string ContextID {
            get {
                return ResourceManager.GetString("ContextID", resourceCulture);
            }
        }
        
        public static string ContextRaw {
            get {
                return ResourceManager.GetString("ContextRaw", resourceCulture);
            }
        }
        
        public static string ContextType {
            get {
                return ResourceManager.GetString("ContextType", resourceCulture);
            }
        }
        
        public static string CONTINUE {
            get {
                return ResourceManager.GetString("CONTINUE", resourceCulture);
            }
        }
        
        public static string ConversionStatus {
            get {
                return ResourceManager.GetString("ConversionStatus", resourceCulture);
            }
        }
        
        public static string CopiedFromID {
            get {
                return ResourceManager.GetString("CopiedFromID", resourceCulture);
            }
        }
        
        public static string CopyFile {
            get {
                return ResourceManager.GetString("CopyFile", resourceCulture);
            }
        }
        
        public static string CopyFolder {
            get {
                return ResourceManager.GetString("CopyFolder", resourceCulture);
            }
        }
        
        public static string Count {
            get {
                return ResourceManager.GetString("Count", resourceCulture);
            }
        }
        
        public static string CountdownTime {
            get {
                return ResourceManager.GetString("CountdownTime", resourceCulture);
            }
        }
        
        public static string CountryCode {
            get {
                return ResourceManager.GetString("CountryCode", resourceCulture);
            }
        }
        
        public static string CPUType {
            get {
                return ResourceManager.GetString("CPUType", resourceCulture);
            }
        }
        
        public static string CreateActionExecutionGroup {
            get {
                return ResourceManager.GetString("CreateActionExecutionGroup", resourceCulture);
            }
        }
        
        public static string CreateActiveDirectoryServiceConnection {
            get {
                return ResourceManager.GetString("CreateActiveDirectoryServiceConnection", resourceCulture);
            }
        }
        
        public static string CreatedBy {
            get {
                return ResourceManager.GetString("CreatedBy", resourceCulture);
            }
        }
        
        public static string CreatedDate {
            get {
                return ResourceManager.GetString("CreatedDate", resourceCulture);
            }
        }
        
        public static string CreatedOn {
            get {
                return ResourceManager.GetString("CreatedOn", resourceCulture);
            }
        }
        
        public static string CreateFolder {
            get {
                return ResourceManager.GetString("CreateFolder", resourceCulture);
            }
        }
        
        public static string CreateLink {
            get {
                return ResourceManager.GetString("CreateLink", resourceCulture);
            }
        }
        
        public static string CreateMemcmServiceConnection {
            get {
                return ResourceManager.GetString("CreateMemcmServiceConnection", resourceCulture);
            }
        }
        
        public static string CreateQuery {
            get {
                return ResourceManager.GetString("CreateQuery", resourceCulture);
            }
        }
        
        public static string CreateScope {
            get {
                return ResourceManager.GetString("CreateScope", resourceCulture);
            }
        }
        
        public static string CreateSubKey {
            get {
                return ResourceManager.GetString("CreateSubKey", resourceCulture);
            }
        }
        
        public static string CreationClassName {
            get {
                return ResourceManager.GetString("CreationClassName", resourceCulture);
            }
        }
        
        public static string CreationDate {
            get {
                return ResourceManager.GetString("CreationDate", resourceCulture);
            }
        }
        
        public static string CreationTime {
            get {
                return ResourceManager.GetString("CreationTime", resourceCulture);
            }
        }
        
        public static string CryptoAPINextGenerationProtector {
            get {
                return ResourceManager.GetString("CryptoAPINextGenerationProtector", resourceCulture);
            }
        }
        
        public static string CSDVersion {
            get {
                return ResourceManager.GetString("CSDVersion", resourceCulture);
            }
        }
        
        public static string CurrentConfig {
            get {
                return ResourceManager.GetString("CurrentConfig", resourceCulture);
            }
        }
        
        public static string CurrentEnabled {
            get {
                return ResourceManager.GetString("CurrentEnabled", resourceCulture);
            }
        }
        
        public static string CurrentLanguage {
            get {
                return ResourceManager.GetString("CurrentLanguage", resourceCulture);
            }
        }
        
        public static string CurrentLogonUser {
            get {
                return ResourceManager.GetString("CurrentLogonUser", resourceCulture);
            }
        }
        
        public static string CurrentRequiredOrProduced {
            get {
                return ResourceManager.GetString("CurrentRequiredOrProduced", resourceCulture);
            }
        }
        
        public static string CurrentSession {
            get {
                return ResourceManager.GetString("CurrentSession", resourceCulture);
            }
        }
        
        public static string CurrentSize {
            get {
                return ResourceManager.GetString("CurrentSize", resourceCulture);
            }
        }
        
        public static string CurrentState {
            get {
                return ResourceManager.GetString("CurrentState", resourceCulture);
            }
        }
        
        public static string CurrentStatus {
            get {
                return ResourceManager.GetString("CurrentStatus", resourceCulture);
            }
        }
        
        public static string CurrentTimeZone {
            get {
                return ResourceManager.GetString("CurrentTimeZone", resourceCulture);
            }
        }
        
        public static string CurrentUser {
            get {
                return ResourceManager.GetString("CurrentUser", resourceCulture);
            }
        }
        
        public static string Custom {
            get {
                return ResourceManager.GetString("Custom", resourceCulture);
            }
        }
        
        public static string CustomBootImagePackage_x64 {
            get {
                return ResourceManager.GetString("CustomBootImagePackage_x64", resourceCulture);
            }
        }
        
        public static string CustomBootImagePackage_x86 {
            get {
                return ResourceManager.GetString("CustomBootImagePackage_x86", resourceCulture);
            }
        }
        
        public static string CustomHighImpactHeadline {
            get {
                return ResourceManager.GetString("CustomHighImpactHeadline", resourceCulture);
            }
        }
        
        public static string CustomHighImpactSet {
            get {
                return ResourceManager.GetString("CustomHighImpactSet", resourceCulture);
            }
        }
        
        public static string CustomHighImpactWarning {
            get {
                return ResourceManager.GetString("CustomHighImpactWarning", resourceCulture);
            }
        }
        
        public static string CustomHighImpactWarningInstall {
            get {
                return ResourceManager.GetString("CustomHighImpactWarningInstall", resourceCulture);
            }
        }
        
        public static string CustomHighImpactWarningTop {
            get {
                return ResourceManager.GetString("CustomHighImpactWarningTop", resourceCulture);
            }
        }
        
        public static string CustomInputParameters {
            get {
                return ResourceManager.GetString("CustomInputParameters", resourceCulture);
            }
        }
        
        public static string CustomProgressMsg {
            get {
                return ResourceManager.GetString("CustomProgressMsg", resourceCulture);
            }
        }
        
        public static string CustomSeverity {
            get {
                return ResourceManager.GetString("CustomSeverity", resourceCulture);
            }
        }
        
        public static string CustomSeverityName {
            get {
                return ResourceManager.GetString("CustomSeverityName", resourceCulture);
            }
        }
        
        public static string Daily {
            get {
                return ResourceManager.GetString("Daily", resourceCulture);
            }
        }
        
        public static string DangerActionPromptString {
            get {
                return ResourceManager.GetString("DangerActionPromptString", resourceCulture);
            }
        }
        
        public static string Dangerous {
            get {
                return ResourceManager.GetString("Dangerous", resourceCulture);
            }
        }
        
        public static string DangerousPromptString {
            get {
                return ResourceManager.GetString("DangerousPromptString", resourceCulture);
            }
        }
        
        public static string DangerousString {
            get {
                return ResourceManager.GetString("DangerousString", resourceCulture);
            }
        }
        
        public static string DangeroutActions {
            get {
                return ResourceManager.GetString("DangeroutActions", resourceCulture);
            }
        }
        
        public static string Data {
            get {
                return ResourceManager.GetString("Data", resourceCulture);
            }
        }
        
        public static string DataSeparator {
            get {
                return ResourceManager.GetString("DataSeparator", resourceCulture);
            }
        }
        
        public static string DataType {
            get {
                return ResourceManager.GetString("DataType", resourceCulture);
            }
        }
        
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        public static string DateAlertStateModified {
            get {
                return ResourceManager.GetString("DateAlertStateModified", resourceCulture);
            }
        }
        
        public static string DateChanged {
            get {
                return ResourceManager.GetString("DateChanged", resourceCulture);
            }
        }
        
        public static string DateCreated {
            get {
                return ResourceManager.GetString("DateCreated", resourceCulture);
            }
        }
        
        public static string DateEnded {
            get {
                return ResourceManager.GetString("DateEnded", resourceCulture);
            }
        }
        
        public static string DateFirstActivated {
            get {
                return ResourceManager.GetString("DateFirstActivated", resourceCulture);
            }
        }
        
        public static string DateFormat {
            get {
                return ResourceManager.GetString("DateFormat", resourceCulture);
            }
        }
        
        public static string DateLastModified {
            get {
                return ResourceManager.GetString("DateLastModified", resourceCulture);
            }
        }
        
        public static string DateLastUpdated {
            get {
                return ResourceManager.GetString("DateLastUpdated", resourceCulture);
            }
        }
        
        public static string DateLastUsed {
            get {
                return ResourceManager.GetString("DateLastUsed", resourceCulture);
            }
        }
        
        public static string DateModified {
            get {
                return ResourceManager.GetString("DateModified", resourceCulture);
            }
        }
        
        public static string DateNextRun {
            get {
                return ResourceManager.GetString("DateNextRun", resourceCulture);
            }
        }
        
        public static string DatePosted {
            get {
                return ResourceManager.GetString("DatePosted", resourceCulture);
            }
        }
        
        public static string DateRevised {
            get {
                return ResourceManager.GetString("DateRevised", resourceCulture);
            }
        }
        
        public static string DateStarted {
            get {
                return ResourceManager.GetString("DateStarted", resourceCulture);
            }
        }
        
        public static string DateTime {
            get {
                return ResourceManager.GetString("DateTime", resourceCulture);
            }
        }
        
        public static string DaylightInEffect {
            get {
                return ResourceManager.GetString("DaylightInEffect", resourceCulture);
            }
        }
        
        public static string DaysInterval {
            get {
                return ResourceManager.GetString("DaysInterval", resourceCulture);
            }
        }
        
        public static string DaysOfMonth {
            get {
                return ResourceManager.GetString("DaysOfMonth", resourceCulture);
            }
        }
        
        public static string DaysOfTheWeek {
            get {
                return ResourceManager.GetString("DaysOfTheWeek", resourceCulture);
            }
        }
        
        public static string Deadline {
            get {
                return ResourceManager.GetString("Deadline", resourceCulture);
            }
        }
        
        public static string DeauthorizeProxy {
            get {
                return ResourceManager.GetString("DeauthorizeProxy", resourceCulture);
            }
        }
        
        public static string Debug {
            get {
                return ResourceManager.GetString("Debug", resourceCulture);
            }
        }
        
        public static string December {
            get {
                return ResourceManager.GetString("December", resourceCulture);
            }
        }
        
        public static string Decommissioned {
            get {
                return ResourceManager.GetString("Decommissioned", resourceCulture);
            }
        }
        
        public static string DecryptionInProgress {
            get {
                return ResourceManager.GetString("DecryptionInProgress", resourceCulture);
            }
        }
        
        public static string DecryptionPaused {
            get {
                return ResourceManager.GetString("DecryptionPaused", resourceCulture);
            }
        }
        
        public static string DecryptResult {
            get {
                return ResourceManager.GetString("DecryptResult", resourceCulture);
            }
        }
        
        public static string DecryptVolume {
            get {
                return ResourceManager.GetString("DecryptVolume", resourceCulture);
            }
        }
        
        public static string DefaultFocus {
            get {
                return ResourceManager.GetString("DefaultFocus", resourceCulture);
            }
        }
        
        public static string DefaultImage {
            get {
                return ResourceManager.GetString("DefaultImage", resourceCulture);
            }
        }
        
        public static string DefaultImageFlags {
            get {
                return ResourceManager.GetString("DefaultImageFlags", resourceCulture);
            }
        }
        
        public static string DefaultInboundAction {
            get {
                return ResourceManager.GetString("DefaultInboundAction", resourceCulture);
            }
        }
        
        public static string DefaultOutboundAction {
            get {
                return ResourceManager.GetString("DefaultOutboundAction", resourceCulture);
            }
        }
        
        public static string DefaultSiteCode {
            get {
                return ResourceManager.GetString("DefaultSiteCode", resourceCulture);
            }
        }
        
        public static string Delay_ms {
            get {
                return ResourceManager.GetString("Delay_ms", resourceCulture);
            }
        }
        
        public static string DelegationPermitted {
            get {
                return ResourceManager.GetString("DelegationPermitted", resourceCulture);
            }
        }
        
        public static string Deletable {
            get {
                return ResourceManager.GetString("Deletable", resourceCulture);
            }
        }
        
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        public static string DeleteAccount {
            get {
                return ResourceManager.GetString("DeleteAccount", resourceCulture);
            }
        }
        
        public static string DeleteAction {
            get {
                return ResourceManager.GetString("DeleteAction", resourceCulture);
            }
        }
        
        public static string DeleteActionExecutionGroup {
            get {
                return ResourceManager.GetString("DeleteActionExecutionGroup", resourceCulture);
            }
        }
        
        public static string DeleteActiveDirectoryServiceConnection {
            get {
                return ResourceManager.GetString("DeleteActiveDirectoryServiceConnection", resourceCulture);
            }
        }
        
        public static string DeleteDevice {
            get {
                return ResourceManager.GetString("DeleteDevice", resourceCulture);
            }
        }
        
        public static string DeleteDevices {
            get {
                return ResourceManager.GetString("DeleteDevices", resourceCulture);
            }
        }
        
        public static string DeleteFile {
            get {
                return ResourceManager.GetString("DeleteFile", resourceCulture);
            }
        }
        
        public static string DeleteFilesOnRestart {
            get {
                return ResourceManager.GetString("DeleteFilesOnRestart", resourceCulture);
            }
        }
        
        public static string DeleteFolder {
            get {
                return ResourceManager.GetString("DeleteFolder", resourceCulture);
            }
        }
        
        public static string DeleteLicense {
            get {
                return ResourceManager.GetString("DeleteLicense", resourceCulture);
            }
        }
        
        public static string DeleteLocalGroupMember {
            get {
                return ResourceManager.GetString("DeleteLocalGroupMember", resourceCulture);
            }
        }
        
        public static string DeleteMemcmServiceConnection {
            get {
                return ResourceManager.GetString("DeleteMemcmServiceConnection", resourceCulture);
            }
        }
        
        public static string DeleteProfile {
            get {
                return ResourceManager.GetString("DeleteProfile", resourceCulture);
            }
        }
        
        public static string DeleteProxy {
            get {
                return ResourceManager.GetString("DeleteProxy", resourceCulture);
            }
        }
        
        public static string DeleteRole {
            get {
                return ResourceManager.GetString("DeleteRole", resourceCulture);
            }
        }
        
        public static string DeleteScope {
            get {
                return ResourceManager.GetString("DeleteScope", resourceCulture);
            }
        }
        
        public static string DeleteSubkey {
            get {
                return ResourceManager.GetString("DeleteSubkey", resourceCulture);
            }
        }
        
        public static string DeleteTask {
            get {
                return ResourceManager.GetString("DeleteTask", resourceCulture);
            }
        }
        
        public static string DeleteUser {
            get {
                return ResourceManager.GetString("DeleteUser", resourceCulture);
            }
        }
        
        public static string DeleteValue {
            get {
                return ResourceManager.GetString("DeleteValue", resourceCulture);
            }
        }
        
        public static string Deny {
            get {
                return ResourceManager.GetString("Deny", resourceCulture);
            }
        }
        
        public static string Department {
            get {
                return ResourceManager.GetString("Department", resourceCulture);
            }
        }
        
        public static string Dependencies {
            get {
                return ResourceManager.GetString("Dependencies", resourceCulture);
            }
        }
        
        public static string DependentPackageID {
            get {
                return ResourceManager.GetString("DependentPackageID", resourceCulture);
            }
        }
        
        public static string DependentProgram {
            get {
                return ResourceManager.GetString("DependentProgram", resourceCulture);
            }
        }
        
        public static string DependentProgramID {
            get {
                return ResourceManager.GetString("DependentProgramID", resourceCulture);
            }
        }
        
        public static string DeployedApplications {
            get {
                return ResourceManager.GetString("DeployedApplications", resourceCulture);
            }
        }
        
        public static string Deployment {
            get {
                return ResourceManager.GetString("Deployment", resourceCulture);
            }
        }
    }
}
