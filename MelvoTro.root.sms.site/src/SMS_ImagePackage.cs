/*
 * Wraps one WMI object of the SMS_ImagePackage class, found in a site namespace
 * root\sms\site_<code> on a given computer, and exposes each WMI property as a typed C# property.
 * Every property reads and writes through the indexer of the single wrapped ManagementObject.
 * Static methods open the namespace and then either query instances or call class-level WMI
 * methods. When no site code is given, they first resolve one through
 * SiteServerHelper.GetSiteCode. Instance methods call WMI methods on the wrapped object and return
 * the provider's ReturnValue. Setters change only the in-memory object, and nothing in this class
 * calls Put, so saving changes to the server is left to the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Management;

namespace MelvoTro.root.sms.site
{
    public class SMS_ImagePackage
    {
        /// <summary>
        /// The wrapped WMI instance, shared by every property and instance method. Each of them
        /// dereferences it without a check, so a null here throws NullReferenceException on first
        /// access.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? ActionInProgress
        {
            // The "as" conversion only unboxes an exact uint, so a missing property, a null value
            // or a value boxed as another numeric type all read as null rather than being
            // converted. For example, a boxed int 5 yields null here. The same pattern holds for
            // the other uint?, bool? and string getters.
            get { return (ManagementObject["ActionInProgress"] as uint?); }
            set { ManagementObject["ActionInProgress"] = value; }
        }
        public string AlternateContentProviders
        {
            get { return (ManagementObject["AlternateContentProviders"] as string); }
            set { ManagementObject["AlternateContentProviders"] = value; }
        }
        public string Description
        {
            get { return (ManagementObject["Description"] as string); }
            set { ManagementObject["Description"] = value; }
        }
        public byte?[] ExtendedData
        {
            // The raw WMI value goes through SiteServerHelper.ToNullableBytes rather than a cast.
            // The setter stores the given byte?[] unchanged, so reads and writes do not pass
            // through the same conversion.
            get { return (SiteServerHelper.ToNullableBytes(ManagementObject["ExtendedData"])); }
            set { ManagementObject["ExtendedData"] = value; }
        }
        public uint? ExtendedDataSize
        {
            get { return (ManagementObject["ExtendedDataSize"] as uint?); }
            set { ManagementObject["ExtendedDataSize"] = value; }
        }
        public uint? ForcedDisconnectDelay
        {
            get { return (ManagementObject["ForcedDisconnectDelay"] as uint?); }
            set { ManagementObject["ForcedDisconnectDelay"] = value; }
        }
        public bool? ForcedDisconnectEnabled
        {
            get { return (ManagementObject["ForcedDisconnectEnabled"] as bool?); }
            set { ManagementObject["ForcedDisconnectEnabled"] = value; }
        }
        public uint? ForcedDisconnectNumRetries
        {
            get { return (ManagementObject["ForcedDisconnectNumRetries"] as uint?); }
            set { ManagementObject["ForcedDisconnectNumRetries"] = value; }
        }
        public byte?[] Icon
        {
            get { return (SiteServerHelper.ToNullableBytes(ManagementObject["Icon"])); }
            set { ManagementObject["Icon"] = value; }
        }
        public uint? IconSize
        {
            get { return (ManagementObject["IconSize"] as uint?); }
            set { ManagementObject["IconSize"] = value; }
        }
        public bool? IgnoreAddressSchedule
        {
            get { return (ManagementObject["IgnoreAddressSchedule"] as bool?); }
            set { ManagementObject["IgnoreAddressSchedule"] = value; }
        }
        public string ImageDiskLayout
        {
            get { return (ManagementObject["ImageDiskLayout"] as string); }
            set { ManagementObject["ImageDiskLayout"] = value; }
        }
        public string ImageProperty
        {
            get { return (ManagementObject["ImageProperty"] as string); }
            set { ManagementObject["ImageProperty"] = value; }
        }
        public byte?[] ISVData
        {
            get { return (SiteServerHelper.ToNullableBytes(ManagementObject["ISVData"])); }
            set { ManagementObject["ISVData"] = value; }
        }
        public uint? ISVDataSize
        {
            get { return (ManagementObject["ISVDataSize"] as uint?); }
            set { ManagementObject["ISVDataSize"] = value; }
        }
        public bool? IsVersionCompatible
        {
            get { return (ManagementObject["IsVersionCompatible"] as bool?); }
            set { ManagementObject["IsVersionCompatible"] = value; }
        }
        public string Language
        {
            get { return (ManagementObject["Language"] as string); }
            set { ManagementObject["Language"] = value; }
        }
        public DateTime? LastRefreshTime
        {
            // Checks for null first, because ManagementDateTimeConverter.ToDateTime cannot parse a
            // missing value. A non-null value is read as a CIM datetime string and parsed into a
            // local DateTime. The setter assigns the DateTime? itself, not a converted string.
            get { return ManagementObject["LastRefreshTime"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["LastRefreshTime"] as string); }
            set { ManagementObject["LastRefreshTime"] = value; }
        }
        public string[] LocalizedCategoryInstanceNames
        {
            get { return (ManagementObject["LocalizedCategoryInstanceNames"] as string[]); }
            set { ManagementObject["LocalizedCategoryInstanceNames"] = value; }
        }
        public string Manufacturer
        {
            get { return (ManagementObject["Manufacturer"] as string); }
            set { ManagementObject["Manufacturer"] = value; }
        }
        public string MIFFilename
        {
            get { return (ManagementObject["MIFFilename"] as string); }
            set { ManagementObject["MIFFilename"] = value; }
        }
        public string MIFName
        {
            get { return (ManagementObject["MIFName"] as string); }
            set { ManagementObject["MIFName"] = value; }
        }
        public string MIFPublisher
        {
            get { return (ManagementObject["MIFPublisher"] as string); }
            set { ManagementObject["MIFPublisher"] = value; }
        }
        public string MIFVersion
        {
            get { return (ManagementObject["MIFVersion"] as string); }
            set { ManagementObject["MIFVersion"] = value; }
        }
        public string Name
        {
            get { return (ManagementObject["Name"] as string); }
            set { ManagementObject["Name"] = value; }
        }
        public uint? NumOfPrograms
        {
            get { return (ManagementObject["NumOfPrograms"] as uint?); }
            set { ManagementObject["NumOfPrograms"] = value; }
        }
        public string PackageID
        {
            get { return (ManagementObject["PackageID"] as string); }
            set { ManagementObject["PackageID"] = value; }
        }
        public uint? PackageSize
        {
            get { return (ManagementObject["PackageSize"] as uint?); }
            set { ManagementObject["PackageSize"] = value; }
        }
        public uint? PackageType
        {
            get { return (ManagementObject["PackageType"] as uint?); }
            set { ManagementObject["PackageType"] = value; }
        }
        public uint? PkgFlags
        {
            get { return (ManagementObject["PkgFlags"] as uint?); }
            set { ManagementObject["PkgFlags"] = value; }
        }
        public uint? PkgSourceFlag
        {
            get { return (ManagementObject["PkgSourceFlag"] as uint?); }
            set { ManagementObject["PkgSourceFlag"] = value; }
        }
        public string PkgSourcePath
        {
            get { return (ManagementObject["PkgSourcePath"] as string); }
            set { ManagementObject["PkgSourcePath"] = value; }
        }
        public string PreferredAddressType
        {
            get { return (ManagementObject["PreferredAddressType"] as string); }
            set { ManagementObject["PreferredAddressType"] = value; }
        }
        public uint? Priority
        {
            get { return (ManagementObject["Priority"] as uint?); }
            set { ManagementObject["Priority"] = value; }
        }
        public bool? RefreshPkgSourceFlag
        {
            get { return (ManagementObject["RefreshPkgSourceFlag"] as bool?); }
            set { ManagementObject["RefreshPkgSourceFlag"] = value; }
        }
        public object[] RefreshSchedule
        {
            get { return (ManagementObject["RefreshSchedule"] as object[]); }
            set { ManagementObject["RefreshSchedule"] = value; }
        }
        public string[] SecuredScopeNames
        {
            get { return (ManagementObject["SecuredScopeNames"] as string[]); }
            set { ManagementObject["SecuredScopeNames"] = value; }
        }
        public string SedoObjectVersion
        {
            get { return (ManagementObject["SedoObjectVersion"] as string); }
            set { ManagementObject["SedoObjectVersion"] = value; }
        }
        public string ShareName
        {
            get { return (ManagementObject["ShareName"] as string); }
            set { ManagementObject["ShareName"] = value; }
        }
        public uint? ShareType
        {
            get { return (ManagementObject["ShareType"] as uint?); }
            set { ManagementObject["ShareType"] = value; }
        }
        public DateTime? SourceDate
        {
            // Same null guard and CIM datetime parsing as LastRefreshTime.
            get { return ManagementObject["SourceDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["SourceDate"] as string); }
            set { ManagementObject["SourceDate"] = value; }
        }
        public string SourceSite
        {
            get { return (ManagementObject["SourceSite"] as string); }
            set { ManagementObject["SourceSite"] = value; }
        }
        public uint? SourceVersion
        {
            get { return (ManagementObject["SourceVersion"] as uint?); }
            set { ManagementObject["SourceVersion"] = value; }
        }
        public string StoredPkgPath
        {
            get { return (ManagementObject["StoredPkgPath"] as string); }
            set { ManagementObject["StoredPkgPath"] = value; }
        }
        public uint? StoredPkgVersion
        {
            get { return (ManagementObject["StoredPkgVersion"] as uint?); }
            set { ManagementObject["StoredPkgVersion"] = value; }
        }
        public string Version
        {
            get { return (ManagementObject["Version"] as string); }
            set { ManagementObject["Version"] = value; }
        }

        /// <summary>
        /// Keeps the given reference as is, with no copy and no null check. Whatever the caller
        /// passes becomes the object every member reads and writes.
        /// </summary>
        public SMS_ImagePackage(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns every SMS_ImagePackage instance matching an optional WQL condition, each wrapped
        /// around its own ManagementObject. The result is an empty list, not null, when nothing
        /// matches. An empty siteCode triggers a lookup through SiteServerHelper on the same
        /// computer before the namespace path is built. Both that lookup and Connect can throw
        /// before any query runs.
        /// </summary>
        public static IList<SMS_ImagePackage> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<SMS_ImagePackage>();

			if (string.IsNullOrEmpty(siteCode))
			{
                siteCode = SiteServerHelper.GetSiteCode(computerName);
			}

            // With computerName "." (the local machine in WMI) and siteCode "ABC", this builds
            // \\.\root\sms\site_ABC.
            var scope = new ManagementScope($"\\\\{computerName}\\root\\sms\\site_{siteCode}");
            // Connecting here makes connection and namespace errors surface immediately, before
            // the query is built and run.
            scope.Connect();
            var queryString = "select * from SMS_ImagePackage";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim as the WHERE clause. For example, filter "Name =
                // 'Win10'" produces "select * from SMS_ImagePackage where Name = 'Win10'". The
                // text is neither quoted nor escaped here, so the caller must pass valid WQL.
                queryString += $" where {filter}";
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so the
            // default 20 means a 20-minute limit on the search. Despite its name, this value does
            // not govern the Connect call above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Get runs the query. Enumerating its results yields the matching objects, which are
            // then wrapped one by one.
            foreach (ManagementObject queryObj in searcher.Get())
            {
                instances.Add(new SMS_ImagePackage(queryObj));
            }

            return instances;
        }

        /// <summary>
        /// GetMethodParameters returns the method's in-parameter object; the variable returnValue
        /// holds these inputs, not a result. InvokeMethod returns the out-parameter object, and its
        /// ReturnValue is read with "as int?". That reading gives null if the property is absent or
        /// not boxed as an int. The other instance methods follow the same pattern.
        /// </summary>
        public int? RefreshPkgSource()
        {
            var returnValue = ManagementObject.GetMethodParameters("RefreshPkgSource");
            return ManagementObject.InvokeMethod("RefreshPkgSource", returnValue, null)["ReturnValue"] as int?;
        }


        /// <summary>
        /// Typed view over the out-parameter object returned by GetNextID, giving both the NextID
        /// value and the provider's ReturnValue.
        /// </summary>
        public class SMS_ImagePackage_GetNextIDReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public uint? NextID
            {
                get { return (ManagementBaseObject["NextID"] as uint?); }
                set { ManagementBaseObject["NextID"] = value; }
            }
            public int? ReturnValue
            {
                get { return (ManagementBaseObject["ReturnValue"] as int?); }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public SMS_ImagePackage_GetNextIDReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Calls GetNextID on the class itself rather than on an instance, through a
        /// ManagementClass path ending in ":SMS_ImagePackage". No Connect call is made here;
        /// ManagementClass connects on first use, so connection errors surface at
        /// GetMethodParameters. The whole out-parameter object is returned wrapped, unlike
        /// SetNextID, which returns only the code.
        /// </summary>
        public static SMS_ImagePackage_GetNextIDReturnValue GetNextID(string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            var scope = new ManagementClass($"\\\\{computerName}\\root\\sms\\site_{siteCode}:SMS_ImagePackage");
            var returnValue = scope.GetMethodParameters("GetNextID");

            return new SMS_ImagePackage_GetNextIDReturnValue(scope.InvokeMethod("GetNextID", returnValue, null));
        }

        /// <summary>
        /// Class-level counterpart of GetNextID. The nullable NextID is assigned to the
        /// in-parameter unchanged, so passing null sends no value. Site-code resolution works as in
        /// GetNextID.
        /// </summary>
        public static int? SetNextID(uint? NextID, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            var scope = new ManagementClass($"\\\\{computerName}\\root\\sms\\site_{siteCode}:SMS_ImagePackage");
            var returnValue = scope.GetMethodParameters("SetNextID");
            returnValue["NextID"] = NextID;

            return scope.InvokeMethod("SetNextID", returnValue, null)["ReturnValue"] as int?;
        }

        /// <summary>
        /// Invokes the instance method Unlock on the wrapped object and returns only the provider's
        /// ReturnValue, or null under the same conditions as RefreshPkgSource.
        /// </summary>
        public int? Unlock()
        {
            var returnValue = ManagementObject.GetMethodParameters("Unlock");
            return ManagementObject.InvokeMethod("Unlock", returnValue, null)["ReturnValue"] as int?;
        }

        /// <summary>
        /// The method parameter, not the SourceSite property, is what gets sent. This call does not
        /// change the local SourceSite value, which updates only if the wrapped object is read
        /// again from the server.
        /// </summary>
        public int? SetSourceSite(string SourceSite)
        {
            var returnValue = ManagementObject.GetMethodParameters("SetSourceSite");
            returnValue["SourceSite"] = SourceSite;

            return ManagementObject.InvokeMethod("SetSourceSite", returnValue, null)["ReturnValue"] as int?;
        }

        /// <summary>
        /// Both arrays are passed through unchanged. Nothing here checks their lengths or contents
        /// before the call is invoked on the wrapped object.
        /// </summary>
        public int? AddDistributionPoints(string[] NALPath, string[] SiteCode)
        {
            var returnValue = ManagementObject.GetMethodParameters("AddDistributionPoints");
            returnValue["NALPath"] = NALPath;
            returnValue["SiteCode"] = SiteCode;

            return ManagementObject.InvokeMethod("AddDistributionPoints", returnValue, null)["ReturnValue"] as int?;
        }

        /// <summary>
        /// Takes no input beyond the wrapped instance and returns only ReturnValue, read the same
        /// way as in RefreshPkgSource.
        /// </summary>
        public int? AddChangeNotification()
        {
            var returnValue = ManagementObject.GetMethodParameters("AddChangeNotification");
            return ManagementObject.InvokeMethod("AddChangeNotification", returnValue, null)["ReturnValue"] as int?;
        }

        /// <summary>
        /// Same no-input pattern as AddChangeNotification. The call does not update the local
        /// ImageProperty value.
        /// </summary>
        public int? ReloadImageProperties()
        {
            var returnValue = ManagementObject.GetMethodParameters("ReloadImageProperties");
            return ManagementObject.InvokeMethod("ReloadImageProperties", returnValue, null)["ReturnValue"] as int?;
        }

        /// <summary>
        /// Typed view over the out-parameters of GetImageProperties, giving the ImageProperty
        /// string and the ReturnValue.
        /// </summary>
        public class SMS_ImagePackage_GetImagePropertiesReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public string ImageProperty
            {
                get { return (ManagementBaseObject["ImageProperty"] as string); }
                set { ManagementBaseObject["ImageProperty"] = value; }
            }
            public int? ReturnValue
            {
                get { return (ManagementBaseObject["ReturnValue"] as int?); }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public SMS_ImagePackage_GetImagePropertiesReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Class-level call that needs no existing package instance. It sends SourceImagePath as
        /// the only input and returns the whole out-parameter object wrapped, so the caller can
        /// read ImageProperty together with ReturnValue. An empty siteCode is resolved through
        /// SiteServerHelper first, as in the other static methods.
        /// </summary>
        public static SMS_ImagePackage_GetImagePropertiesReturnValue GetImageProperties(string SourceImagePath, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            var scope = new ManagementClass($"\\\\{computerName}\\root\\sms\\site_{siteCode}:SMS_ImagePackage");
            var returnValue = scope.GetMethodParameters("GetImageProperties");
            returnValue["SourceImagePath"] = SourceImagePath;

            return new SMS_ImagePackage_GetImagePropertiesReturnValue(scope.InvokeMethod("GetImageProperties", returnValue, null));
        }

        /// <summary>
        /// Unlike the other static methods, this one takes SiteCode as a required parameter and
        /// never looks it up. That one value both builds the namespace path and is sent as the
        /// method's SiteCode input, so an empty value is not replaced with a resolved site code.
        /// </summary>
        public static int? RunOfflineServicingManager(string PackageID, string ServerName, string SiteCode, string computerName = ".")
        {
            var scope = new ManagementClass($"\\\\{computerName}\\root\\sms\\site_{SiteCode}:SMS_ImagePackage");
            var returnValue = scope.GetMethodParameters("RunOfflineServicingManager");
            returnValue["PackageID"] = PackageID;
            returnValue["ServerName"] = ServerName;
            returnValue["SiteCode"] = SiteCode;

            // Only the ReturnValue code is returned. It is null if the out-parameters lack an int
            // ReturnValue.
            return scope.InvokeMethod("RunOfflineServicingManager", returnValue, null)["ReturnValue"] as int?;
        }
    }
}
