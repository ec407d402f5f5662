/*
 * Wraps one SMS_TaskSequencePackage WMI instance from a site's root\sms\site_<code> namespace and
 * exposes its properties and methods as typed C# members. Every property reads or writes the
 * wrapped ManagementObject by property name, so the object given to the constructor is the shared
 * state behind every instance member. GetInstances runs a WQL query against the site and builds
 * one wrapper per result, and the instance methods then call WMI methods on that wrapped object.
 * The static methods bind the WMI class itself and need no instance. Each method returns either
 * the raw int? ReturnValue or a nested wrapper around the out-parameter object, whose properties
 * read that object by name in the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.sms.site
{
    /// <summary>
    /// A wrapper built directly must receive a non-null ManagementObject, because every property
    /// and instance method dereferences it without a check.
    /// </summary>
    public class SMS_TaskSequencePackage
    {
        /// <summary>
        /// The wrapped WMI instance, used by every property below. Setters change only this
        /// in-memory copy, and no member of this class calls Put. To send changes back to the site,
        /// a caller must call ManagementObject.Put() afterwards.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Scalar properties use an as-cast. It yields null when the WMI value is absent, and also
        /// when the value is boxed as a type other than the one named here, such as an int where
        /// uint is expected.
        /// </summary>
        public uint? ActionInProgress
        {
            get { return ManagementObject["ActionInProgress"] as uint?; }
            // A null value boxes to a null reference, so assigning null clears the WMI property
            // rather than storing zero.
            set { ManagementObject["ActionInProgress"] = value; }
        }
        public string AlternateContentProviders
        {
            get { return ManagementObject["AlternateContentProviders"] as string; }
            set { ManagementObject["AlternateContentProviders"] = value; }
        }
        public string BootImageID
        {
            get { return ManagementObject["BootImageID"] as string; }
            set { ManagementObject["BootImageID"] = value; }
        }
        public string Category
        {
            get { return ManagementObject["Category"] as string; }
            set { ManagementObject["Category"] = value; }
        }
        public string CustomProgressMsg
        {
            get { return ManagementObject["CustomProgressMsg"] as string; }
            set { ManagementObject["CustomProgressMsg"] = value; }
        }
        public string DependentProgram
        {
            get { return ManagementObject["DependentProgram"] as string; }
            set { ManagementObject["DependentProgram"] = value; }
        }
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        public uint? Duration
        {
            get { return ManagementObject["Duration"] as uint?; }
            set { ManagementObject["Duration"] = value; }
        }
        /// <summary>
        /// Byte-array properties go through SiteServerHelper.ToNullableBytes instead of a direct
        /// cast, so the getter returns whatever that helper produces from the raw value.
        /// </summary>
        public byte?[] ExtendedData
        {
            get { return SiteServerHelper.ToNullableBytes(ManagementObject["ExtendedData"]); }
            set { ManagementObject["ExtendedData"] = value; }
        }
        public uint? ExtendedDataSize
        {
            get { return ManagementObject["ExtendedDataSize"] as uint?; }
            set { ManagementObject["ExtendedDataSize"] = value; }
        }
        public uint? ForcedDisconnectDelay
        {
            get { return ManagementObject["ForcedDisconnectDelay"] as uint?; }
            set { ManagementObject["ForcedDisconnectDelay"] = value; }
        }
        /// <summary>
        /// The as bool? cast gives three states, so callers must handle null separately from false
        /// when the property is not set.
        /// </summary>
        public bool? ForcedDisconnectEnabled
        {
            get { return ManagementObject["ForcedDisconnectEnabled"] as bool?; }
            set { ManagementObject["ForcedDisconnectEnabled"] = value; }
        }
        public uint? ForcedDisconnectNumRetries
        {
            get { return ManagementObject["ForcedDisconnectNumRetries"] as uint?; }
            set { ManagementObject["ForcedDisconnectNumRetries"] = value; }
        }
        public byte?[] Icon
        {
            get { return SiteServerHelper.ToNullableBytes(ManagementObject["Icon"]); }
            set { ManagementObject["Icon"] = value; }
        }
        public uint? IconSize
        {
            get { return ManagementObject["IconSize"] as uint?; }
            set { ManagementObject["IconSize"] = value; }
        }
        public bool? IgnoreAddressSchedule
        {
            get { return ManagementObject["IgnoreAddressSchedule"] as bool?; }
            set { ManagementObject["IgnoreAddressSchedule"] = value; }
        }
        public byte?[] ISVData
        {
            get { return SiteServerHelper.ToNullableBytes(ManagementObject["ISVData"]); }
            set { ManagementObject["ISVData"] = value; }
        }
        public uint? ISVDataSize
        {
            get { return ManagementObject["ISVDataSize"] as uint?; }
            set { ManagementObject["ISVDataSize"] = value; }
        }
        public bool? IsVersionCompatible
        {
            get { return ManagementObject["IsVersionCompatible"] as bool?; }
            set { ManagementObject["IsVersionCompatible"] = value; }
        }
        public string Language
        {
            get { return ManagementObject["Language"] as string; }
            set { ManagementObject["Language"] = value; }
        }
        /// <summary>
        /// WMI holds this value as a DMTF datetime string, and the property converts between that
        /// string and DateTime with ManagementDateTimeConverter in both directions.
        /// </summary>
        public DateTime? LastRefreshTime
        {
            get
            {
                // The converter returns a plain DateTime, so the missing-value case has to be
                // handled here to produce null instead of being passed to it.
                if (ManagementObject["LastRefreshTime"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastRefreshTime"] as string);
                }
                else
                {
                    return null;
                }
            }
            // A null value clears the property. A DateTime value is formatted into its DMTF string
            // before it is stored, so the WMI property always holds a string, never a DateTime.
            set { ManagementObject["LastRefreshTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }
        /// <summary>
        /// String-array properties return null when the array is absent, not an empty array, so
        /// callers must null-check before taking Length or enumerating.
        /// </summary>
        public string[] LocalizedCategoryInstanceNames
        {
            get { return ManagementObject["LocalizedCategoryInstanceNames"] as string[]; }
            set { ManagementObject["LocalizedCategoryInstanceNames"] = value; }
        }
        public string Manufacturer
        {
            get { return ManagementObject["Manufacturer"] as string; }
            set { ManagementObject["Manufacturer"] = value; }
        }
        public string MIFFilename
        {
            get { return ManagementObject["MIFFilename"] as string; }
            set { ManagementObject["MIFFilename"] = value; }
        }
        public string MIFName
        {
            get { return ManagementObject["MIFName"] as string; }
            set { ManagementObject["MIFName"] = value; }
        }
        public string MIFPublisher
        {
            get { return ManagementObject["MIFPublisher"] as string; }
            set { ManagementObject["MIFPublisher"] = value; }
        }
        public string MIFVersion
        {
            get { return ManagementObject["MIFVersion"] as string; }
            set { ManagementObject["MIFVersion"] = value; }
        }
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        public uint? NumOfPrograms
        {
            get { return ManagementObject["NumOfPrograms"] as uint?; }
            set { ManagementObject["NumOfPrograms"] = value; }
        }
        public string PackageID
        {
            get { return ManagementObject["PackageID"] as string; }
            set { ManagementObject["PackageID"] = value; }
        }
        public uint? PackageSize
        {
            get { return ManagementObject["PackageSize"] as uint?; }
            set { ManagementObject["PackageSize"] = value; }
        }
        public uint? PackageType
        {
            get { return ManagementObject["PackageType"] as uint?; }
            set { ManagementObject["PackageType"] = value; }
        }
        public uint? PkgFlags
        {
            get { return ManagementObject["PkgFlags"] as uint?; }
            set { ManagementObject["PkgFlags"] = value; }
        }
        public uint? PkgSourceFlag
        {
            get { return ManagementObject["PkgSourceFlag"] as uint?; }
            set { ManagementObject["PkgSourceFlag"] = value; }
        }
        public string PkgSourcePath
        {
            get { return ManagementObject["PkgSourcePath"] as string; }
            set { ManagementObject["PkgSourcePath"] = value; }
        }
        public string PreferredAddressType
        {
            get { return ManagementObject["PreferredAddressType"] as string; }
            set { ManagementObject["PreferredAddressType"] = value; }
        }
        public uint? Priority
        {
            get { return ManagementObject["Priority"] as uint?; }
            set { ManagementObject["Priority"] = value; }
        }
        public uint? ProgramFlags
        {
            get { return ManagementObject["ProgramFlags"] as uint?; }
            set { ManagementObject["ProgramFlags"] = value; }
        }
        /// <summary>
        /// The object[] cast succeeds for any array of reference-type elements through array
        /// covariance. It yields null for a missing value or for an array of value types such as
        /// uint[].
        /// </summary>
        public object[] References
        {
            get { return ManagementObject["References"] as object[]; }
            set { ManagementObject["References"] = value; }
        }
        public uint? ReferencesCount
        {
            get { return ManagementObject["ReferencesCount"] as uint?; }
            set { ManagementObject["ReferencesCount"] = value; }
        }
        public bool? RefreshPkgSourceFlag
        {
            get { return ManagementObject["RefreshPkgSourceFlag"] as bool?; }
            set { ManagementObject["RefreshPkgSourceFlag"] = value; }
        }
        public object[] RefreshSchedule
        {
            get { return ManagementObject["RefreshSchedule"] as object[]; }
            set { ManagementObject["RefreshSchedule"] = value; }
        }
        public string Reserved
        {
            get { return ManagementObject["Reserved"] as string; }
            set { ManagementObject["Reserved"] = value; }
        }
        public string[] SecuredScopeNames
        {
            get { return ManagementObject["SecuredScopeNames"] as string[]; }
            set { ManagementObject["SecuredScopeNames"] = value; }
        }
        public string SedoObjectVersion
        {
            get { return ManagementObject["SedoObjectVersion"] as string; }
            set { ManagementObject["SedoObjectVersion"] = value; }
        }
        public string Sequence
        {
            get { return ManagementObject["Sequence"] as string; }
            set { ManagementObject["Sequence"] = value; }
        }
        public string ShareName
        {
            get { return ManagementObject["ShareName"] as string; }
            set { ManagementObject["ShareName"] = value; }
        }
        public uint? ShareType
        {
            get { return ManagementObject["ShareType"] as uint?; }
            set { ManagementObject["ShareType"] = value; }
        }
        /// <summary>
        /// Same DMTF handling as LastRefreshTime: null maps to null, and otherwise the stored
        /// string is parsed into a DateTime, or a DateTime is formatted back into a string.
        /// </summary>
        public DateTime? SourceDate
        {
            get
            {
                if (ManagementObject["SourceDate"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["SourceDate"] as string);
                }
                else
                {
                    return null;
                }
            }
            set { ManagementObject["SourceDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }
        public string SourceSite
        {
            get { return ManagementObject["SourceSite"] as string; }
            set { ManagementObject["SourceSite"] = value; }
        }
        public uint? SourceVersion
        {
            get { return ManagementObject["SourceVersion"] as uint?; }
            set { ManagementObject["SourceVersion"] = value; }
        }
        public string StoredPkgPath
        {
            get { return ManagementObject["StoredPkgPath"] as string; }
            set { ManagementObject["StoredPkgPath"] = value; }
        }
        public uint? StoredPkgVersion
        {
            get { return ManagementObject["StoredPkgVersion"] as uint?; }
            set { ManagementObject["StoredPkgVersion"] = value; }
        }
        public object[] SupportedOperatingSystems
        {
            get { return ManagementObject["SupportedOperatingSystems"] as object[]; }
            set { ManagementObject["SupportedOperatingSystems"] = value; }
        }
        public uint? TaskSequenceFlags
        {
            get { return ManagementObject["TaskSequenceFlags"] as uint?; }
            set { ManagementObject["TaskSequenceFlags"] = value; }
        }
        public uint? Type
        {
            get { return ManagementObject["Type"] as uint?; }
            set { ManagementObject["Type"] = value; }
        }
        public string Version
        {
            get { return ManagementObject["Version"] as string; }
            set { ManagementObject["Version"] = value; }
        }
        /// <summary>
        /// Stores the reference without copying it, so the caller and this wrapper share one
        /// ManagementObject and changes made through either are visible to both.
        /// </summary>
        public SMS_TaskSequencePackage(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Defaults target the local machine "." and the site code that
        /// SiteServerHelper.GetSiteCode returns for it. The result list is empty when the query
        /// matches nothing. An unreachable host or namespace surfaces as an exception from Connect
        /// or from the search, not as an empty list.
        /// </summary>
        public static IList<SMS_TaskSequencePackage> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<SMS_TaskSequencePackage>();
            // A null or empty siteCode is resolved from the target computer first, because the
            // namespace path below needs a concrete code.
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            // Example: computerName "." and siteCode "ABC" give the scope \\.\root\sms\site_ABC.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            // Connecting before building the searcher means a bad computer name or site code fails
            // here, before any query is sent.
            scope.Connect();
            string queryString = "select * from SMS_TaskSequencePackage";
            if (!String.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim after " where ", so it must be a bare WQL
                // condition. Example: "Name = 'Deploy'" yields select * from
                // SMS_TaskSequencePackage where Name = 'Deploy'. A filter that itself starts with
                // "where" would produce "where where" and an invalid query.
                queryString = queryString + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot. The
                // default 20 therefore gives a 20-minute search timeout, not 20 seconds.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The results collection is disposed when this block ends, while each
                // ManagementObject it yielded stays referenced by its wrapper in the returned
                // list.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        // Each result gets its own wrapper, and list order follows the order in
                        // which the searcher enumerates results. The code imposes no sorting.
                        list.Add(new SMS_TaskSequencePackage(obj));
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Instance methods invoke WMI on the wrapped object itself, so that object must be an
        /// instance read from the site. The int? result is null when the out-parameters carry no
        /// ReturnValue or it is not boxed as int. Otherwise it is whatever code the provider
        /// reports.
        /// </summary>
        public int? RefreshPkgSource()
        {
            var MethodParameters = ManagementObject.GetMethodParameters("RefreshPkgSource");
            // InvokeMethod runs synchronously and returns the out-parameter object; passing null
            // options uses the default invoke options.
            var InvokeMethodResult = ManagementObject.InvokeMethod("RefreshPkgSource", MethodParameters, null);
            return InvokeMethodResult["ReturnValue"] as int?;
        }
        /// <summary>
        /// Static methods bind the SMS_TaskSequencePackage class instead of an instance and make no
        /// explicit Connect call; the ManagementClass binds when GetMethodParameters first uses it.
        /// The out-parameters are wrapped so that NextID and ReturnValue can both be read.
        /// </summary>
        public static SMS_TaskSequencePackage_GetNextIDReturnValue GetNextID(string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            // Example: computerName "srv" and siteCode "ABC" give the class path
            // \\srv\root\sms\site_ABC:SMS_TaskSequencePackage.
            ManagementClass ManagementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_TaskSequencePackage");
            var MethodParameters = ManagementClass.GetMethodParameters("GetNextID");
            var InvokeMethodResult = ManagementClass.InvokeMethod("GetNextID", MethodParameters, null);
            return new SMS_TaskSequencePackage_GetNextIDReturnValue(InvokeMethodResult);
        }
        /// <summary>
        /// NextID is passed through as given, so a null argument sends a null parameter value. Only
        /// the provider's ReturnValue comes back.
        /// </summary>
        public static int? SetNextID(uint? NextID, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            ManagementClass ManagementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_TaskSequencePackage");
            var MethodParameters = ManagementClass.GetMethodParameters("SetNextID");
            // The input value must be set before InvokeMethod, because the call sends the
            // parameter object as it stands at that moment.
            MethodParameters["NextID"] = NextID;
            var InvokeMethodResult = ManagementClass.InvokeMethod("SetNextID", MethodParameters, null);
            return InvokeMethodResult["ReturnValue"] as int?;
        }
        /// <summary>
        /// Input-less call on the wrapped instance; like RefreshPkgSource, it returns only the
        /// provider's ReturnValue.
        /// </summary>
        public int? Unlock()
        {
            var MethodParameters = ManagementObject.GetMethodParameters("Unlock");
            var InvokeMethodResult = ManagementObject.InvokeMethod("Unlock", MethodParameters, null);
            return InvokeMethodResult["ReturnValue"] as int?;
        }
        /// <summary>
        /// The argument goes only into the method call. The cached SourceSite property of the
        /// wrapped object is not updated here, so re-query the instance to see the site's current
        /// value.
        /// </summary>
        public int? SetSourceSite(string SourceSite)
        {
            var MethodParameters = ManagementObject.GetMethodParameters("SetSourceSite");
            MethodParameters["SourceSite"] = SourceSite;
            var InvokeMethodResult = ManagementObject.InvokeMethod("SetSourceSite", MethodParameters, null);
            return InvokeMethodResult["ReturnValue"] as int?;
        }
        /// <summary>
        /// Both arrays are passed through unchanged, with no null or length checks in this method.
        /// </summary>
        public int? AddDistributionPoints(string[] NALPath, string[] SiteCode)
        {
            var MethodParameters = ManagementObject.GetMethodParameters("AddDistributionPoints");
            MethodParameters["NALPath"] = NALPath;
            MethodParameters["SiteCode"] = SiteCode;
            var InvokeMethodResult = ManagementObject.InvokeMethod("AddDistributionPoints", MethodParameters, null);
            return InvokeMethodResult["ReturnValue"] as int?;
        }
        /// <summary>
        /// Takes no input, and the result is only the provider's ReturnValue; any change it makes
        /// is not reflected in the cached properties.
        /// </summary>
        public int? AddChangeNotification()
        {
            var MethodParameters = ManagementObject.GetMethodParameters("AddChangeNotification");
            var InvokeMethodResult = ManagementObject.InvokeMethod("AddChangeNotification", MethodParameters, null);
            return InvokeMethodResult["ReturnValue"] as int?;
        }
        /// <summary>
        /// Runs as a class-level method, so the package is supplied as an argument rather than
        /// taken from a wrapped instance. The result wrapper exposes ReturnValue and
        /// SavedTaskSequencePackagePath.
        /// </summary>
        public static SMS_TaskSequencePackage_SetSequenceReturnValue SetSequence(SMS_TaskSequence TaskSequence, SMS_TaskSequencePackage TaskSequencePackage, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            ManagementClass ManagementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_TaskSequencePackage");
            var MethodParameters = ManagementClass.GetMethodParameters("SetSequence");
            // Both inputs are assigned before the call, since InvokeMethod sends the parameter
            // object as it is at that point.
            MethodParameters["TaskSequence"] = TaskSequence;
            MethodParameters["TaskSequencePackage"] = TaskSequencePackage;
            var InvokeMethodResult = ManagementClass.InvokeMethod("SetSequence", MethodParameters, null);
            return new SMS_TaskSequencePackage_SetSequenceReturnValue(InvokeMethodResult);
        }
        /// <summary>
        /// Class-level call taking the package as an argument; the result wrapper exposes
        /// ReturnValue and a TaskSequence property read from the out-parameters.
        /// </summary>
        public static SMS_TaskSequencePackage_GetSequenceReturnValue GetSequence(SMS_TaskSequencePackage TaskSequencePackage, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            ManagementClass ManagementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_TaskSequencePackage");
            var MethodParameters = ManagementClass.GetMethodParameters("GetSequence");
            MethodParameters["TaskSequencePackage"] = TaskSequencePackage;
            var InvokeMethodResult = ManagementClass.InvokeMethod("GetSequence", MethodParameters, null);
            return new SMS_TaskSequencePackage_GetSequenceReturnValue(InvokeMethodResult);
        }
        /// <summary>
        /// SequenceXML is sent as a raw string, with no parsing or validation in this method. The
        /// result wrapper exposes ReturnValue and TaskSequence.
        /// </summary>
        public static SMS_TaskSequencePackage_ImportSequenceReturnValue ImportSequence(string SequenceXML, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            ManagementClass ManagementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_TaskSequencePackage");
            var MethodParameters = ManagementClass.GetMethodParameters("ImportSequence");
            MethodParameters["SequenceXML"] = SequenceXML;
            var InvokeMethodResult = ManagementClass.InvokeMethod("ImportSequence", MethodParameters, null);
            return new SMS_TaskSequencePackage_ImportSequenceReturnValue(InvokeMethodResult);
        }
        /// <summary>
        /// Each argument is copied into the input parameter of the same name, and null arguments
        /// are sent as null. The result carries two string arrays, PolicyXmls and
        /// PolicyAssignmentXmls, plus ReturnValue.
        /// </summary>
        public static SMS_TaskSequencePackage_GetTsPoliciesReturnValue GetTsPolicies(string AdvertisementComment, uint? AdvertisementFlags, string AdvertisementID, string AdvertisementName, string BootImageID, string PackageID, string SourceSite, SMS_TaskSequence TaskSequence, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            ManagementClass ManagementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_TaskSequencePackage");
            var MethodParameters = ManagementClass.GetMethodParameters("GetTsPolicies");
            MethodParameters["AdvertisementComment"] = AdvertisementComment;
            MethodParameters["AdvertisementFlags"] = AdvertisementFlags;
            MethodParameters["AdvertisementID"] = AdvertisementID;
            MethodParameters["AdvertisementName"] = AdvertisementName;
            MethodParameters["BootImageID"] = BootImageID;
            MethodParameters["PackageID"] = PackageID;
            MethodParameters["SourceSite"] = SourceSite;
            MethodParameters["TaskSequence"] = TaskSequence;
            var InvokeMethodResult = ManagementClass.InvokeMethod("GetTsPolicies", MethodParameters, null);
            return new SMS_TaskSequencePackage_GetTsPoliciesReturnValue(InvokeMethodResult);
        }
        /// <summary>
        /// Same output shape as GetTsPolicies, but the only inputs are the site code and computer
        /// name used to reach the class.
        /// </summary>
        public static SMS_TaskSequencePackage_GetClientConfigPoliciesReturnValue GetClientConfigPolicies(string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            ManagementClass ManagementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_TaskSequencePackage");
            var MethodParameters = ManagementClass.GetMethodParameters("GetClientConfigPolicies");
            var InvokeMethodResult = ManagementClass.InvokeMethod("GetClientConfigPolicies", MethodParameters, null);
            return new SMS_TaskSequencePackage_GetClientConfigPoliciesReturnValue(InvokeMethodResult);
        }
        /// <summary>
        /// PackageID and SourceVersion are passed unchanged; the result wrapper exposes Hash and
        /// ReturnValue.
        /// </summary>
        public static SMS_TaskSequencePackage_GetPackageDefaultHashReturnValue GetPackageDefaultHash(string PackageID, uint? SourceVersion, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            ManagementClass ManagementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_TaskSequencePackage");
            var MethodParameters = ManagementClass.GetMethodParameters("GetPackageDefaultHash");
            MethodParameters["PackageID"] = PackageID;
            MethodParameters["SourceVersion"] = SourceVersion;
            var InvokeMethodResult = ManagementClass.InvokeMethod("GetPackageDefaultHash", MethodParameters, null);
            return new SMS_TaskSequencePackage_GetPackageDefaultHashReturnValue(InvokeMethodResult);
        }
        /// <summary>
        /// Same inputs as GetPackageDefaultHash, but its result wrapper also exposes HashVersion.
        /// </summary>
        public static SMS_TaskSequencePackage_GetPackageHashReturnValue GetPackageHash(string PackageID, uint? SourceVersion, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            ManagementClass ManagementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_TaskSequencePackage");
            var MethodParameters = ManagementClass.GetMethodParameters("GetPackageHash");
            MethodParameters["PackageID"] = PackageID;
            MethodParameters["SourceVersion"] = SourceVersion;
            var InvokeMethodResult = ManagementClass.InvokeMethod("GetPackageHash", MethodParameters, null);
            return new SMS_TaskSequencePackage_GetPackageHashReturnValue(InvokeMethodResult);
        }
        /// <summary>
        /// ContentID and HashAlgID are passed as given, so a null argument becomes a null
        /// parameter; the result wrapper exposes Hash and ReturnValue.
        /// </summary>
        public static SMS_TaskSequencePackage_GetContentHashReturnValue GetContentHash(uint? ContentID, uint? HashAlgID, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            ManagementClass ManagementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_TaskSequencePackage");
            var MethodParameters = ManagementClass.GetMethodParameters("GetContentHash");
            MethodParameters["ContentID"] = ContentID;
            MethodParameters["HashAlgID"] = HashAlgID;
            var InvokeMethodResult = ManagementClass.InvokeMethod("GetContentHash", MethodParameters, null);
            return new SMS_TaskSequencePackage_GetContentHashReturnValue(InvokeMethodResult);
        }
        /// <summary>
        /// CategoryUniqueId is passed unchanged. The result exposes PacakgeIds and PackageNames as
        /// two separate arrays, and nothing here pairs them or checks that their lengths match.
        /// </summary>
        public static SMS_TaskSequencePackage_GetTSRelatedToDriverCategoryReturnValue GetTSRelatedToDriverCategory(string CategoryUniqueId, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            ManagementClass ManagementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_TaskSequencePackage");
            var MethodParameters = ManagementClass.GetMethodParameters("GetTSRelatedToDriverCategory");
            MethodParameters["CategoryUniqueId"] = CategoryUniqueId;
            var InvokeMethodResult = ManagementClass.InvokeMethod("GetTSRelatedToDriverCategory", MethodParameters, null);
            return new SMS_TaskSequencePackage_GetTSRelatedToDriverCategoryReturnValue(InvokeMethodResult);
        }
        /// <summary>
        /// The result adds CanRunFromDP, a bool? that is null when absent, alongside the same two
        /// id and name arrays as GetTSRelatedToDriverCategory.
        /// </summary>
        public static SMS_TaskSequencePackage_CheckReferencesShareTypeReturnValue CheckReferencesShareType(string PackageID, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            ManagementClass ManagementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_TaskSequencePackage");
            var MethodParameters = ManagementClass.GetMethodParameters("CheckReferencesShareType");
            MethodParameters["PackageID"] = PackageID;
            var InvokeMethodResult = ManagementClass.InvokeMethod("CheckReferencesShareType", MethodParameters, null);
            return new SMS_TaskSequencePackage_CheckReferencesShareTypeReturnValue(InvokeMethodResult);
        }

        /// <summary>
        /// Each nested ...ReturnValue class wraps the out-parameter object from one InvokeMethod
        /// call. Its setters change only that local object and are never sent back to the site.
        /// </summary>
        public class SMS_TaskSequencePackage_GetNextIDReturnValue
        {
            /// <summary>
            /// The out-parameter object; reassigning it points every property of this wrapper at a
            /// different object.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public uint? NextID
            {
                get { return ManagementBaseObject["NextID"] as uint?; }
                set { ManagementBaseObject["NextID"] = value; }
            }
            /// <summary>
            /// Null when the out-parameters lack ReturnValue or hold it as a type other than int;
            /// callers should check it before reading NextID.
            /// </summary>
            public int? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as int?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public SMS_TaskSequencePackage_GetNextIDReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class SMS_TaskSequencePackage_SetSequenceReturnValue
        {
            /// <summary>
            /// Holds the out-parameters of SetSequence, which are never sent anywhere after the
            /// call.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public int? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as int?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public string SavedTaskSequencePackagePath
            {
                get { return ManagementBaseObject["SavedTaskSequencePackagePath"] as string; }
                set { ManagementBaseObject["SavedTaskSequencePackagePath"] = value; }
            }
            public SMS_TaskSequencePackage_SetSequenceReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class SMS_TaskSequencePackage_GetSequenceReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public int? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as int?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public SMS_TaskSequence TaskSequence
            {
                get { return ManagementBaseObject["TaskSequence"] as SMS_TaskSequence; }
                set { ManagementBaseObject["TaskSequence"] = value; }
            }
            public SMS_TaskSequencePackage_GetSequenceReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class SMS_TaskSequencePackage_ImportSequenceReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public int? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as int?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public SMS_TaskSequence TaskSequence
            {
                get { return ManagementBaseObject["TaskSequence"] as SMS_TaskSequence; }
                set { ManagementBaseObject["TaskSequence"] = value; }
            }
            public SMS_TaskSequencePackage_ImportSequenceReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class SMS_TaskSequencePackage_GetTsPoliciesReturnValue
        {
            /// <summary>
            /// Holds the out-parameters of GetTsPolicies; both array properties return null, not an
            /// empty array, when the provider omits them.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public string[] PolicyAssignmentXmls
            {
                get { return ManagementBaseObject["PolicyAssignmentXmls"] as string[]; }
                set { ManagementBaseObject["PolicyAssignmentXmls"] = value; }
            }
            public string[] PolicyXmls
            {
                get { return ManagementBaseObject["PolicyXmls"] as string[]; }
                set { ManagementBaseObject["PolicyXmls"] = value; }
            }
            public int? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as int?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public SMS_TaskSequencePackage_GetTsPoliciesReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class SMS_TaskSequencePackage_GetClientConfigPoliciesReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public string[] PolicyAssignmentXmls
            {
                get { return ManagementBaseObject["PolicyAssignmentXmls"] as string[]; }
                set { ManagementBaseObject["PolicyAssignmentXmls"] = value; }
            }
            public string[] PolicyXmls
            {
                get { return ManagementBaseObject["PolicyXmls"] as string[]; }
                set { ManagementBaseObject["PolicyXmls"] = value; }
            }
            public int? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as int?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public SMS_TaskSequencePackage_GetClientConfigPoliciesReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class SMS_TaskSequencePackage_GetPackageDefaultHashReturnValue
        {
            /// <summary>
            /// Only Hash and ReturnValue are read here; any other out-parameter stays reachable
            /// through ManagementBaseObject.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public string Hash
            {
                get { return ManagementBaseObject["Hash"] as string; }
                set { ManagementBaseObject["Hash"] = value; }
            }
            public int? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as int?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public SMS_TaskSequencePackage_GetPackageDefaultHashReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class SMS_TaskSequencePackage_GetPackageHashReturnValue
        {
            /// <summary>
            /// Like the default-hash result, but it also reads HashVersion as uint?, which is null
            /// if that value is absent or boxed as another type.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public string Hash
            {
                get { return ManagementBaseObject["Hash"] as string; }
                set { ManagementBaseObject["Hash"] = value; }
            }
            public uint? HashVersion
            {
                get { return ManagementBaseObject["HashVersion"] as uint?; }
                set { ManagementBaseObject["HashVersion"] = value; }
            }
            public int? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as int?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public SMS_TaskSequencePackage_GetPackageHashReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class SMS_TaskSequencePackage_GetContentHashReturnValue
        {
            /// <summary>
            /// Holds the out-parameters of GetContentHash; Hash is read as a string and is null
            /// when absent.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public string Hash
            {
                get { return ManagementBaseObject["Hash"] as string; }
                set { ManagementBaseObject["Hash"] = value; }
            }
            public int? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as int?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public SMS_TaskSequencePackage_GetContentHashReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class SMS_TaskSequencePackage_GetTSRelatedToDriverCategoryReturnValue
        {
            /// <summary>
            /// PacakgeIds is read under that exact property name, so the indexer key must stay as
            /// written to match the out-parameter.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public string[] PacakgeIds
            {
                get { return ManagementBaseObject["PacakgeIds"] as string[]; }
                set { ManagementBaseObject["PacakgeIds"] = value; }
            }
            public string[] PackageNames
            {
                get { return ManagementBaseObject["PackageNames"] as string[]; }
                set { ManagementBaseObject["PackageNames"] = value; }
            }
            public int? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as int?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public SMS_TaskSequencePackage_GetTSRelatedToDriverCategoryReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        public class SMS_TaskSequencePackage_CheckReferencesShareTypeReturnValue
        {
            /// <summary>
            /// Holds the out-parameters of CheckReferencesShareType; every property is nullable, so
            /// check ReturnValue before trusting CanRunFromDP or the arrays.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public bool? CanRunFromDP
            {
                get { return ManagementBaseObject["CanRunFromDP"] as bool?; }
                set { ManagementBaseObject["CanRunFromDP"] = value; }
            }
            public string[] PacakgeIds
            {
                get { return ManagementBaseObject["PacakgeIds"] as string[]; }
                set { ManagementBaseObject["PacakgeIds"] = value; }
            }
            public string[] PackageNames
            {
                get { return ManagementBaseObject["PackageNames"] as string[]; }
                set { ManagementBaseObject["PackageNames"] = value; }
            }
            public int? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as int?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public SMS_TaskSequencePackage_CheckReferencesShareTypeReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
    }
}
