/*
 * Exposes the SMS_Site WMI class of a site's provider namespace in two ways. Wrappers over queried
 * instances have typed properties that read and write the underlying object's values. Static calls
 * invoke the class's methods. GetInstances resolves the site code when none is given, connects,
 * runs a WQL query and wraps each result. Every method call builds the class path from the
 * computer and site code, fills the method's inputs and invokes it. It then returns ReturnValue
 * directly or wraps the whole output object in a nested ReturnValue class. No state is shared
 * between calls.
 */
namespace MelvoTro.root.sms.site
{
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// An instance holds one queried SMS_Site object, and the properties in the region below pass
    /// straight through to its values. The static members work on the class itself and need no
    /// instance.
    /// </summary>
    public class SMS_Site {
        #region Properties
        /// <summary>
        /// This is the backing object for every property below. It is never null-checked, so a null
        /// here only surfaces when a property is first read or written.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? BuildNumber {
            // The as cast yields null instead of throwing when the value is null or is boxed as a
            // type other than uint. A property name that the object's class lacks makes the
            // indexer throw.
            get => ManagementObject["BuildNumber"] as uint?;
            // Setting changes only this in-memory copy. Nothing in this class calls Put, so the
            // site keeps its stored value unless the caller writes the object back.
            set => ManagementObject["BuildNumber"] = value;
        } // BuildNumber

        public string Features {
            // String properties read the same way, so a missing value comes back as null, not as
            // an empty string.
            get => ManagementObject["Features"] as string;
            set => ManagementObject["Features"] = value;
        } // Features

        public string InstallDir {
            get => ManagementObject["InstallDir"] as string;
            set => ManagementObject["InstallDir"] = value;
        } // InstallDir

        public uint? Mode {
            get => ManagementObject["Mode"] as uint?;
            set => ManagementObject["Mode"] = value;
        } // Mode

        public string ReportingSiteCode {
            get => ManagementObject["ReportingSiteCode"] as string;
            set => ManagementObject["ReportingSiteCode"] = value;
        } // ReportingSiteCode

        public uint? RequestedStatus {
            get => ManagementObject["RequestedStatus"] as uint?;
            set => ManagementObject["RequestedStatus"] = value;
        } // RequestedStatus

        public string ServerName {
            get => ManagementObject["ServerName"] as string;
            set => ManagementObject["ServerName"] = value;
        } // ServerName

        public string SiteCode {
            get => ManagementObject["SiteCode"] as string;
            set => ManagementObject["SiteCode"] = value;
        } // SiteCode

        public string SiteName {
            get => ManagementObject["SiteName"] as string;
            set => ManagementObject["SiteName"] = value;
        } // SiteName

        public uint? Status {
            get => ManagementObject["Status"] as uint?;
            set => ManagementObject["Status"] = value;
        } // Status

        public string TimeZoneInfo {
            get => ManagementObject["TimeZoneInfo"] as string;
            set => ManagementObject["TimeZoneInfo"] = value;
        } // TimeZoneInfo

        public uint? Type {
            // Type, Mode, Status and RequestedStatus are returned as the raw numbers held by the
            // object, with no mapping to names here.
            get => ManagementObject["Type"] as uint?;
            set => ManagementObject["Type"] = value;
        } // Type

        public string Version {
            get => ManagementObject["Version"] as string;
            set => ManagementObject["Version"] = value;
        } // Version

        #endregion Properties

        /// <summary>
        /// Keeps the object exactly as given. GetInstances passes each query result straight in.
        /// </summary>
        public SMS_Site(ManagementObject obj) 
        {
            ManagementObject = obj;
        } // Constructor

        #region GetInstances
        /// <summary>
        /// An empty siteCode triggers resolution from computerName, and computerName "." addresses
        /// the local machine. connectTimeout is read as minutes.
        /// </summary>
        public static IList<SMS_Site> GetInstances(
            string siteCode = "",
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            var res = new List<SMS_Site>();
            // This must run before the path is built, because an empty code would otherwise
            // produce a namespace ending in site_ with no code after it.
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);

            // With computerName "." and site code ABC, the scope is \\.\root\sms\site_ABC.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            // Connecting explicitly makes an unreachable server or a missing namespace throw here,
            // before any query runs.
            scope.Connect();

            var queryString = "select * from SMS_Site";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended unchanged as the WQL where clause, so it must be valid
                // WQL over SMS_Site properties. For example, SiteCode = 'ABC' gives select * from
                // SMS_Site where SiteCode = 'ABC'.
                queryString = queryString + " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The TimeSpan arguments are hours, minutes and seconds, so the default 20 gives a
            // 20-minute timeout. It is set before Get so that it applies to this query.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // The stacked usings dispose both the searcher and the result collection when the loop
            // ends or throws. On an exception the partly filled list is never returned.
            using (searcher)
            using (var results = searcher.Get())
            foreach (ManagementObject service in results)
            {
                res.Add(new SMS_Site(service));
            }
            // A query that matches nothing returns an empty list, never null.
            return res;
        }
        #endregion GetInstances

        #region Methods
        /// <summary>
        /// SMS_Site class method: VerifyNoLoops
        /// </summary>

        public class SMS_Site_VerifyNoLoopsReturnValue {
            /// <summary>
            /// Wraps the output parameters object that InvokeMethod returned, and each property
            /// reads one named out value from it.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public bool? Result {
                // Null when Result is unset or not a Boolean, so callers must tell null apart from
                // false.
                get => ManagementBaseObject["Result"] as bool?;
                // Setters on these output wrappers only edit the local object, and nothing sends
                // it back to the provider.
                set => ManagementBaseObject["Result"] = value;
            } // Result

            public int? ReturnValue {
                // Holds what the WMI method itself returned, kept separate from the Result out
                // parameter.
                get => ManagementBaseObject["ReturnValue"] as int?;
                set => ManagementBaseObject["ReturnValue"] = value;
            } // ReturnValue

            public SMS_Site_VerifyNoLoopsReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            } // Constructor
        } // SMS_Site_VerifyNoLoopsReturnValue

        /// <summary>
        /// SMS_Site static method: VerifyNoLoops
        /// </summary>

        public static SMS_Site_VerifyNoLoopsReturnValue VerifyNoLoops(
            string CentralSiteCode,
            string ParentSiteCode,
            string TargetSiteCode,
            string siteCode = "",
            string computerName = ".")
        {
            // An empty siteCode is looked up from computerName, as in GetInstances.
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            // The path joins the namespace and the class with a colon, so "." and site ABC give
            // \\.\root\sms\site_ABC:SMS_Site. Each call builds its own ManagementClass, and
            // nothing is cached between calls.
            ManagementClass classInstance = new ManagementClass(@"\\" + computerName + @"\root\sms\" + "site_" + siteCode + ":" + "SMS_Site");

            // Fetching the parameter object first yields the method's declared inputs. Assigning a
            // name that the method does not declare throws.
            ManagementBaseObject inParams = classInstance.GetMethodParameters("VerifyNoLoops");

            // The three codes are passed as given, with no null or empty check. They are
            // independent of siteCode, which only picks the namespace.
            inParams["CentralSiteCode"] = CentralSiteCode;
            inParams["ParentSiteCode"] = ParentSiteCode;
            inParams["TargetSiteCode"] = TargetSiteCode;

            // A null options argument uses the default invocation settings. A failure in the WMI
            // call surfaces as an exception rather than as a return code.
            ManagementBaseObject outParams = classInstance.InvokeMethod("VerifyNoLoops", inParams, null);

            // The whole output object is wrapped so that Result and ReturnValue can both be read.
            return new SMS_Site_VerifyNoLoopsReturnValue(outParams);
        } // VerifyNoLoops

        /// <summary>
        /// SMS_Site class method: ImportMachineEntry
        /// </summary>

        public class SMS_Site_ImportMachineEntryReturnValue {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public bool? MachineExists {
                // MachineExists, ResourceID and SMSUniqueIdentifier each read as null when the
                // provider did not set them or set them under another type.
                get => ManagementBaseObject["MachineExists"] as bool?;
                set => ManagementBaseObject["MachineExists"] = value;
            } // MachineExists

            public uint? ResourceID {
                get => ManagementBaseObject["ResourceID"] as uint?;
                set => ManagementBaseObject["ResourceID"] = value;
            } // ResourceID

            public int? ReturnValue {
                get => ManagementBaseObject["ReturnValue"] as int?;
                set => ManagementBaseObject["ReturnValue"] = value;
            } // ReturnValue

            public string SMSUniqueIdentifier {
                get => ManagementBaseObject["SMSUniqueIdentifier"] as string;
                set => ManagementBaseObject["SMSUniqueIdentifier"] = value;
            } // SMSUniqueIdentifier

            public SMS_Site_ImportMachineEntryReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            } // Constructor
        } // SMS_Site_ImportMachineEntryReturnValue

        /// <summary>
        /// SMS_Site static method: ImportMachineEntry
        /// </summary>

        public static SMS_Site_ImportMachineEntryReturnValue ImportMachineEntry(
            bool? AddToCollection,
            string AdminPassword,
            string CollectionId,
            SMS_CollectionRule CollectionRule,
            string FQDN,
            bool? IsAMTMachine,
            string MACAddress,
            string MEBxPassword,
            string NetbiosName,
            bool? OverwriteExistingRecord,
            string SMBIOSGUID,
            string WTGUniqueKey,
            string siteCode = "",
            string computerName = ".")
        {
            // An empty siteCode is resolved from computerName before the class path is built.
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            ManagementClass classInstance = new ManagementClass(@"\\" + computerName + @"\root\sms\" + "site_" + siteCode + ":" + "SMS_Site");

            ManagementBaseObject inParams = classInstance.GetMethodParameters("ImportMachineEntry");

            // Nullable bool arguments go in as they are, so a null leaves the parameter null
            // rather than false.
            inParams["AddToCollection"] = AddToCollection;
            // Both password arguments are placed in the parameter object as plain strings; no
            // encoding happens in this method.
            inParams["AdminPassword"] = AdminPassword;
            inParams["CollectionId"] = CollectionId;
            // The rule's underlying WMI object is embedded as the parameter, not the wrapper. A
            // null rule passes null.
            inParams["CollectionRule"] = CollectionRule?.ManagementObject;
            inParams["FQDN"] = FQDN;
            inParams["IsAMTMachine"] = IsAMTMachine;
            inParams["MACAddress"] = MACAddress;
            inParams["MEBxPassword"] = MEBxPassword;
            inParams["NetbiosName"] = NetbiosName;
            inParams["OverwriteExistingRecord"] = OverwriteExistingRecord;
            inParams["SMBIOSGUID"] = SMBIOSGUID;
            inParams["WTGUniqueKey"] = WTGUniqueKey;

            ManagementBaseObject outParams = classInstance.InvokeMethod("ImportMachineEntry", inParams, null);

            // The wrapper exposes the out values together with ReturnValue.
            return new SMS_Site_ImportMachineEntryReturnValue(outParams);
        } // ImportMachineEntry

        /// <summary>
        /// SMS_Site static method: SubmitRegistrationRecord
        /// </summary>

        public static int? SubmitRegistrationRecord(
            string Certificate,
            string CertificatePFX,
            int? IssuedCert,
            string ServerName,
            string SMSID,
            int? Type,
            int? UdaSetting,
            string siteCode = "",
            string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            ManagementClass classInstance = new ManagementClass(@"\\" + computerName + @"\root\sms\" + "site_" + siteCode + ":" + "SMS_Site");

            ManagementBaseObject inParams = classInstance.GetMethodParameters("SubmitRegistrationRecord");

            inParams["Certificate"] = Certificate;
            inParams["CertificatePFX"] = CertificatePFX;
            // IssuedCert, Type and UdaSetting are int?, so they are stored as boxed ints or as
            // null.
            inParams["IssuedCert"] = IssuedCert;
            inParams["ServerName"] = ServerName;
            inParams["SMSID"] = SMSID;
            inParams["Type"] = Type;
            inParams["UdaSetting"] = UdaSetting;

            // Any failure inside the call throws here, before ReturnValue is read.
            ManagementBaseObject outParams = classInstance.InvokeMethod("SubmitRegistrationRecord", inParams, null);

            // Only ReturnValue is read and any other output is dropped. A missing value, or one
            // that is not an int, gives null.
            return outParams["ReturnValue"] as int?;
        } // SubmitRegistrationRecord

        /// <summary>
        /// SMS_Site static method: IsUsedCert
        /// </summary>

        public static bool? IsUsedCert(string Certificate, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            ManagementClass classInstance = new ManagementClass(@"\\" + computerName + @"\root\sms\" + "site_" + siteCode + ":" + "SMS_Site");

            ManagementBaseObject inParams = classInstance.GetMethodParameters("IsUsedCert");

            inParams["Certificate"] = Certificate;

            ManagementBaseObject outParams = classInstance.InvokeMethod("IsUsedCert", inParams, null);

            // ReturnValue is read as a Boolean here, unlike the int status the other methods read.
            // A value of any other type yields null.
            return outParams["ReturnValue"] as bool?;
        } // IsUsedCert

        /// <summary>
        /// SMS_Site class method: GetClientInfo
        /// </summary>

        public class SMS_Site_GetClientInfoReturnValue {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public string AvailableClientVersion {
                // Both version strings read as null when the provider leaves them unset.
                get => ManagementBaseObject["AvailableClientVersion"] as string;
                set => ManagementBaseObject["AvailableClientVersion"] = value;
            } // AvailableClientVersion

            public string PublishedClientVersion {
                get => ManagementBaseObject["PublishedClientVersion"] as string;
                set => ManagementBaseObject["PublishedClientVersion"] = value;
            } // PublishedClientVersion

            public int? ReturnValue {
                get => ManagementBaseObject["ReturnValue"] as int?;
                set => ManagementBaseObject["ReturnValue"] = value;
            } // ReturnValue

            public SMS_Site_GetClientInfoReturnValue(ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            } // Constructor
        } // SMS_Site_GetClientInfoReturnValue

        /// <summary>
        /// SMS_Site static method: GetClientInfo
        /// </summary>
        public static SMS_Site_GetClientInfoReturnValue GetClientInfo(string siteCode = "", string computerName = ".") 
        {
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            ManagementClass classInstance = new ManagementClass(@"\\" + computerName + @"\root\sms\" + "site_" + siteCode + ":" + "SMS_Site");
            // GetClientInfo has no inputs, but the empty parameter object is still fetched and
            // passed to InvokeMethod.
            ManagementBaseObject inParams = classInstance.GetMethodParameters("GetClientInfo");
            ManagementBaseObject outParams = classInstance.InvokeMethod("GetClientInfo", inParams, null);
            return new SMS_Site_GetClientInfoReturnValue(outParams);
        } // GetClientInfo

        /// <summary>
        /// SMS_Site static method: SubmitAMTCert
        /// </summary>

        public static int? SubmitAMTCert(string Certificate, string Password, string SiteCode, int? Type, string computerName = ".")
        {
            // SiteCode is required and is not resolved here. It builds the path and is also sent
            // as an input, so an empty value yields a namespace ending in site_.
            ManagementClass classInstance = new ManagementClass(@"\\" + computerName + @"\root\sms\" + "site_" + SiteCode + ":" + "SMS_Site");

            ManagementBaseObject inParams = classInstance.GetMethodParameters("SubmitAMTCert");

            inParams["Certificate"] = Certificate;
            inParams["Password"] = Password;
            inParams["SiteCode"] = SiteCode;
            // Type goes in as a boxed int, or as null when no value is given.
            inParams["Type"] = Type;

            ManagementBaseObject outParams = classInstance.InvokeMethod("SubmitAMTCert", inParams, null);

            // Returns only the status; the certificate itself is not read back.
            return outParams["ReturnValue"] as int?;
        } // SubmitAMTCert

        /// <summary>
        /// SMS_Site class method: GetSiteADInfo
        /// </summary>

        public class SMS_Site_GetSiteADInfoReturnValue {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public string ClientSiteName {
                // Each Active Directory string reads as null when the provider leaves it unset.
                get => ManagementBaseObject["ClientSiteName"] as string;
                set => ManagementBaseObject["ClientSiteName"] = value;
            } // ClientSiteName

            public string DCAddress {
                get => ManagementBaseObject["DCAddress"] as string;
                set => ManagementBaseObject["DCAddress"] = value;
            } // DCAddress

            public string DCName {
                get => ManagementBaseObject["DCName"] as string;
                set => ManagementBaseObject["DCName"] = value;
            } // DCName

            public string DCSiteName {
                get => ManagementBaseObject["DCSiteName"] as string;
                set => ManagementBaseObject["DCSiteName"] = value;
            } // DCSiteName

            public string DomainName {
                get => ManagementBaseObject["DomainName"] as string;
                set => ManagementBaseObject["DomainName"] = value;
            } // DomainName

            public string ForestName {
                get => ManagementBaseObject["ForestName"] as string;
                set => ManagementBaseObject["ForestName"] = value;
            } // ForestName

            public int? ReturnValue {
                get => ManagementBaseObject["ReturnValue"] as int?;
                set => ManagementBaseObject["ReturnValue"] = value;
            } // ReturnValue

            public SMS_Site_GetSiteADInfoReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            } // Constructor
        } // SMS_Site_GetSiteADInfoReturnValue

        /// <summary>
        /// SMS_Site static method: GetSiteADInfo
        /// </summary>

        public static SMS_Site_GetSiteADInfoReturnValue GetSiteADInfo(string SiteCode, string computerName = ".")
        {
            // As in SubmitAMTCert, the one SiteCode both selects the namespace and is passed as
            // the input, with no lookup from computerName.
            ManagementClass classInstance = new ManagementClass(@"\\" + computerName + @"\root\sms\" + "site_" + SiteCode + ":" + "SMS_Site");

            ManagementBaseObject inParams = classInstance.GetMethodParameters("GetSiteADInfo");

            inParams["SiteCode"] = SiteCode;

            ManagementBaseObject outParams = classInstance.InvokeMethod("GetSiteADInfo", inParams, null);

            // The wrapper gives access to all six strings plus ReturnValue from one call.
            return new SMS_Site_GetSiteADInfoReturnValue(outParams);
        } // GetSiteADInfo

        /// <summary>
        /// SMS_Site static method: ImportGlobalUserAccountEx
        /// </summary>

        public static int? ImportGlobalUserAccountEx(string Password, string UserName, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            ManagementClass classInstance = new ManagementClass(@"\\" + computerName + @"\root\sms\" + "site_" + siteCode + ":" + "SMS_Site");

            ManagementBaseObject inParams = classInstance.GetMethodParameters("ImportGlobalUserAccountEx");

            // Password is sent as a string here, while ImportGlobalUserAccount takes it as a byte
            // array.
            inParams["Password"] = Password;
            inParams["UserName"] = UserName;

            ManagementBaseObject outParams = classInstance.InvokeMethod("ImportGlobalUserAccountEx", inParams, null);

            // The status comes back as int?, which is null when ReturnValue is absent.
            return outParams["ReturnValue"] as int?;
        } // ImportGlobalUserAccountEx

        /// <summary>
        /// SMS_Site static method: ImportGlobalUserAccount
        /// </summary>

        public static int? ImportGlobalUserAccount(byte[] Password, string UserName, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            ManagementClass classInstance = new ManagementClass(@"\\" + computerName + @"\root\sms\" + "site_" + siteCode + ":" + "SMS_Site");

            ManagementBaseObject inParams = classInstance.GetMethodParameters("ImportGlobalUserAccount");

            // The byte array is assigned to the parameter directly, and a null array sends null.
            inParams["Password"] = Password;
            inParams["UserName"] = UserName;

            ManagementBaseObject outParams = classInstance.InvokeMethod("ImportGlobalUserAccount", inParams, null);

            // Same status handling as the string overload.
            return outParams["ReturnValue"] as int?;
        } // ImportGlobalUserAccount

        /// <summary>
        /// SMS_Site class method: EncryptDataEx
        /// </summary>

        public class SMS_Site_EncryptDataExReturnValue {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public string EncryptedData {
                // EncryptedData comes back as a string, and is null when the call produced none.
                get => ManagementBaseObject["EncryptedData"] as string;
                set => ManagementBaseObject["EncryptedData"] = value;
            } // EncryptedData

            public int? ReturnValue {
                get => ManagementBaseObject["ReturnValue"] as int?;
                set => ManagementBaseObject["ReturnValue"] = value;
            } // ReturnValue

            public SMS_Site_EncryptDataExReturnValue(ManagementBaseObject obj) 
            {
                ManagementBaseObject = obj;
            } // Constructor
        } // SMS_Site_EncryptDataExReturnValue

        /// <summary>
        /// SMS_Site static method: EncryptDataEx
        /// </summary>
        /// <param name="Data">string Data</param>
        /// <param name="SiteCode">string SiteCode</param>
        /// <param name="computerName" default="."></param>
        public static SMS_Site_EncryptDataExReturnValue EncryptDataEx(string Data, string SiteCode, string computerName = ".") 
        {
            // SiteCode is used as given for both the namespace and the Data call, with no lookup.
            ManagementClass classInstance = new ManagementClass(@"\\" + computerName + @"\root\sms\" + "site_" + SiteCode + ":" + "SMS_Site");

            ManagementBaseObject inParams = classInstance.GetMethodParameters("EncryptDataEx");

            // Data goes in as the plain string argument.
            inParams["Data"] = Data;
            inParams["SiteCode"] = SiteCode;

            ManagementBaseObject outParams = classInstance.InvokeMethod("EncryptDataEx", inParams, null);

            // ReturnValue and EncryptedData should be read together from the wrapper.
            return new SMS_Site_EncryptDataExReturnValue(outParams);
        } // EncryptDataEx

        /// <summary>
        /// SMS_Site class method: GetFeatureState
        /// </summary>

        public class SMS_Site_GetFeatureStateReturnValue {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public bool? IsEnabled {
                // IsEnabled is null when unset, which is different from a reported false.
                get => ManagementBaseObject["IsEnabled"] as bool?;
                set => ManagementBaseObject["IsEnabled"] = value;
            } // IsEnabled

            public int? ReturnValue {
                get => ManagementBaseObject["ReturnValue"] as int?;
                set => ManagementBaseObject["ReturnValue"] = value;
            } // ReturnValue

            public SMS_Site_GetFeatureStateReturnValue(ManagementBaseObject obj) 
            {
                ManagementBaseObject = obj;
            } // Constructor
        } // SMS_Site_GetFeatureStateReturnValue

        /// <summary>
        /// SMS_Site static method: GetFeatureState
        /// </summary>
        public static SMS_Site_GetFeatureStateReturnValue GetFeatureState(uint? FeatureID, string SiteCode, string computerName = ".") 
        {
            // SiteCode is not resolved here; an empty value yields a path ending in
            // site_:SMS_Site.
            ManagementClass classInstance = new ManagementClass(@"\\" + computerName + @"\root\sms\" + "site_" + SiteCode + ":" + "SMS_Site");

            ManagementBaseObject inParams = classInstance.GetMethodParameters("GetFeatureState");

            // FeatureID is uint?, so it is stored as a boxed uint or as null.
            inParams["FeatureID"] = FeatureID;
            inParams["SiteCode"] = SiteCode;

            ManagementBaseObject outParams = classInstance.InvokeMethod("GetFeatureState", inParams, null);

            // Wrapping keeps IsEnabled and ReturnValue from the same call together.
            return new SMS_Site_GetFeatureStateReturnValue(outParams);
        } // GetFeatureState

        /// <summary>
        /// SMS_Site static method: UpdateFeatureState
        /// </summary>

        public static int? UpdateFeatureState(uint? FeatureID, bool? IsEnabled, string SiteCode, string computerName = ".") 
        {
            // The path and inputs are built as in GetFeatureState, with IsEnabled added.
            ManagementClass classInstance = new ManagementClass(@"\\" + computerName + @"\root\sms\" + "site_" + SiteCode + ":" + "SMS_Site");

            ManagementBaseObject inParams = classInstance.GetMethodParameters("UpdateFeatureState");

            inParams["FeatureID"] = FeatureID;
            // A null IsEnabled leaves the parameter null rather than false.
            inParams["IsEnabled"] = IsEnabled;
            inParams["SiteCode"] = SiteCode;

            ManagementBaseObject outParams = classInstance.InvokeMethod("UpdateFeatureState", inParams, null);

            // Only the status is returned. The new state is not read back; GetFeatureState reads
            // it.
            return outParams["ReturnValue"] as int?;
        } // UpdateFeatureState

        /// <summary>
        /// SMS_Site class method: GetAutoUpgradeConfigs
        /// </summary>

        public class SMS_Site_GetAutoUpgradeConfigsReturnValue {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public uint? AdvertisementDuration {
                // Durations and intervals come back as raw uint values, with no unit conversion
                // here.
                get => ManagementBaseObject["AdvertisementDuration"] as uint?;
                set => ManagementBaseObject["AdvertisementDuration"] = value;
            } // AdvertisementDuration

            public bool? AllowFallbackToContentSource {
                get => ManagementBaseObject["AllowFallbackToContentSource"] as bool?;
                set => ManagementBaseObject["AllowFallbackToContentSource"] = value;
            } // AllowFallbackToContentSource

            public bool? AllowPrestage {
                get => ManagementBaseObject["AllowPrestage"] as bool?;
                set => ManagementBaseObject["AllowPrestage"] = value;
            } // AllowPrestage

            public string ClientVersion {
                get => ManagementBaseObject["ClientVersion"] as string;
                set => ManagementBaseObject["ClientVersion"] = value;
            } // ClientVersion

            public uint? DownloadOptionInSlowNetwork {
                get => ManagementBaseObject["DownloadOptionInSlowNetwork"] as uint?;
                set => ManagementBaseObject["DownloadOptionInSlowNetwork"] = value;
            } // DownloadOptionInSlowNetwork

            public bool? IsInitialized {
                // IsInitialized, LastModifiedBy and LastModifiedTime are read-only outputs here;
                // UpdateAutoUpgradeConfigs has no matching inputs.
                get => ManagementBaseObject["IsInitialized"] as bool?;
                set => ManagementBaseObject["IsInitialized"] = value;
            } // IsInitialized

            public bool? IsProgramEnabled {
                get => ManagementBaseObject["IsProgramEnabled"] as bool?;
                set => ManagementBaseObject["IsProgramEnabled"] = value;
            } // IsProgramEnabled

            public string LastModifiedBy {
                get => ManagementBaseObject["LastModifiedBy"] as string;
                set => ManagementBaseObject["LastModifiedBy"] = value;
            } // LastModifiedBy

            public string LastModifiedTime {
                // LastModifiedTime is read as text and is not parsed into a date.
                get => ManagementBaseObject["LastModifiedTime"] as string;
                set => ManagementBaseObject["LastModifiedTime"] = value;
            } // LastModifiedTime

            public int? ReturnValue {
                get => ManagementBaseObject["ReturnValue"] as int?;
                set => ManagementBaseObject["ReturnValue"] = value;
            } // ReturnValue

            public uint? ValidationFailureInterval {
                get => ManagementBaseObject["ValidationFailureInterval"] as uint?;
                set => ManagementBaseObject["ValidationFailureInterval"] = value;
            } // ValidationFailureInterval

            public uint? ValidationInterval {
                get => ManagementBaseObject["ValidationInterval"] as uint?;
                set => ManagementBaseObject["ValidationInterval"] = value;
            } // ValidationInterval

            public SMS_Site_GetAutoUpgradeConfigsReturnValue(ManagementBaseObject obj) 
            {
                ManagementBaseObject = obj;
            } // Constructor
        } // SMS_Site_GetAutoUpgradeConfigsReturnValue

        /// <summary>
        /// SMS_Site static method: GetAutoUpgradeConfigs
        /// </summary>
        public static SMS_Site_GetAutoUpgradeConfigsReturnValue GetAutoUpgradeConfigs(string siteCode = "", string computerName = ".") 
        {
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            ManagementClass classInstance = new ManagementClass(@"\\" + computerName + @"\root\sms\" + "site_" + siteCode + ":" + "SMS_Site");
            // GetAutoUpgradeConfigs has no inputs, but the empty parameter object is still fetched
            // and passed along.
            ManagementBaseObject inParams = classInstance.GetMethodParameters("GetAutoUpgradeConfigs");
            ManagementBaseObject outParams = classInstance.InvokeMethod("GetAutoUpgradeConfigs", inParams, null);
            // All settings from one call are held in the wrapped output object.
            return new SMS_Site_GetAutoUpgradeConfigsReturnValue(outParams);
        } // GetAutoUpgradeConfigs

        /// <summary>
        /// SMS_Site static method: UpdateAutoUpgradeConfigs
        /// </summary>

        public static int? UpdateAutoUpgradeConfigs(
            uint? AdvertisementDuration,
            bool? AllowFallbackToContentSource,
            bool? AllowPrestage,
            string ClientVersion,
            uint? DownloadOptionInSlowNetwork,
            bool? IsProgramEnabled,
            uint? ValidationFailureInterval,
            uint? ValidationInterval,
            string siteCode = "",
            string computerName = ".") 
        {
            // An empty siteCode is resolved from computerName as in the other instance-free calls.
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            ManagementClass classInstance = new ManagementClass(@"\\" + computerName + @"\root\sms\" + "site_" + siteCode + ":" + "SMS_Site");

            ManagementBaseObject inParams = classInstance.GetMethodParameters("UpdateAutoUpgradeConfigs");

            // The eight settings are assigned one by one. A null argument leaves its parameter
            // null, and no value is checked against a range here.
            inParams["AdvertisementDuration"] = AdvertisementDuration;
            inParams["AllowFallbackToContentSource"] = AllowFallbackToContentSource;
            inParams["AllowPrestage"] = AllowPrestage;
            inParams["ClientVersion"] = ClientVersion;
            inParams["DownloadOptionInSlowNetwork"] = DownloadOptionInSlowNetwork;
            inParams["IsProgramEnabled"] = IsProgramEnabled;
            inParams["ValidationFailureInterval"] = ValidationFailureInterval;
            inParams["ValidationInterval"] = ValidationInterval;

            // The update happens on the provider side within this call.
            ManagementBaseObject outParams = classInstance.InvokeMethod("UpdateAutoUpgradeConfigs", inParams, null);

            // A missing or non-int status gives null.
            return outParams["ReturnValue"] as int?;
        } // UpdateAutoUpgradeConfigs

        /// <summary>
        /// SMS_Site static method: UpdateAutoUpgradeClientContent
        /// </summary>

        public static int? UpdateAutoUpgradeClientContent(string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            ManagementClass classInstance = new ManagementClass(@"\\" + computerName + @"\root\sms\" + "site_" + siteCode + ":" + "SMS_Site");

            // UpdateAutoUpgradeClientContent takes no inputs, yet the parameter object is still
            // passed to InvokeMethod.
            ManagementBaseObject inParams = classInstance.GetMethodParameters("UpdateAutoUpgradeClientContent");

            ManagementBaseObject outParams = classInstance.InvokeMethod("UpdateAutoUpgradeClientContent", inParams, null);

            // Only the status comes back.
            return outParams["ReturnValue"] as int?;
        } // UpdateAutoUpgradeClientContent

        /// <summary>
        /// SMS_Site static method: RedistributeAutoUpgradeClientContent
        /// </summary>

        public static int? RedistributeAutoUpgradeClientContent(string DPNALPath, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            ManagementClass classInstance = new ManagementClass(@"\\" + computerName + @"\root\sms\" + "site_" + siteCode + ":" + "SMS_Site");

            ManagementBaseObject inParams = classInstance.GetMethodParameters("RedistributeAutoUpgradeClientContent");

            // DPNALPath is sent unchanged, with no null or format check.
            inParams["DPNALPath"] = DPNALPath;

            ManagementBaseObject outParams = classInstance.InvokeMethod("RedistributeAutoUpgradeClientContent", inParams, null);

            // A missing or non-int status gives null, as in the other status-only calls.
            return outParams["ReturnValue"] as int?;
        } // RedistributeAutoUpgradeClientContent
        #endregion Methods
    } // SMS_Site
} // MelvoTro.root.sms.site
