using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.sms.site
{
    public class SMS_VhdPackage
    {
        public ManagementObject ManagementObject { get; set; }
    /// <summary>
    /// An enumerated value that specifies the action that the SMS Agent is currently performing on the package. It can be one of these values: PACKAGE_SIGNATURE_NONE The package is not signed. PACKAGE_SIGNATURE_GOOD The package has a valid signature. PACKAGE_SIGNATURE_BAD The SMS Management Point detected a problem validating the package signature. PACKAGE_SIGNATURE_ERROR The SMS Management Point cannot validate the package signature because the publisher's certificate is not in the SMS certificate store.
    ///
    /// EnumStrings: Package, Driver, Terminal, Transfer State, Policy, Document, Application, UserState, Refresh Prompt, Build Prompt, Cache, Vhd Package, Vhd Package Child
    /// </summary>
    public uint? ActionInProgress
        {
            get { return this.ManagementObject["ActionInProgress"] as uint?; }
            set { this.ManagementObject["ActionInProgress"] = value; }
        }
    /// <summary>
    /// Alternative content providers for the package.
    /// </summary>
    public string AlternateContentProviders
        {
            get { return this.ManagementObject["AlternateContentProviders"] as string; }
            set { this.ManagementObject["AlternateContentProviders"] = value; }
        }
    /// <summary>
    /// Description of the package.
    /// </summary>
    public string Description
        {
            get { return this.ManagementObject["Description"] as string; }
            set { this.ManagementObject["Description"] = value; }
        }
    /// <summary>
    /// Extended data that the soft/target vendor wants to add to the package.
    /// </summary>
    public byte?[] ExtendedData
        {
            get { return SiteServerHelper.ToNullableBytes(this.ManagementObject["ExtendedData"]); }
            set { this.ManagementObject["ExtendedData"] = value; }
        }
    /// <summary>
    /// The size of the extended data.
    /// </summary>
    public uint? ExtendedDataSize
        {
            get { return this.ManagementObject["ExtendedDataSize"] as uint?; }
            set { this.ManagementObject["ExtendedDataSize"] = value; }
        }
    /// <summary>
    /// Delay time (in minutes) for forcing clients to disconnect from the program distribution point. Used only if ForcedDisconnectEnabled is TRUE.
    /// </summary>
    public uint? ForcedDisconnectDelay
        {
            get { return this.ManagementObject["ForcedDisconnectDelay"] as uint?; }
            set { this.ManagementObject["ForcedDisconnectDelay"] = value; }
        }
    /// <summary>
    /// If TRUE, clients are forced to disconnect from the program distribution point.
    /// </summary>
    public bool? ForcedDisconnectEnabled
        {
            get { return this.ManagementObject["ForcedDisconnectEnabled"] as bool?; }
            set { this.ManagementObject["ForcedDisconnectEnabled"] = value; }
        }
    /// <summary>
    /// Time (in minutes) from the start of the active time for the program that determines when to warn connected clients that they will be disconnected from the program distribution point. Clients that do not get warned in advance will be disconnected without warning. There is no warning if the forced disconnect delay time is zero. Used only if ForcedDisconnectEnabled is TRUE.
    /// </summary>
    public uint? ForcedDisconnectNumRetries
        {
            get { return this.ManagementObject["ForcedDisconnectNumRetries"] as uint?; }
            set { this.ManagementObject["ForcedDisconnectNumRetries"] = value; }
        }
    /// <summary>
    /// Binary icon for the application.
    /// </summary>
    public byte?[] Icon
        {
            get { return SiteServerHelper.ToNullableBytes(this.ManagementObject["Icon"]); }
            set { this.ManagementObject["Icon"] = value; }
        }
    /// <summary>
    /// The size of the icon.
    /// </summary>
    public uint? IconSize
        {
            get { return this.ManagementObject["IconSize"] as uint?; }
            set { this.ManagementObject["IconSize"] = value; }
        }
    /// <summary>
    /// If TRUE, the program can run outside of the defined run window times and if the DPs' subnet is not within the alternate content provider's boundaries
    /// </summary>
    public bool? IgnoreAddressSchedule
        {
            get { return this.ManagementObject["IgnoreAddressSchedule"] as bool?; }
            set { this.ManagementObject["IgnoreAddressSchedule"] = value; }
        }
    /// <summary>
    /// The XML describing the partitions in the image.
    /// </summary>
    public string ImageDiskLayout
        {
            get { return this.ManagementObject["ImageDiskLayout"] as string; }
            set { this.ManagementObject["ImageDiskLayout"] = value; }
        }
    /// <summary>
    /// XML describing the properties of the image.
    /// </summary>
    public string ImageProperty
        {
            get { return this.ManagementObject["ImageProperty"] as string; }
            set { this.ManagementObject["ImageProperty"] = value; }
        }
    /// <summary>
    /// ISV-specific data for the package.  
    ///
    /// This member is available in Configuration Manager 2007 R3. 
    /// </summary>
    public byte?[] ISVData
        {
            get { return SiteServerHelper.ToNullableBytes(this.ManagementObject["ISVData"]); }
            set { this.ManagementObject["ISVData"] = value; }
        }
    /// <summary>
    /// The size of the ISV data.  
    ///
    /// This member is available in Configuration Manager 2007 R3. 
    /// </summary>
    public uint? ISVDataSize
        {
            get { return this.ManagementObject["ISVDataSize"] as uint?; }
            set { this.ManagementObject["ISVDataSize"] = value; }
        }
    /// <summary>
    /// True if this is version of the package is compatible with the current version of Configuration Manager.
    /// </summary>
    public bool? IsVersionCompatible
        {
            get { return this.ManagementObject["IsVersionCompatible"] as bool?; }
            set { this.ManagementObject["IsVersionCompatible"] = value; }
        }
    /// <summary>
    /// Language of the package.
    /// </summary>
    public string Language
        {
            get { return this.ManagementObject["Language"] as string; }
            set { this.ManagementObject["Language"] = value; }
        }
    /// <summary>
    /// Time of last image property refresh.
    /// </summary>
    public DateTime? LastRefreshTime
        {
            get
            {
                if (this.ManagementObject["LastRefreshTime"] != null)
                    return ManagementDateTimeConverter.ToDateTime(this.ManagementObject["LastRefreshTime"] as string);
                return null;
            }
            set { this.ManagementObject["LastRefreshTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }
    /// <summary>
    /// List of localized category instance names for this package. This member is only valid when the SMS_Localization property, AND the LocalizeInstanceNames lazy property is set to 1.
    /// </summary>
    public string[] LocalizedCategoryInstanceNames
        {
            get { return this.ManagementObject["LocalizedCategoryInstanceNames"] as string[]; }
            set { this.ManagementObject["LocalizedCategoryInstanceNames"] = value; }
        }
    /// <summary>
    /// Manufacturer of the package.
    /// </summary>
    public string Manufacturer
        {
            get { return this.ManagementObject["Manufacturer"] as string; }
            set { this.ManagementObject["Manufacturer"] = value; }
        }
    /// <summary>
    /// Full path to application Management Information Format (MIF) file.
    /// </summary>
    public string MIFFilename
        {
            get { return this.ManagementObject["MIFFilename"] as string; }
            set { this.ManagementObject["MIFFilename"] = value; }
        }
    /// <summary>
    /// Name of the application as it appears in the systems management inventory.
    /// </summary>
    public string MIFName
        {
            get { return this.ManagementObject["MIFName"] as string; }
            set { this.ManagementObject["MIFName"] = value; }
        }
    /// <summary>
    /// Vendor information that appears in the systems management inventory.
    /// </summary>
    public string MIFPublisher
        {
            get { return this.ManagementObject["MIFPublisher"] as string; }
            set { this.ManagementObject["MIFPublisher"] = value; }
        }
    /// <summary>
    /// Version information that appears in the systems management inventory.
    /// </summary>
    public string MIFVersion
        {
            get { return this.ManagementObject["MIFVersion"] as string; }
            set { this.ManagementObject["MIFVersion"] = value; }
        }
    /// <summary>
    /// Name of the package.
    /// </summary>
    public string Name
        {
            get { return this.ManagementObject["Name"] as string; }
            set { this.ManagementObject["Name"] = value; }
        }
    /// <summary>
    /// Specifies the number of deployments in the package.
    /// </summary>
    public uint? NumOfPrograms
        {
            get { return this.ManagementObject["NumOfPrograms"] as uint?; }
            set { this.ManagementObject["NumOfPrograms"] = value; }
        }
    /// <summary>
    /// Unique identifier for this package. This cannot change after the package is initially saved.
    /// </summary>
    public string PackageID
        {
            get { return this.ManagementObject["PackageID"] as string; }
            set { this.ManagementObject["PackageID"] = value; }
        }
    /// <summary>
    /// Size of the package source files, in megabytes (MB). Zero means the system runs CDP.EXE to calculate the size of the package files before the package is downloaded.
    /// </summary>
    public uint? PackageSize
        {
            get { return this.ManagementObject["PackageSize"] as uint?; }
            set { this.ManagementObject["PackageSize"] = value; }
        }
    /// <summary>
    /// Enumerated type of package to which this instance belongs. It can be one of these values: 0 Newly created application. 2 To be determined (TBD). 3 Driver. 4 Terminal protection application. 5 Transfer Sites and Packages State Messages to parent site. 6 Software distribution package (typically created for legacy clients, earlier than version 2.0). 7 Windows NT user state migration tool. 8 Software updates policy. 9 Network access account. 10 Task sequence. 11 Indicate that SMS must rebuild systems management inventory and refresh package access rights. 12 Indicate that SMS must flush SystemsManagementSource, rebuild the specified program directory, and refresh package access rights. Used by User Station. 13 Indicate that SMS must rebuild the distribution shares. 14 Application, essentially the same as 0 except that the software will install the software update in the package. Typically used in SMS 2.0 clients. 15 Software updates definitions package. 16 Configuration data package for software updates. 19 VHD package. 20 VHD child package
    /// </summary>
    public uint? PackageType
        {
            get { return this.ManagementObject["PackageType"] as uint?; }
            set { this.ManagementObject["PackageType"] = value; }
        }
    /// <summary>
    /// Enumerated type for SMS_Package_BASE_CLASS_FLAGS. It can be one or more of these values: 0x0001  This package supports advanced client policy eventing and enforcement. 0x0002  This package supports local content caching in advanced client. 0x0040  This flag bit is reserved and must be set to zero. 0x0080  This package has a distribution priority specified. 0x0100  This package has content in the package source location. Class initialization will look for this flag and retrieve package version information from the source location if found; such information will be stored in the package's SourceVersion properties. 0x0400  This package is compressed (not supported for software update deployment packages)
    /// </summary>
    public uint? PkgFlags
        {
            get { return this.ManagementObject["PkgFlags"] as uint?; }
            set { this.ManagementObject["PkgFlags"] = value; }
        }
    /// <summary>
    /// Specifies whether the package is stored on a network share or on a site server.
    /// </summary>
    public uint? PkgSourceFlag
        {
            get { return this.ManagementObject["PkgSourceFlag"] as uint?; }
            set { this.ManagementObject["PkgSourceFlag"] = value; }
        }
    /// <summary>
    /// Location of the network share containing the source files for the deployment package. This property is valid only if the PkgSourceFlag property is 2. Use the UNC network path format (\\servername\share\dir_name).
    /// </summary>
    public string PkgSourcePath
        {
            get { return this.ManagementObject["PkgSourcePath"] as string; }
            set { this.ManagementObject["PkgSourcePath"] = value; }
        }
    /// <summary>
    /// Preferred source protocol for content distribution. It can be one of the following values: Requested Use the value specified in the download request. ICMBulk Use BITS, and then SMB, and then HTTP. ICMBulkPreferInternet Use BITS, and then HTTP, and then SMB. SMB Use SMB, and then HTTP. HTTPOnly Use HTTP. HTTPSOnly Use HTTPS,
    /// </summary>
    public string PreferredAddressType
        {
            get { return this.ManagementObject["PreferredAddressType"] as string; }
            set { this.ManagementObject["PreferredAddressType"] = value; }
        }
    /// <summary>
    /// Distribution priority of the deployment. It can be one of the following values. 1 High. 2 Medium. 3 Low.
    /// </summary>
    public uint? Priority
        {
            get { return this.ManagementObject["Priority"] as uint?; }
            set { this.ManagementObject["Priority"] = value; }
        }
    /// <summary>
    /// Determines whether to update the source files in this package.
    /// </summary>
    public bool? RefreshPkgSourceFlag
        {
            get { return this.ManagementObject["RefreshPkgSourceFlag"] as bool?; }
            set { this.ManagementObject["RefreshPkgSourceFlag"] = value; }
        }
    /// <summary>
    /// Specifies the refresh schedule date to monitor the source files for a package. 
    /// </summary>
    public object[] RefreshSchedule
        {
            get { return this.ManagementObject["RefreshSchedule"] as object[]; }
            set { this.ManagementObject["RefreshSchedule"] = value; }
        }
    /// <summary>
    /// Array of SMS_SecuredScope objects, which are the names of scopes assigned to the resource.
    /// </summary>
    public string[] SecuredScopeNames
        {
            get { return this.ManagementObject["SecuredScopeNames"] as string[]; }
            set { this.ManagementObject["SecuredScopeNames"] = value; }
        }
    /// <summary>
    /// Internal for use by SDK.
    /// </summary>
    public string SedoObjectVersion
        {
            get { return this.ManagementObject["SedoObjectVersion"] as string; }
            set { this.ManagementObject["SedoObjectVersion"] = value; }
        }
    /// <summary>
    /// Name of the share created locally on the SMS package server to make package source directories available for clients to update.
    /// </summary>
    public string ShareName
        {
            get { return this.ManagementObject["ShareName"] as string; }
            set { this.ManagementObject["ShareName"] = value; }
        }
    /// <summary>
    /// Enumerated integer that specifies the type of share to be created on the SMS package server if SMS manages the package distribution share. This can be one of the following values: 4000 SMS share; SMS grants READ access permission to the Users group on the package share. For use when SMS manages the distribution share. When SMS is managing the share, any other access rights are removed when SMS reacts to an rebuild package share type of message. It is the default value. 4001 Custom share; SMS grants READ access permission to the Users group on the existing custom share but does not change share permissions.
    /// </summary>
    public uint? ShareType
        {
            get { return this.ManagementObject["ShareType"] as uint?; }
            set { this.ManagementObject["ShareType"] = value; }
        }
    /// <summary>
    /// Time stamp for the package location on the package source site. This value is used to determine whether to replicate or download the package.
    /// </summary>
    public DateTime? SourceDate
        {
            get
            {
                if (this.ManagementObject["SourceDate"] != null)
                    return ManagementDateTimeConverter.ToDateTime(this.ManagementObject["SourceDate"] as string);
                return null;
            }
            set { this.ManagementObject["SourceDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }
    /// <summary>
    /// Site code of the site that stores the package source files and created the package ID.
    /// </summary>
    public string SourceSite
        {
            get { return this.ManagementObject["SourceSite"] as string; }
            set { this.ManagementObject["SourceSite"] = value; }
        }
    /// <summary>
    /// Version of the source files. This is used to determine when to replicate each package.
    /// </summary>
    public uint? SourceVersion
        {
            get { return this.ManagementObject["SourceVersion"] as uint?; }
            set { this.ManagementObject["SourceVersion"] = value; }
        }
    /// <summary>
    /// Path to the local copy of the source files.
    /// </summary>
    public string StoredPkgPath
        {
            get { return this.ManagementObject["StoredPkgPath"] as string; }
            set { this.ManagementObject["StoredPkgPath"] = value; }
        }
    /// <summary>
    /// Integer used by several WMI calls to identify the package version. This value is not necessarily identical to the source version.
    /// </summary>
    public uint? StoredPkgVersion
        {
            get { return this.ManagementObject["StoredPkgVersion"] as uint?; }
            set { this.ManagementObject["StoredPkgVersion"] = value; }
        }
    /// <summary>
    /// String version of the package version used in Packages.srv.
    /// </summary>
    public string Version
        {
            get { return this.ManagementObject["Version"] as string; }
            set { this.ManagementObject["Version"] = value; }
        }

    public SMS_VhdPackage(ManagementObject obj)
        {
            ManagementObject = obj;
        }

    /// <summary>
    /// Gets a collection of all instances of SMS_VhdPackage
    /// </summary>
    /// <param name="siteCode">Site code to manage.  Specify '' to have this value determined automatically</param>
    /// <param name="computerName">Name of the system running the SMS Provider to connect to.  '.' specifies the local system</param>
    /// <param name="filter">A where clause used in the WQL query to limit the amount of instances returned.  Do not include the 'WHERE' keyword.</param>
    /// <param name="connectTimeout">Maximum time, in minutes, to search for instances before the request times out</param>
    /// <returns>Generic list of SMS_VhdPackage objects</returns>
    public static IList<SMS_VhdPackage> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var ret = new List<SMS_VhdPackage>();
        if (String.IsNullOrEmpty(siteCode))
            siteCode = SiteServerHelper.GetSiteCode(computerName);

        var scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
        scope.Connect();

        var strQuery = "select * from SMS_VhdPackage";

        if (!String.IsNullOrEmpty(filter))
            strQuery += " where " + filter;

        var query = new ObjectQuery(strQuery);

        var searcher = new ManagementObjectSearcher(scope, query);
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

        foreach (var queryObj in searcher.Get())
        {
            ret.Add(new SMS_VhdPackage((ManagementObject) queryObj));
        }
        return ret;
    }

    /// <summary>
    /// Set this method to checks for changes in the source files for the package.
    ///
    /// ReturnValue
    /// </summary>
    public int? RefreshPkgSource()
        {
            var parameters = this.ManagementObject.GetMethodParameters("RefreshPkgSource");
            var results = this.ManagementObject.InvokeMethod("RefreshPkgSource", parameters, null);
            return results["ReturnValue"] as int?;
        }

    public class SMS_VhdPackage_GetNextIDReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            /// <summary>
            /// ID to be used for the new package in SetNextID method. Currently USMT cachestore checks this to guess whether this package can be deleted.
            /// </summary>
            public uint? NextID
            {
                get { return this.ManagementBaseObject["NextID"] as uint?; }
                set { this.ManagementBaseObject["NextID"] = value; }
            }
            public int? ReturnValue
            {
                get { return this.ManagementBaseObject["ReturnValue"] as int?; }
                set { this.ManagementBaseObject["ReturnValue"] = value; }
            }

            public SMS_VhdPackage_GetNextIDReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

    /// <summary>
    /// Call this method to get the next available ID to be used for the new package.
    ///
    /// ReturnValue
    /// </summary>
    /// <param name="siteCode">Site code to manage.  Specify '' to have this value determined automatically</param>
    /// <param name="computerName">Name of the system running the SMS Provider to connect to.  '.' specifies the local system</param>
    /// <returns>Returns the System.Management.ManagementBaseObject</returns>
    public static SMS_VhdPackage_GetNextIDReturnValue GetNextID(string siteCode = "", string computerName = ".")
        {
            if (String.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            var managementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + @":SMS_VhdPackage");

            var parameters = managementClass.GetMethodParameters("GetNextID");
            var results = managementClass.InvokeMethod("GetNextID", parameters, null);
            return new SMS_VhdPackage_GetNextIDReturnValue(results);
        }

    /// <summary>
    /// Call this method to set the package ID to be used for the new package.
    ///
    /// ReturnValue
    /// </summary>
    /// <param name="NextID">Package ID be used in new package</param>
    /// <param name="siteCode">Site code to manage.  Specify '' to have this value determined automatically</param>
    /// <param name="computerName">Name of the system running the SMS Provider to connect to.  '.' specifies the local system</param>
    /// <returns>Returns the method's return value</returns>
    public static int? SetNextID(uint? NextID, string siteCode = "", string computerName = ".")
        {
            if (String.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            var managementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + @":SMS_VhdPackage");

            var parameters = managementClass.GetMethodParameters("SetNextID");
            parameters["NextID"] = NextID;
            var results = managementClass.InvokeMethod("SetNextID", parameters, null);
            return results["ReturnValue"] as int?;
        }

    /// <summary>
    /// This method is used to unlock a package
    ///
    /// ReturnValue
    /// </summary>
    public int? Unlock()
        {
            var parameters = this.ManagementObject.GetMethodParameters("Unlock");
            var results = this.ManagementObject.InvokeMethod("Unlock", parameters, null);
            return results["ReturnValue"] as int?;
        }

    /// <summary>
    /// SetSourceSite method.
    ///
    /// ReturnValue
    /// </summary>
    /// <param name="SourceSite">Site code of the new source site</param>
    public int? SetSourceSite(string SourceSite)
        {
            var parameters = this.ManagementObject.GetMethodParameters("SetSourceSite");
            parameters["SourceSite"] = SourceSite;
            var results = this.ManagementObject.InvokeMethod("SetSourceSite", parameters, null);
            return results["ReturnValue"] as int?;
        }

    /// <summary>
    /// This method adds distribution points to the package with the default format version ('1')
    ///
    /// ReturnValue
    /// </summary>
    /// <param name="NALPath">NAL Path of distribution points to add</param>
    /// <param name="SiteCode">Site codes for distribution points</param>
    public int? AddDistributionPoints(string[] NALPath, string[] SiteCode)
        {
            var parameters = this.ManagementObject.GetMethodParameters("AddDistributionPoints");
            parameters["NALPath"] = NALPath;
            parameters["SiteCode"] = SiteCode;
            var results = this.ManagementObject.InvokeMethod("AddDistributionPoints", parameters, null);
            return results["ReturnValue"] as int?;
        }

    /// <summary>
    /// This method adds a change notification object into the change manifest. The change notification object will be distributed to the downward sites in next DRS replication. The object will be deleted from change manifest after next replication.
    ///
    /// ReturnValue
    /// </summary>
    public int? AddChangeNotification()
        {
            var parameters = this.ManagementObject.GetMethodParameters("AddChangeNotification");
            var results = this.ManagementObject.InvokeMethod("AddChangeNotification", parameters, null);
            return results["ReturnValue"] as int?;
        }

    /// <summary>
    /// This method is used to refresh the image properties for a VHD package
    ///
    /// ReturnValue
    /// </summary>
    public int? ReloadImageProperties()
        {
            var parameters = this.ManagementObject.GetMethodParameters("ReloadImageProperties");
            var results = this.ManagementObject.InvokeMethod("ReloadImageProperties", parameters, null);
            return results["ReturnValue"] as int?;
        }

    public class SMS_VhdPackage_GetImagePropertiesReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            /// <summary>
            /// A new ImageProperty string
            /// </summary>
            public string ImageProperty
            {
                get { return this.ManagementBaseObject["ImageProperty"] as string; }
                set { this.ManagementBaseObject["ImageProperty"] = value; }
            }
            public int? ReturnValue
            {
                get { return this.ManagementBaseObject["ReturnValue"] as int?; }
                set { this.ManagementBaseObject["ReturnValue"] = value; }
            }

            public SMS_VhdPackage_GetImagePropertiesReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

    /// <summary>
    /// Call this method to get the image properties from a source image path
    ///
    /// ReturnValue
    /// </summary>
    /// <param name="SourceImagePath">The source image path</param>
    /// <param name="siteCode">Site code to manage.  Specify '' to have this value determined automatically</param>
    /// <param name="computerName">Name of the system running the SMS Provider to connect to.  '.' specifies the local system</param>
    /// <returns>Returns the System.Management.ManagementBaseObject</returns>
    public static SMS_VhdPackage_GetImagePropertiesReturnValue GetImageProperties(string SourceImagePath, string siteCode = "", string computerName = ".")
        {
            if (String.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            var managementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + @":SMS_VhdPackage");

            var parameters = managementClass.GetMethodParameters("GetImageProperties");
            parameters["SourceImagePath"] = SourceImagePath;
            var results = managementClass.InvokeMethod("GetImageProperties", parameters, null);
            return new SMS_VhdPackage_GetImagePropertiesReturnValue(results);
        }

    /// <summary>
    /// This method is used to send an RUN_SERVICING class
    ///
    /// ReturnValue
    /// </summary>
    /// <param name="PackageID">The package ID to be offline serviced</param>
    /// <param name="ServerName">The target server name to be offline serviced</param>
    /// <param name="SiteCode">The site code for this operation</param>
    /// <param name="computerName">Name of the system running the SMS Provider to connect to.  '.' specifies the local system</param>
    /// <returns>Returns the method's return value</returns>
    public static int? RunOfflineServicingManager(string PackageID, string ServerName, string SiteCode, string computerName = ".")
        {
            var managementClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + SiteCode + @":SMS_VhdPackage");

            var parameters = managementClass.GetMethodParameters("RunOfflineServicingManager");
            parameters["PackageID"] = PackageID;
            parameters["ServerName"] = ServerName;
            parameters["SiteCode"] = SiteCode;
            var results = managementClass.InvokeMethod("RunOfflineServicingManager", parameters, null);
            return results["ReturnValue"] as int?;
        }
    }
}
