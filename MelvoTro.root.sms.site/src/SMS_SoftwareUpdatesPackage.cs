using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.sms.site
{
    /// <summary>
    /// Software Update Package
    /// Defines a grouping of software updates that improves access to the software updates. Packages do not have names. They are just a group of updates identified by a package identifier (ID).
    /// </summary>
    public class SMS_SoftwareUpdatesPackage
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>Indicates the number of packages currently in use by the system.</summary>
        public UInt32? ActionInProgress
        {
            get
            { return ManagementObject["ActionInProgress"] as UInt32?; }
            set { ManagementObject["ActionInProgress"] = value; }
        }

        /// <summary>Lists available content provider ID for the package.</summary>
        public string AlternateContentProviders
        {
            get
            { return ManagementObject["AlternateContentProviders"] as string; }
            set { ManagementObject["AlternateContentProviders"] = value; }
        }

        /// <summary>Provides additional information about the software updates package.</summary>
        public string Description
        {
            get
            { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>Provides the raw array data of the extended data.</summary>
        public byte?[] ExtendedData
        {
            get
            { return SiteServerHelper.ToNullableBytes(ManagementObject["ExtendedData"]); }
            set { ManagementObject["ExtendedData"] = value; }
        }

        /// <summary>Count in hex that says the size of the ExtendedData array in bytes.</summary>
        public UInt32? ExtendedDataSize
        {
            get
            { return ManagementObject["ExtendedDataSize"] as UInt32?; }
            set { ManagementObject["ExtendedDataSize"] = value; }
        }

        /// <summary>Sets the disconnect delay for forced addresses, in seconds.</summary>
        public UInt32? ForcedDisconnectDelay
        {
            get
            { return ManagementObject["ForcedDisconnectDelay"] as UInt32?; }
            set { ManagementObject["ForcedDisconnectDelay"] = value; }
        }

        /// <summary>Indicates whether the disconnect delay for forced addresses is enabled.</summary>
        public bool? ForcedDisconnectEnabled
        {
            get
            { return ManagementObject["ForcedDisconnectEnabled"] as bool?; }
            set { ManagementObject["ForcedDisconnectEnabled"] = value; }
        }

        /// <summary>Sets the retries for disconnect for forced addresses.</summary>
        public UInt32? ForcedDisconnectNumRetries
        {
            get
            { return ManagementObject["ForcedDisconnectNumRetries"] as UInt32?; }
            set { ManagementObject["ForcedDisconnectNumRetries"] = value; }
        }

        /// <summary>Provides an image that represents the package.</summary>
        public byte?[] Icon
        {
            get
            { return SiteServerHelper.ToNullableBytes(ManagementObject["Icon"]); }
            set { ManagementObject["Icon"] = value; }
        }

        /// <summary>Indicates the size in hex of the icon property.</summary>
        public UInt32? IconSize
        {
            get
            { return ManagementObject["IconSize"] as UInt32?; }
            set { ManagementObject["IconSize"] = value; }
        }

        /// <summary>
        /// Indicates whether the client policy sent to the system includes the location request address schedule.
        /// TRUE. The client policy only reports the addresses. If an address is either secured or protected but the system is unable to access it, the system cannot use the address.
        /// FALSE. The client policy includes the location request address schedule to enable the client to determine which address to use next if it is unable to determine the enforcement status for an address.
        /// </summary>
        public bool? IgnoreAddressSchedule
        {
            get
            { return ManagementObject["IgnoreAddressSchedule"] as bool?; }
            set { ManagementObject["IgnoreAddressSchedule"] = value; }
        }

        /// <summary>Provides an additional data storage location.</summary>
        public byte?[] ISVData
        {
            get
            { return SiteServerHelper.ToNullableBytes(ManagementObject["ISVData"]); }
            set { ManagementObject["ISVData"] = value; }
        }

        /// <summary>Indicates the size in hex of the ISVData property.</summary>
        public UInt32? ISVDataSize
        {
            get
            { return ManagementObject["ISVDataSize"] as UInt32?; }
            set { ManagementObject["ISVDataSize"] = value; }
        }

        /// <summary>Return True for v2 packages</summary>
        public bool? IsVersionCompatible
        {
            get
            { return ManagementObject["IsVersionCompatible"] as bool?; }
            set { ManagementObject["IsVersionCompatible"] = value; }
        }

        /// <summary>Provides a readable string that indicates the language of the software updates package.</summary>
        public string Language
        {
            get
            { return ManagementObject["Language"] as string; }
            set { ManagementObject["Language"] = value; }
        }

        /// <summary>Provides a date/time when the package was last modified, in UTC format.</summary>
        public DateTime? LastRefreshTime
        {
            get
            { return ManagementObject["LastRefreshTime"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["LastRefreshTime"] as string); }
            set { ManagementObject["LastRefreshTime"] = value; }
        }

        /// <summary>Provides a list of the category type instance names that are used with the multilanguage feature.</summary>
        public string[] LocalizedCategoryInstanceNames
        {
            get
            { return ManagementObject["LocalizedCategoryInstanceNames"] as string[]; }
            set { ManagementObject["LocalizedCategoryInstanceNames"] = value; }
        }

        /// <summary>Provides a readable string that specifies the manufacturer of the software updates package.</summary>
        public string Manufacturer
        {
            get
            { return ManagementObject["Manufacturer"] as string; }
            set { ManagementObject["Manufacturer"] = value; }
        }

        public string MIFFilename
        {
            get
            { return ManagementObject["MIFFilename"] as string; }
            set { ManagementObject["MIFFilename"] = value; }
        }

        public string MIFName
        {
            get
            { return ManagementObject["MIFName"] as string; }
            set { ManagementObject["MIFName"] = value; }
        }

        public string MIFPublisher
        {
            get
            { return ManagementObject["MIFPublisher"] as string; }
            set { ManagementObject["MIFPublisher"] = value; }
        }

        public string MIFVersion
        {
            get
            { return ManagementObject["MIFVersion"] as string; }
            set { ManagementObject["MIFVersion"] = value; }
        }

        /// <summary>The name of the software updates package.</summary>
        public string Name
        {
            get
            { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        public UInt32? NumOfPrograms
        {
            get
            { return ManagementObject["NumOfPrograms"] as UInt32?; }
            set { ManagementObject["NumOfPrograms"] = value; }
        }

        /// <summary>Identifies the software updates package.</summary>
        public string PackageID
        {
            get
            { return ManagementObject["PackageID"] as string; }
            set { ManagementObject["PackageID"] = value; }
        }

        /// <summary>Provides an approximation of the size of the software updates package in bytes.</summary>
        public UInt32? PackageSize
        {
            get
            { return ManagementObject["PackageSize"] as UInt32?; }
            set { ManagementObject["PackageSize"] = value; }
        }

        /// <summary>Indicates the type of software updates package.</summary>
        public UInt32? PackageType
        {
            get
            { return ManagementObject["PackageType"] as UInt32?; }
            set { ManagementObject["PackageType"] = value; }
        }

        public UInt32? PkgFlags
        {
            get
            { return ManagementObject["PkgFlags"] as UInt32?; }
            set { ManagementObject["PkgFlags"] = value; }
        }

        public UInt32? PkgSourceFlag
        {
            get
            { return ManagementObject["PkgSourceFlag"] as UInt32?; }
            set { ManagementObject["PkgSourceFlag"] = value; }
        }

        /// <summary>UNC path to source files for the software updates package.</summary>
        public string PkgSourcePath
        {
            get
            { return ManagementObject["PkgSourcePath"] as string; }
            set { ManagementObject["PkgSourcePath"] = value; }
        }

        /// <summary>Specifies the preferred address type.</summary>
        public string PreferredAddressType
        {
            get
            { return ManagementObject["PreferredAddressType"] as string; }
            set { ManagementObject["PreferredAddressType"] = value; }
        }

        /// <summary>Specifies the sending priority of the software updates package to distribution points.</summary>
        public UInt32? Priority
        {
            get
            { return ManagementObject["Priority"] as UInt32?; }
            set { ManagementObject["Priority"] = value; }
        }

        /// <summary>
        /// FALSE. The contents of the package remains the same duing the execution of a package update. The contents of the package remains the same on the distribution points because they are not refreshed.
        /// TRUE. This flaf indicates that the package source on the distribution point is not up-to-date. IN this case, the distribution point must be refreshed with the new source files.
        /// </summary>
        public bool? RefreshPkgSourceFlag
        {
            get
            { return ManagementObject["RefreshPkgSourceFlag"] as bool?; }
            set { ManagementObject["RefreshPkgSourceFlag"] = value; }
        }

        /// <summary>Lists the times and IDs for the addresses scheduled to handle requests.</summary>
        public object[] RefreshSchedule
        {
            get
            { return ManagementObject["RefreshSchedule"] as object[]; }
            set { ManagementObject["RefreshSchedule"] = value; }
        }

        /// <summary>Defines the security scope name of the object.</summary>
        /// <remarks>If this is set, only security scopes with one of these names can be applied to the object through the Role-Based Access Control Application component.The Administration service also defines a new instance of the SMS_SecurityScopeInfo Administration service class associated with the new securable object type.</remarks>
        public string[] SecuredScopeNames
        {
            get
            { return ManagementObject["SecuredScopeNames"] as string[]; }
            set { ManagementObject["SecuredScopeNames"] = value; }
        }

        /// <summary>Specifies the version of SEDO object.  SEDO is the distributed objects model, which describes intersite data replication.</summary>
        public string SedoObjectVersion
        {
            get
            { return ManagementObject["SedoObjectVersion"] as string; }
            set { ManagementObject["SedoObjectVersion"] = value; }
        }

        /// <summary>The name that can be accessed by using UNC to reach the software updates package source.</summary>
        public string ShareName
        {
            get
            { return ManagementObject["ShareName"] as string; }
            set { ManagementObject["ShareName"] = value; }
        }

        /// <summary>Specifies the package share type.</summary>
        public UInt32? ShareType
        {
            get
            { return ManagementObject["ShareType"] as UInt32?; }
            set { ManagementObject["ShareType"] = value; }
        }

        /// <summary>Provides a date and time when files in the package source folder were last updated via CopyPackageDlg, in UTC format.</summary>
        public DateTime? SourceDate
        {
            get
            { return ManagementObject["SourceDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["SourceDate"] as string); }
            set { ManagementObject["SourceDate"] = value; }
        }

        /// <summary>Indicates the code for the site that owns the software updates package.</summary>
        /// <remarks> This property is only required if it is different from the site being queried.</remarks>
        public string SourceSite
        {
            get
            { return ManagementObject["SourceSite"] as string; }
            set { ManagementObject["SourceSite"] = value; }
        }

        /// <summary>Provides a counter that is incremented by using CopyPackageWizard to indicate changes to the package content.</summary>
        public UInt32? SourceVersion
        {
            get
            { return ManagementObject["SourceVersion"] as UInt32?; }
            set { ManagementObject["SourceVersion"] = value; }
        }

        public string StoredPkgPath
        {
            get
            { return ManagementObject["StoredPkgPath"] as string; }
            set { ManagementObject["StoredPkgPath"] = value; }
        }

        public UInt32? StoredPkgVersion
        {
            get
            { return ManagementObject["StoredPkgVersion"] as UInt32?; }
            set { ManagementObject["StoredPkgVersion"] = value; }
        }

        /// <summary>Provides the version number of the software updates package.</summary>
        public string Version
        {
            get
            { return ManagementObject["Version"] as string; }
            set { ManagementObject["Version"] = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SMS_SoftwareUpdatesPackage"/> class.
        /// </summary>
        public SMS_SoftwareUpdatesPackage(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Gets all instances of the WMI class.
        /// </summary>

        public static IList<SMS_SoftwareUpdatesPackage> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<SMS_SoftwareUpdatesPackage>();
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            var scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            scope.Connect();
            var queryString = "select * from SMS_SoftwareUpdatesPackage";
            if (!string.IsNullOrEmpty(filter))
                queryString += " where " + filter;
            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get()) {
                instances.Add(new SMS_SoftwareUpdatesPackage(obj));
            }
            return instances;
        }

        /// <summary>
        /// Executes RefreshPkgSource method on a class instance.
        /// </summary>
        public Int32? RefreshPkgSource()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RefreshPkgSource");

            return ManagementObject.InvokeMethod("RefreshPkgSource", inParams, null)["ReturnValue"] as Int32?;
        }

        /// <summary>
        ///GetNextID Return value
        /// </summary>
        public class SMS_SoftwareUpdatesPackage_GetNextIDReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public UInt32? NextID
            {
                get
                { return ManagementBaseObject["NextID"] as UInt32?; }
                set { ManagementBaseObject["NextID"] = value; }
            }

            public Int32? ReturnValue
            {
                get
                { return ManagementBaseObject["ReturnValue"] as Int32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public SMS_SoftwareUpdatesPackage_GetNextIDReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Executes GetNextID WMI class method
        /// </summary>
        public static SMS_SoftwareUpdatesPackage_GetNextIDReturnValue GetNextID(string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            var scope = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_SoftwareUpdatesPackage");
            ManagementBaseObject inParams = scope.GetMethodParameters("GetNextID");

            return new SMS_SoftwareUpdatesPackage_GetNextIDReturnValue(scope.InvokeMethod("GetNextID", inParams, null));
        }

        /// <summary>
        /// Executes SetNextID WMI class method
        /// </summary>
        public static Int32? SetNextID(UInt32? NextID, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            var scope = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_SoftwareUpdatesPackage");
            ManagementBaseObject inParams = scope.GetMethodParameters("SetNextID");
            
            inParams["NextID"] = NextID;
            return scope.InvokeMethod("SetNextID", inParams, null)["ReturnValue"] as Int32?;
        }

        /// <summary>
        /// Executes Unlock method on a class instance.
        /// </summary>
        public Int32? Unlock()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Unlock");

            return ManagementObject.InvokeMethod("Unlock", inParams, null)["ReturnValue"] as Int32?;
        }

        /// <summary>
        /// Executes SetSourceSite method on a class instance.
        /// </summary>
        public Int32? SetSourceSite(string SourceSite)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetSourceSite");

            inParams["SourceSite"] = SourceSite;
            return ManagementObject.InvokeMethod("SetSourceSite", inParams, null)["ReturnValue"] as Int32?;
        }

        /// <summary>
        /// Executes AddDistributionPoints method on a class instance.
        /// </summary>
        public Int32? AddDistributionPoints(string[] NALPath, string[] SiteCode)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AddDistributionPoints");

            inParams["NALPath"] = NALPath;
            inParams["SiteCode"] = SiteCode;
            return ManagementObject.InvokeMethod("AddDistributionPoints", inParams, null)["ReturnValue"] as Int32?;
        }

        /// <summary>
        /// Executes AddChangeNotification method on a class instance.
        /// </summary>
        public Int32? AddChangeNotification()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AddChangeNotification");

            return ManagementObject.InvokeMethod("AddChangeNotification", inParams, null)["ReturnValue"] as Int32?;
        }

        /// <summary>
        /// Executes ValidateNewPackageSource method on a class instance.
        /// </summary>
        public Int32? ValidateNewPackageSource(string PackageSource)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("ValidateNewPackageSource");

            inParams["PackageSource"] = PackageSource;
            return ManagementObject.InvokeMethod("ValidateNewPackageSource", inParams, null)["ReturnValue"] as Int32?;
        }

        /// <summary>
        /// Executes AddUpdateContent method on a class instance.
        /// </summary>
        public Int32? AddUpdateContent(bool? bRefreshDPs, UInt32?[] ContentIDs, string[] ContentSourcePath)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AddUpdateContent");

            inParams["bRefreshDPs"] = bRefreshDPs;
            inParams["ContentIDs"] = ContentIDs;
            inParams["ContentSourcePath"] = ContentSourcePath;
            return ManagementObject.InvokeMethod("AddUpdateContent", inParams, null)["ReturnValue"] as Int32?;
        }

        /// <summary>
        /// Executes RemoveContent method on a class instance.
        /// </summary>
        public Int32? RemoveContent(bool? bRefreshDPs, UInt32?[] ContentIDs)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RemoveContent");

            inParams["bRefreshDPs"] = bRefreshDPs;
            inParams["ContentIDs"] = ContentIDs;
            return ManagementObject.InvokeMethod("RemoveContent", inParams, null)["ReturnValue"] as Int32?;
        }

        /// <summary>
        /// Executes RebuildPackage method on a class instance.
        /// </summary>
        public Int32? RebuildPackage(string ContentSourcePath)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RebuildPackage");

            inParams["ContentSourcePath"] = ContentSourcePath;
            return ManagementObject.InvokeMethod("RebuildPackage", inParams, null)["ReturnValue"] as Int32?;
        }
    }
}
