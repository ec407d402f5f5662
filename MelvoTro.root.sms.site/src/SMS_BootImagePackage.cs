using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.sms.site
{
    /// <summary>
    /// Automatically generated class to access SMS_BootImagePackage
    ///  
    /// File name: SMS_BootImagePackage.cs
    /// 
    /// Version:   5.11.2605.1901
    /// 
    /// Supported Platforms:
    ///  OSVersion: 5.1
    ///    BuildNumber: 2505
    ///    Locale: 00000409
    /// 
    /// Modifying this file is not reccomended as any customisations will be destroyed upon regeneration.
    /// </summary>
    public class SMS_BootImagePackage
    {
        ///<summary>
        /// Initializes a new instance of the <see cref="SMS_BootImagePackage"/> class. For most cases the GetInstances method
        /// will suffice, in which case this method should not be used. 
        /// <para>
        /// The constructor requires an instance of a System.Management.ManagementObject that has been bound to a local or remote
        /// resource. To create such an object and bind it to a resource, the path to the object will need to be known. While the path
        /// can be constructed manually, it is best to construct it programatically through the use of the <see cref="ManagementPath"/>
        /// class which will ensure a valid WMI path is constructed.
        /// </para>
        /// <para>
        /// For example, to access a particular instance of a class with class property key properties 'InstanceKey' and 'Name' of types <c>String</c> and <c>Int32</c> respectively
        /// you would create a ManagementPath as follows:
        /// </para>
        /// <code>
        /// System.Management.ManagementClass newClass = new System.Management.ManagementClass("root\\sms\\site_qa");
        /// // This example assumes WMI Keys 'InstanceKey' of type 'String' and 'Name' of type 'Int32' have values of "KeyValue" and 2 respectively
        /// 
        /// string instanceKey = "KeyValue";
        /// int name = 2;
        /// ManagementPath path = new ManagementPath();
        /// path.NamespacePath = newClass.Scope.Path.NamespacePath;
        /// path.ClassName = newClass.Path.ClassName;
        /// path.Server = "\\\\.\\"; // Can also set the name of a remote server
        /// path.RelativePath = path.ClassName + ".InstanceKey=\"" + instanceKey + "\",Name=" + name;
        /// 
        /// SMS_BootImagePackage wmiObject = new SMS_BootImagePackage(new System.Management.ManagementObject(path));
        /// </code>
        /// </summary>
        /// <param name="obj">The <see cref="System.Management.ManagementObject"/> that is bound to the path of the WMI object to access.</param>
        public SMS_BootImagePackage(ManagementObject obj) { ManagementObject = obj; }

        public System.Management.ManagementObject ManagementObject { get; set; }



        ///<summary>
        /// Gets the collection of SMS_BootImagePackage instances as a List of SMS_BootImagePackage wrapper classes.
        ///
        ///</summary>
        ///
        ///<param name="siteCode">The site code that the class will resolve to (ex SMS_SCD0012). If this paremter is null or emty the method will attempt to retrieve it automatically</param>
        ///<param name="computerName">The name of the computer to get the instances from</param>
        ///<param name="filter">An optional WQL filter to apply when retrieve the instances of the class</param>
        ///<returns>List<SMS_BootImagePackage></returns>
        public static IList<SMS_BootImagePackage> GetInstances(string siteCode="", string computerName=".", string filter="",int connectTimeout=20)
        {
            List<SMS_BootImagePackage> ListOfAdvInst = new List<SMS_BootImagePackage>();

            if(string.IsNullOrEmpty(siteCode)) 
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            ManagementScope wrapperScope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            wrapperScope.Connect();

            string query = "select * from SMS_BootImagePackage";
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher wrapperSearcher = new ManagementObjectSearcher(wrapperScope, objectQuery);
            wrapperSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in wrapperSearcher.Get())
            {
                ListOfAdvInst.Add(new SMS_BootImagePackage(obj));
            }

            return ListOfAdvInst;
        }

        ///<summary>
        /// The ActionInProgress property is the set of actions currently being performed on the boot image.
        ///</summary>
        ///<value>
        /// SMS_BOOTIMAGEACTION_FLAGS
        /// <para>500</para>
        /// <para>SMS_BOOTIMAGEACTION_ALL                           +1</para>
        /// <para>SMS_BOOTIMAGEACTION_SECURESOURCE                  +1</para>
        /// <para>SMS_BOOTIMAGEACTION_UPDATERECURSIVE               +2</para>
        /// <para>SMS_BOOTIMAGEACTION_CHECKSECURITYAUTHORIZED       +4</para>
        /// <para>SMS_BOOTIMAGEACTION_ADDCACHEREFERENCE             +8</para>
        /// <para>SMS_BOOTIMAGEACTION_REMOVECACHEREFERENCE          +16</para>
        /// <para>SMS_BOOTIMAGEACTION_DELETEWITHNOCACHEREFERENCE    +32</para>
        /// <para>SMS_BOOTIMAGEACTION_DELETEWITHCACHEREFERENCE      +64</para>
        /// <para>SMS_BOOTIMAGEACTION_DELETERECURSIVETHENCACHE      +128</para>
        /// <para>SMS_BOOTIMAGEACTION_DELETERECURSIVETHENPKG        +256</para>
        /// <para>SMS_BOOTIMAGEACTION_ADDSHARE                      +512</para>
        /// <para>SMS_BOOTIMAGEACTION_REMOVESHARE                   +1024</para>
        /// <para>SMS_BOOTIMAGEACTION_PURGESHAREDPACKAGE            +2048</para>
        /// <para>SMS_BOOTIMAGEACTION_GETMOREINFO                   +4096</para>
        /// <para>SMS_BOOTIMAGEACTION_GETFULLINFO                   +8192</para>
        /// <para>SMS_BOOTIMAGEACTION_REFRESHPKGINFO                +16384</para>
        /// <para>SMS_BOOTIMAGEACTION_DELETE                        +32768</para>
        /// <para>SMS_BOOTIMAGEACTION_ADDPKGDIR                     +65536</para>
        /// <para>SMS_BOOTIMAGEACTION_ADDIMGDIR                     +131072</para>
        /// <para>SMS_BOOTIMAGEACTION_ADDDRVDIR                     +262144</para>
        /// <para>SMS_BOOTIMAGEACTION_ADDSCRIPTFILE                 +524288</para>
        /// <para>SMS_BOOTIMAGEACTION_ADDRETRYSCRIPTFILE            +1048576</para>
        /// <para>SMS_BOOTIMAGEACTION_ADDSHELLSCRIPT                +2097152</para>
        /// <para>SMS_BOOTIMAGEACTION_ADDWINPEOPTCOMPONENT          +4194304</para>
        /// <para>SMS_BOOTIMAGEACTION_REFRESHFROMSITE               +8388608</para>
        /// <para>SMS_BOOTIMAGEACTION_UPDATEIMAGEVERSION            +16777216</para>
        /// <para>SMS_BOOTIMAGEACTION_UPDATEDRIVERLIST              +33554432</para>
        /// <para>SMS_BOOTIMAGEACTION_ADDX64PLATFORM                +67108864</para>
        /// <para>SMS_BOOTIMAGEACTION_UPDATEBGBITMAP                +134217728</para>
        /// <para>SMS_BOOTIMAGEACTION_ADDEXTRAFILES                 +268435456</para>
        /// <para>SMS_BOOTIMAGEACTION_ADDADAPTERLAYERDRIVERS        +536870912</para>
        /// <para>SMS_BOOTIMAGEACTION_UPDATEOPTIONALCOMPONENTS      +1073741824</para>
        /// 
        ///</value>
        public System.UInt32? ActionInProgress
        {
            get
            {
                if (ManagementObject["ActionInProgress"] == null)
                    return null;
                else
                    return (System.UInt32)ManagementObject["ActionInProgress"];
            }
            set
            {
                ManagementObject["ActionInProgress"] = value;
            }
        }


        ///<summary>
        /// The AlternateContentProviders property specifies the name of an additional content provider to use when it is known that content will be made available from multiple sources. This property is optional.
        ///</summary>
        ///<value>System.String</value>
        public System.String AlternateContentProviders
        {
            get
            {
                return (System.String)ManagementObject["AlternateContentProviders"];
            }
            set
            {
                ManagementObject["AlternateContentProviders"] = value;
            }
        }


        ///<summary>
        /// The Architecture property specifies the architecture of the boot image. Possible values are "x64" and "x86".
        ///</summary>
        ///<value>System.String</value>
        public System.String Architecture
        {
            get
            {
                return (System.String)ManagementObject["Architecture"];
            }
            set
            {
                ManagementObject["Architecture"] = value;
            }
        }


        ///<summary>
        /// The BackgroundImagePath property specifies the path to a bitmap (.bmp) file to show in the background of the Windows PE environment.
        ///</summary>
        ///<value>System.String</value>
        public System.String BackgroundBitmapPath
        {
            get
            {
                return (System.String)ManagementObject["BackgroundBitmapPath"];
            }
            set
            {
                ManagementObject["BackgroundBitmapPath"] = value;
            }
        }


        ///<summary>
        /// The ContextID property is a string that uniquely identifies an operating system deployment task sequence.
        ///</summary>
        ///<value>System.String</value>
        public System.String ContextID
        {
            get
            {
                return (System.String)ManagementObject["ContextID"];
            }
            set
            {
                ManagementObject["ContextID"] = value;
            }
        }


        ///<summary>
        /// The DefaultImage property specifies whether the image is the default image.
        ///</summary>
        ///<value>System.Boolean</value>
        public System.Boolean? DefaultImage
        {
            get
            {
                if (ManagementObject["DefaultImage"] == null)
                    return null;
                else
                    return (System.Boolean)ManagementObject["DefaultImage"];
            }
            set
            {
                ManagementObject["DefaultImage"] = value;
            }
        }


        ///<summary>
        /// The Description property specifies a description of the object.
        ///</summary>
        ///<value>System.String</value>
        public System.String Description
        {
            get
            {
                return (System.String)ManagementObject["Description"];
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }


        ///<summary>
        /// The EnableLABShell property specifies whether the LAB shell feature is enabled. The LAB shell feature enables troubleshooting of the Windows PE environment.
        ///</summary>
        ///<value>System.Boolean</value>
        public System.Boolean? EnableLabShell
        {
            get
            {
                if (ManagementObject["EnableLabShell"] == null)
                    return null;
                else
                    return (System.Boolean)ManagementObject["EnableLabShell"];
            }
            set
            {
                ManagementObject["EnableLabShell"] = value;
            }
        }


        ///<summary>
        /// The ExtendedData property specifies additional data defined by the developer at installation time.
        ///</summary>
        ///<value>System.Byte[]</value>
        public System.Nullable<System.Byte>[] ExtendedData
        {
            get
            {
                return SiteServerHelper.ToNullableBytes(ManagementObject["ExtendedData"]);
            }
            set
            {
                ManagementObject["ExtendedData"] = value;
            }
        }


        ///<summary>
        /// The ExtendedDataSize property specifies the length, in bytes, of the extended data in the ExtendedData property.
        ///</summary>
        ///<value>System.UInt32</value>
        public System.UInt32? ExtendedDataSize
        {
            get
            {
                if (ManagementObject["ExtendedDataSize"] == null)
                    return null;
                else
                    return (System.UInt32)ManagementObject["ExtendedDataSize"];
            }
            set
            {
                ManagementObject["ExtendedDataSize"] = value;
            }
        }


        ///<summary>
        /// The ForcedDisconnectDelay property specifies the number of minutes to wait before disconnecting all clients from the distribution point so program package installation can proceed. The default value is 5.
        ///</summary>
        ///<value>System.UInt32</value>
        public System.UInt32? ForcedDisconnectDelay
        {
            get
            {
                if (ManagementObject["ForcedDisconnectDelay"] == null)
                    return null;
                else
                    return (System.UInt32)ManagementObject["ForcedDisconnectDelay"];
            }
            set
            {
                ManagementObject["ForcedDisconnectDelay"] = value;
            }
        }


        ///<summary>
        /// The ForcedDisconnectEnabled property specifies whether to disconnect all clients from the distribution point so program package installation can proceed.
        ///</summary>
        ///<value>System.Boolean</value>
        public System.Boolean? ForcedDisconnectEnabled
        {
            get
            {
                if (ManagementObject["ForcedDisconnectEnabled"] == null)
                    return null;
                else
                    return (System.Boolean)ManagementObject["ForcedDisconnectEnabled"];
            }
            set
            {
                ManagementObject["ForcedDisconnectEnabled"] = value;
            }
        }


        ///<summary>
        /// The ForcedDisconnectNumRetries property specifies the number of attempts to notify and disconnect all clients from a distribution point before the operation fails. This property is required if the ForcedDisconnectEnabled property is set to TRUE either directly or through the AddChangeNotification method.
        ///</summary>
        ///<value>System.UInt32</value>
        public System.UInt32? ForcedDisconnectNumRetries
        {
            get
            {
                if (ManagementObject["ForcedDisconnectNumRetries"] == null)
                    return null;
                else
                    return (System.UInt32)ManagementObject["ForcedDisconnectNumRetries"];
            }
            set
            {
                ManagementObject["ForcedDisconnectNumRetries"] = value;
            }
        }


        ///<summary>
        /// The Icon property specifies the large icon graphic to display for the item in the Configuration Manager console.
        ///</summary>
        ///<value>System.Byte[]</value>
        public System.Nullable<System.Byte>[] Icon
        {
            get
            {
                return SiteServerHelper.ToNullableBytes(ManagementObject["Icon"]);
            }
            set
            {
                ManagementObject["Icon"] = value;
            }
        }


        ///<summary>
        /// The IconSize property specifies the length, in bytes, of the icon graphic in the Icon property.
        ///</summary>
        ///<value>System.UInt32</value>
        public System.UInt32? IconSize
        {
            get
            {
                if (ManagementObject["IconSize"] == null)
                    return null;
                else
                    return (System.UInt32)ManagementObject["IconSize"];
            }
            set
            {
                ManagementObject["IconSize"] = value;
            }
        }


        ///<summary>
        /// The IgnoreAddressSchedule property specifies whether to ignore the schedule defined by the addresses in the network access account.
        ///</summary>
        ///<value>System.Boolean</value>
        public System.Boolean? IgnoreAddressSchedule
        {
            get
            {
                if (ManagementObject["IgnoreAddressSchedule"] == null)
                    return null;
                else
                    return (System.Boolean)ManagementObject["IgnoreAddressSchedule"];
            }
            set
            {
                ManagementObject["IgnoreAddressSchedule"] = value;
            }
        }


        ///<summary>
        /// The ImageDiskLayout property specifies the disk layout of the source image used by the sccmimg tool. Possible values are "Dynamic" and "Basic".
        ///</summary>
        ///<value>System.String</value>
        public System.String ImageDiskLayout
        {
            get
            {
                return (System.String)ManagementObject["ImageDiskLayout"];
            }
            set
            {
                ManagementObject["ImageDiskLayout"] = value;
            }
        }


        ///<summary>
        /// The ImageIndex property specifies the position within the source wim file of the source image used by the sccmimg tool.
        ///</summary>
        ///<value>System.UInt32</value>
        public System.UInt32? ImageIndex
        {
            get
            {
                if (ManagementObject["ImageIndex"] == null)
                    return null;
                else
                    return (System.UInt32)ManagementObject["ImageIndex"];
            }
            set
            {
                ManagementObject["ImageIndex"] = value;
            }
        }


        ///<summary>
        /// The ImageOSVersion property specifies the operating system version of the source image used by the sccmimg tool.
        ///</summary>
        ///<value>System.String</value>
        public System.String ImageOSVersion
        {
            get
            {
                return (System.String)ManagementObject["ImageOSVersion"];
            }
            set
            {
                ManagementObject["ImageOSVersion"] = value;
            }
        }


        ///<summary>
        /// The ImagePath property specifies a path to the WIM image file for the operating system.
        ///</summary>
        ///<value>System.String</value>
        public System.String ImagePath
        {
            get
            {
                return (System.String)ManagementObject["ImagePath"];
            }
            set
            {
                ManagementObject["ImagePath"] = value;
            }
        }


        ///<summary>
        /// The ImageProperty property specifies a Windows PowerShell script used to install the operating system on a computer.
        ///</summary>
        ///<value>System.String</value>
        public System.String ImageProperty
        {
            get
            {
                return (System.String)ManagementObject["ImageProperty"];
            }
            set
            {
                ManagementObject["ImageProperty"] = value;
            }
        }


        ///<summary>
        /// The ISVData property specifies additional data specified by the ISV that performed the package source installation and/or provided content.
        ///</summary>
        ///<value>System.Byte[]</value>
        public System.Nullable<System.Byte>[] ISVData
        {
            get
            {
                return SiteServerHelper.ToNullableBytes(ManagementObject["ISVData"]);
            }
            set
            {
                ManagementObject["ISVData"] = value;
            }
        }


        ///<summary>
        /// The ISVDataSize property specifies the length, in bytes, of the ISV data in the ISVData property.
        ///</summary>
        ///<value>System.UInt32</value>
        public System.UInt32? ISVDataSize
        {
            get
            {
                if (ManagementObject["ISVDataSize"] == null)
                    return null;
                else
                    return (System.UInt32)ManagementObject["ISVDataSize"];
            }
            set
            {
                ManagementObject["ISVDataSize"] = value;
            }
        }


        ///<summary>
        /// The IsVersionCompatible property specifies whether the major version of the source image is compatible with the boot image architecture. For example, a ARM version 6.3 boot image is not compatible with a x64 version 6.2 Windows 8 image.
        ///</summary>
        ///<value>System.Boolean</value>
        public System.Boolean? IsVersionCompatible
        {
            get
            {
                if (ManagementObject["IsVersionCompatible"] == null)
                    return null;
                else
                    return (System.Boolean)ManagementObject["IsVersionCompatible"];
            }
            set
            {
                ManagementObject["IsVersionCompatible"] = value;
            }
        }


        ///<summary>
        /// The Language property specifies the language of the boot image. Possible values are:
        /// <para>en-us = English</para><para>zh-cn = Simplified Chinese</para><para>zh-tw = Traditional Chinese</para><para>jp = Japanese</para>
        ///</summary>
        ///<value>System.String</value>
        public System.String Language
        {
            get
            {
                return (System.String)ManagementObject["Language"];
            }
            set
            {
                ManagementObject["Language"] = value;
            }
        }


        ///<summary>
        /// The LastRefreshTime property specifies the timestamp the package source was last refreshed or the distribution point was last updated.  The value is in UTC format defined on the Distributed Management Task Force website.
        ///</summary>
        ///<value>System.DateTime</value>
        public System.DateTime? LastRefreshTime
        {
            get
            {
                if (ManagementObject["LastRefreshTime"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime((string)ManagementObject["LastRefreshTime"]);
                }
                else
                    return null;
            }
            set
            {
                ManagementObject["LastRefreshTime"] = value;
            }
        }


        ///<summary>
        /// The LocalizedCategoryInstanceNames property specifies localized names for the categories.
        ///</summary>
        ///<value>System.String[]</value>
        public System.String[] LocalizedCategoryInstanceNames
        {
            get
            {
                return (System.String[])ManagementObject["LocalizedCategoryInstanceNames"];
            }
            set
            {
                ManagementObject["LocalizedCategoryInstanceNames"] = value;
            }
        }


        ///<summary>
        /// The Manufacturer property specifies the manufacturer of the package.
        ///</summary>
        ///<value>System.String</value>
        public System.String Manufacturer
        {
            get
            {
                return (System.String)ManagementObject["Manufacturer"];
            }
            set
            {
                ManagementObject["Manufacturer"] = value;
            }
        }


        ///<summary>
        /// The MIFFilename property specifies the name of the MIF file to be imported.
        ///</summary>
        ///<value>System.String</value>
        public System.String MIFFilename
        {
            get
            {
                return (System.String)ManagementObject["MIFFilename"];
            }
            set
            {
                ManagementObject["MIFFilename"] = value;
            }
        }


        ///<summary>
        /// The MIFName property specifies the MIF file name. This property is set during package creation.
        ///</summary>
        ///<value>System.String</value>
        public System.String MIFName
        {
            get
            {
                return (System.String)ManagementObject["MIFName"];
            }
            set
            {
                ManagementObject["MIFName"] = value;
            }
        }


        ///<summary>
        /// The MIFPublisher property specifies the creator of the MIF. This provides a vendor a location to set a marker so that the MIF can be identified.
        ///</summary>
        ///<value>System.String</value>
        public System.String MIFPublisher
        {
            get
            {
                return (System.String)ManagementObject["MIFPublisher"];
            }
            set
            {
                ManagementObject["MIFPublisher"] = value;
            }
        }


        ///<summary>
        /// The MIFVersion property specifies the MIF version. This property is set during package creation.
        ///</summary>
        ///<value>System.String</value>
        public System.String MIFVersion
        {
            get
            {
                return (System.String)ManagementObject["MIFVersion"];
            }
            set
            {
                ManagementObject["MIFVersion"] = value;
            }
        }


        ///<summary>
        /// The Name property specifies the name of the object.
        ///</summary>
        ///<value>System.String</value>
        public System.String Name
        {
            get
            {
                return (System.String)ManagementObject["Name"];
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }


        ///<summary>
        /// The NumOfPrograms property specifies the number of programs that are deployed from the package.
        ///</summary>
        ///<value>System.UInt32</value>
        public System.UInt32? NumOfPrograms
        {
            get
            {
                if (ManagementObject["NumOfPrograms"] == null)
                    return null;
                else
                    return (System.UInt32)ManagementObject["NumOfPrograms"];
            }
            set
            {
                ManagementObject["NumOfPrograms"] = value;
            }
        }


        ///<summary>
        /// The OptionalComponents property is an array of strings that specifies the optional windows pe components to install on the boot image. See WinPEOptionalComponent for the list of supported components.
        ///</summary>
        ///<value>System.UInt32[]</value>
        public System.Nullable<System.UInt32>[] OptionalComponents
        {
            get
            {
                System.UInt32[] raw = ManagementObject["OptionalComponents"] as System.UInt32[];
                return raw == null ? null : Array.ConvertAll(raw, u => (System.Nullable<System.UInt32>)u);
            }
            set
            {
                ManagementObject["OptionalComponents"] = value;
            }
        }


        ///<summary>
        /// The PackageID property specifies the ID of the package. The ID is a 3-character site code, which by default is followed by a colon, and then followed by five numbers. This value does not change.
        ///</summary>
        ///<value>System.String</value>
        public System.String PackageID
        {
            get
            {
                return (System.String)ManagementObject["PackageID"];
            }
            set
            {
                ManagementObject["PackageID"] = value;
            }
        }


        ///<summary>
        /// The PackageSize property specifies the size of the package, in megabytes (MB).
        ///</summary>
        ///<value>System.UInt32</value>
        public System.UInt32? PackageSize
        {
            get
            {
                if (ManagementObject["PackageSize"] == null)
                    return null;
                else
                    return (System.UInt32)ManagementObject["PackageSize"];
            }
            set
            {
                ManagementObject["PackageSize"] = value;
            }
        }


        ///<summary>
        /// The PackageType property specifies the properties of the package content.
        ///</summary>
        ///<value>System.UInt32</value>
        public System.UInt32? PackageType
        {
            get
            {
                if (ManagementObject["PackageType"] == null)
                    return null;
                else
                    return (System.UInt32)ManagementObject["PackageType"];
            }
            set
            {
                ManagementObject["PackageType"] = value;
            }
        }


        ///<summary>
        /// The PkgFlags property stores bit flags that set various options for a package.
        ///</summary>
        ///<value>System.UInt32</value>
        public System.UInt32? PkgFlags
        {
            get
            {
                if (ManagementObject["PkgFlags"] == null)
                    return null;
                else
                    return (System.UInt32)ManagementObject["PkgFlags"];
            }
            set
            {
                ManagementObject["PkgFlags"] = value;
            }
        }


        ///<summary>
        /// The PkgSourceFlag property specifies the location of package source content.
        ///</summary>
        ///<value>System.UInt32</value>
        public System.UInt32? PkgSourceFlag
        {
            get
            {
                if (ManagementObject["PkgSourceFlag"] == null)
                    return null;
                else
                    return (System.UInt32)ManagementObject["PkgSourceFlag"];
            }
            set
            {
                ManagementObject["PkgSourceFlag"] = value;
            }
        }


        ///<summary>
        /// The PkgSourcePath property specifies the full path name, of the local file or network share, of the package source.
        ///</summary>
        ///<value>System.String</value>
        public System.String PkgSourcePath
        {
            get
            {
                return (System.String)ManagementObject["PkgSourcePath"];
            }
            set
            {
                ManagementObject["PkgSourcePath"] = value;
            }
        }


        ///<summary>
        /// The PreExecCommandLine property specifies the command line to run on the boot image when Windows PE is started but before Configuration Manager sends the command to start the task sequence. This property enables a task sequence to modify Windows PE before the task sequence starts. This property is optional.
        ///</summary>
        ///<value>System.String</value>
        public System.String PreExecCommandLine
        {
            get
            {
                return (System.String)ManagementObject["PreExecCommandLine"];
            }
            set
            {
                ManagementObject["PreExecCommandLine"] = value;
            }
        }


        ///<summary>
        /// The PreExecSourceDirectory property specifies the directory that contains the tool or program that will run when the PreExecCommandLine property is set.
        ///</summary>
        ///<value>System.String</value>
        public System.String PreExecSourceDirectory
        {
            get
            {
                return (System.String)ManagementObject["PreExecSourceDirectory"];
            }
            set
            {
                ManagementObject["PreExecSourceDirectory"] = value;
            }
        }


        ///<summary>
        /// The PreferredAddressType property specifies the preferred network address type when operating system deployment occurs. Possible values are "Any", "IPv4 Only" and "IPv6 Only".
        ///</summary>
        ///<value>System.String</value>
        public System.String PreferredAddressType
        {
            get
            {
                return (System.String)ManagementObject["PreferredAddressType"];
            }
            set
            {
                ManagementObject["PreferredAddressType"] = value;
            }
        }


        ///<summary>
        /// The Priority property specifies the priority given to the package when Configuration Manager sends the package to distribution points.
        /// <para>The lowest priority number is 1.</para>
        /// <para>The highest priority number is 3.</para>
        ///</summary>
        ///<value>System.UInt32</value>
        public System.UInt32? Priority
        {
            get
            {
                if (ManagementObject["Priority"] == null)
                    return null;
                else
                    return (System.UInt32)ManagementObject["Priority"];
            }
            set
            {
                ManagementObject["Priority"] = value;
            }
        }


        ///<summary>
        /// The ReferencedDrivers property specifies the set of drivers that will be added to a copy of the boot image.
        ///</summary>
        ///<value>System.Object[]</value>
        public System.Object[] ReferencedDrivers
        {
            get
            {
                return (System.Object[])ManagementObject["ReferencedDrivers"];
            }
            set
            {
                ManagementObject["ReferencedDrivers"] = value;
            }
        }


        ///<summary>
        /// The RefreshPkgSourceFlag property controls whether the entire package source folder is monitored and compressed during each package source update check.
        ///</summary>
        ///<value>System.Boolean</value>
        public System.Boolean? RefreshPkgSourceFlag
        {
            get
            {
                if (ManagementObject["RefreshPkgSourceFlag"] == null)
                    return null;
                else
                    return (System.Boolean)ManagementObject["RefreshPkgSourceFlag"];
            }
            set
            {
                ManagementObject["RefreshPkgSourceFlag"] = value;
            }
        }


        ///<summary>
        /// The RefreshSchedule property specifies the frequency to check for changes in the package source files to enable updating of distribution point content.
        ///</summary>
        ///<value>System.Object[]</value>
        public System.Object[] RefreshSchedule
        {
            get
            {
                return (System.Object[])ManagementObject["RefreshSchedule"];
            }
            set
            {
                ManagementObject["RefreshSchedule"] = value;
            }
        }


        ///<summary>
        /// The ScratchSpace property specifies the amount of temporary disk space, in megabytes (MB), that is available on distribution points to store and run the package.
        ///</summary>
        ///<value>System.UInt32</value>
        public System.UInt32? ScratchSpace
        {
            get
            {
                if (ManagementObject["ScratchSpace"] == null)
                    return null;
                else
                    return (System.UInt32)ManagementObject["ScratchSpace"];
            }
            set
            {
                ManagementObject["ScratchSpace"] = value;
            }
        }


        ///<summary>
        /// The SecuredScopeNames property specifies the name of a scope that is secured. This property is specified as a string scalar array. This property is required unless UpdateDefaultImage is set to TRUE either directly or through the AddChangeNotification method.
        ///</summary>
        ///<value>System.String[]</value>
        public System.String[] SecuredScopeNames
        {
            get
            {
                return (System.String[])ManagementObject["SecuredScopeNames"];
            }
            set
            {
                ManagementObject["SecuredScopeNames"] = value;
            }
        }


        ///<summary>
        /// The SedoObjectVersion property specifies the SEDO data object version number of the package. The version is updated at intervals that are sufficient to maintain synchronization between objects that are stored in the database.
        ///</summary>
        ///<value>System.String</value>
        public System.String SedoObjectVersion
        {
            get
            {
                return (System.String)ManagementObject["SedoObjectVersion"];
            }
            set
            {
                ManagementObject["SedoObjectVersion"] = value;
            }
        }


        ///<summary>
        /// The ShareName property specifies the name of the file share that holds the package source files for the package.
        ///</summary>
        ///<value>System.String</value>
        public System.String ShareName
        {
            get
            {
                return (System.String)ManagementObject["ShareName"];
            }
            set
            {
                ManagementObject["ShareName"] = value;
            }
        }


        ///<summary>
        /// The ShareType property specifies whether the file share, configured for the package, exists on the current Configuration Manager server or on a remote computer.
        /// <para>0 - Icon repository</para>
        /// <para>1 - Distribution point</para>
        /// <para>2 - Content library</para>
        /// <para>3 - Package source files - not shared</para>
        /// <para>4 - Package source files - shared</para>
        /// <para>5 - Driver source</para>
        /// <para>6 - Package source folders - Boot image</para>
        /// <para>7 - Hierarchy share</para>
        /// <para>8 - Extracted external content cache</para>
        /// <para>1000 - Not shared</para>
        /// <para>1001 - Shared</para>
        ///</summary>
        ///<value>System.UInt32</value>
        public System.UInt32? ShareType
        {
            get
            {
                if (ManagementObject["ShareType"] == null)
                    return null;
                else
                    return (System.UInt32)ManagementObject["ShareType"];
            }
            set
            {
                ManagementObject["ShareType"] = value;
            }
        }


        ///<summary>
        /// The SourceDate property specifies either the date and time that package was created or the date and time Configuration Manager last refreshed the package.  The value is in UTC format defined on the Distributed Management Task Force website.
        ///</summary>
        ///<value>System.DateTime</value>
        public System.DateTime? SourceDate
        {
            get
            {
                if (ManagementObject["SourceDate"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime((string)ManagementObject["SourceDate"]);
                }
                else
                    return null;
            }
            set
            {
                ManagementObject["SourceDate"] = value;
            }
        }


        ///<summary>
        /// The SourceSite property specifies the site code of the Configuration Manager server that installed the boot image.
        ///</summary>
        ///<value>System.String</value>
        public System.String SourceSite
        {
            get
            {
                return (System.String)ManagementObject["SourceSite"];
            }
            set
            {
                ManagementObject["SourceSite"] = value;
            }
        }


        ///<summary>
        /// The SourceVersion property specifies the version number of the package source files. When Configuration Manager refreshes a package, it verifies the package source location and updates this version number.
        ///</summary>
        ///<value>System.UInt32</value>
        public System.UInt32? SourceVersion
        {
            get
            {
                if (ManagementObject["SourceVersion"] == null)
                    return null;
                else
                    return (System.UInt32)ManagementObject["SourceVersion"];
            }
            set
            {
                ManagementObject["SourceVersion"] = value;
            }
        }


        ///<summary>
        /// The StoredPkgPath property specifies the folder path of the distributed content on the distribution point.
        ///</summary>
        ///<value>System.String</value>
        public System.String StoredPkgPath
        {
            get
            {
                return (System.String)ManagementObject["StoredPkgPath"];
            }
            set
            {
                ManagementObject["StoredPkgPath"] = value;
            }
        }


        ///<summary>
        /// The StoredPkgVersion property specifies the version number of the content distributed to the distribution point.
        ///</summary>
        ///<value>System.UInt32</value>
        public System.UInt32? StoredPkgVersion
        {
            get
            {
                if (ManagementObject["StoredPkgVersion"] == null)
                    return null;
                else
                    return (System.UInt32)ManagementObject["StoredPkgVersion"];
            }
            set
            {
                ManagementObject["StoredPkgVersion"] = value;
            }
        }


        ///<summary>
        /// The Version property specifies the version of the boot image.
        ///</summary>
        ///<value>System.String</value>
        public System.String Version
        {
            get
            {
                return (System.String)ManagementObject["Version"];
            }
            set
            {
                ManagementObject["Version"] = value;
            }
        }

        /// <summary>
        /// Invokes the RefreshPkgSource method of the class.
        /// </summary>
        public System.Nullable<System.Int32> RefreshPkgSource(System.String ContextID)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RefreshPkgSource");
            inParams["ContextID"] = ContextID;

            ManagementBaseObject OutParams = ManagementObject.InvokeMethod("RefreshPkgSource",inParams, null);

            return (System.Nullable<System.Int32>)OutParams.Properties["ReturnValue"].Value;
        }

        /// <summary>
        /// Invokes the GetNextID method of the class.
        /// </summary>
        public static SMS_BootImagePackage_GetNextIDReturnValue GetNextID(string siteCode="", string computerName=".")
        {
            if(string.IsNullOrEmpty(siteCode)) 
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            ManagementClass wrapperObject = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_BootImagePackage");

            ManagementBaseObject inParams = wrapperObject.GetMethodParameters("GetNextID");

            ManagementBaseObject OutParams = wrapperObject.InvokeMethod("GetNextID",inParams, null);

            return new SMS_BootImagePackage_GetNextIDReturnValue(OutParams);
        }

        /// <summary>
        /// Invokes the SetNextID method of the class.
        /// </summary>
        public static System.Nullable<System.Int32> SetNextID(System.Nullable<System.UInt32> NextID,string siteCode="", string computerName=".")
        {
            if(string.IsNullOrEmpty(siteCode)) 
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            ManagementClass wrapperObject = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_BootImagePackage");

            ManagementBaseObject inParams = wrapperObject.GetMethodParameters("SetNextID");
            inParams["NextID"] = NextID;

            ManagementBaseObject OutParams = wrapperObject.InvokeMethod("SetNextID",inParams, null);

            return (System.Nullable<System.Int32>)OutParams.Properties["ReturnValue"].Value;
        }

        /// <summary>
        /// Invokes the Unlock method of the class.
        /// </summary>
        public System.Nullable<System.Int32> Unlock()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Unlock");

            ManagementBaseObject OutParams = ManagementObject.InvokeMethod("Unlock",inParams, null);

            return (System.Nullable<System.Int32>)OutParams.Properties["ReturnValue"].Value;
        }

        /// <summary>
        /// Invokes the SetSourceSite method of the class.
        /// </summary>
        public System.Nullable<System.Int32> SetSourceSite(System.String SourceSite)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetSourceSite");
            inParams["SourceSite"] = SourceSite;

            ManagementBaseObject OutParams = ManagementObject.InvokeMethod("SetSourceSite",inParams, null);

            return (System.Nullable<System.Int32>)OutParams.Properties["ReturnValue"].Value;
        }

        /// <summary>
        /// Invokes the AddDistributionPoints method of the class.
        /// </summary>
        public System.Nullable<System.Int32> AddDistributionPoints(System.String[] NALPath,System.String[] SiteCode)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AddDistributionPoints");
            inParams["NALPath"] = NALPath;
            inParams["SiteCode"] = SiteCode;

            ManagementBaseObject OutParams = ManagementObject.InvokeMethod("AddDistributionPoints",inParams, null);

            return (System.Nullable<System.Int32>)OutParams.Properties["ReturnValue"].Value;
        }

        /// <summary>
        /// Invokes the AddChangeNotification method of the class.
        /// </summary>
        public System.Nullable<System.Int32> AddChangeNotification()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AddChangeNotification");

            ManagementBaseObject OutParams = ManagementObject.InvokeMethod("AddChangeNotification",inParams, null);

            return (System.Nullable<System.Int32>)OutParams.Properties["ReturnValue"].Value;
        }

        /// <summary>
        /// Invokes the ReloadImageProperties method of the class.
        /// </summary>
        public System.Nullable<System.Int32> ReloadImageProperties()
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("ReloadImageProperties");

            ManagementBaseObject OutParams = ManagementObject.InvokeMethod("ReloadImageProperties",inParams, null);

            return (System.Nullable<System.Int32>)OutParams.Properties["ReturnValue"].Value;
        }

        /// <summary>
        /// Invokes the GetImageProperties method of the class.
        /// </summary>
        public static SMS_BootImagePackage_GetImagePropertiesReturnValue GetImageProperties(System.String SourceImagePath, string siteCode="", string computerName=".")
        {
            if(string.IsNullOrEmpty(siteCode)) 
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            ManagementClass wrapperObject = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_BootImagePackage");

            ManagementBaseObject inParams = wrapperObject.GetMethodParameters("GetImageProperties");
            inParams["SourceImagePath"] = SourceImagePath;

            ManagementBaseObject OutParams = wrapperObject.InvokeMethod("GetImageProperties",inParams, null);

            return new SMS_BootImagePackage_GetImagePropertiesReturnValue(OutParams);
        }

        /// <summary>
        /// Invokes the QueryOSDBinaryInjectionStatus method of the class.
        /// </summary>
        public static SMS_BootImagePackage_QueryOSDBinaryInjectionStatusReturnValue QueryOSDBinaryInjectionStatus(System.String ContextID, string siteCode="", string computerName=".")
        {
            if(string.IsNullOrEmpty(siteCode)) 
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            ManagementClass wrapperObject = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_BootImagePackage");

            ManagementBaseObject inParams = wrapperObject.GetMethodParameters("QueryOSDBinaryInjectionStatus");
            inParams["ContextID"] = ContextID;

            ManagementBaseObject OutParams = wrapperObject.InvokeMethod("QueryOSDBinaryInjectionStatus",inParams, null);

            return new SMS_BootImagePackage_QueryOSDBinaryInjectionStatusReturnValue(OutParams);
        }

        /// <summary>
        /// Invokes the DeleteContextID method of the class.
        /// </summary>
        public static System.Nullable<System.Int32> DeleteContextID(System.String ContextID, string siteCode="", string computerName=".")
        {
            if(string.IsNullOrEmpty(siteCode)) 
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            ManagementClass wrapperObject = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_BootImagePackage");

            ManagementBaseObject inParams = wrapperObject.GetMethodParameters("DeleteContextID");
            inParams["ContextID"] = ContextID;

            ManagementBaseObject OutParams = wrapperObject.InvokeMethod("DeleteContextID",inParams, null);

            return (System.Nullable<System.Int32>)OutParams.Properties["ReturnValue"].Value;
        }

        /// <summary>
        /// Invokes the UpdateImage method of the class.
        /// </summary>
        public static System.Nullable<System.Int32> UpdateImage(string siteCode="", string computerName=".")
        {
            if(string.IsNullOrEmpty(siteCode)) 
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            ManagementClass wrapperObject = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_BootImagePackage");

            ManagementBaseObject inParams = wrapperObject.GetMethodParameters("UpdateImage");

            ManagementBaseObject OutParams = wrapperObject.InvokeMethod("UpdateImage",inParams, null);

            return (System.Nullable<System.Int32>)OutParams.Properties["ReturnValue"].Value;
        }

        /// <summary>
        /// Invokes the UpdateDefaultImage method of the class.
        /// </summary>
        public static System.Nullable<System.Int32> UpdateDefaultImage(string siteCode="", string computerName=".")
        {
            if(string.IsNullOrEmpty(siteCode)) 
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            ManagementClass wrapperObject = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_BootImagePackage");

            ManagementBaseObject inParams = wrapperObject.GetMethodParameters("UpdateDefaultImage");

            ManagementBaseObject OutParams = wrapperObject.InvokeMethod("UpdateDefaultImage",inParams, null);

            return (System.Nullable<System.Int32>)OutParams.Properties["ReturnValue"].Value;
        }

        /// <summary>
        /// Invokes the ExportDefaultBootImage method of the class.
        /// </summary>
        public static System.Nullable<System.Int32> ExportDefaultBootImage(System.String Architecture,System.String ExportImagePath,System.Nullable<System.UInt32> ImageIndex, string siteCode="", string computerName=".")
        {
            if(string.IsNullOrEmpty(siteCode)) 
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            ManagementClass wrapperObject = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_BootImagePackage");

            ManagementBaseObject inParams = wrapperObject.GetMethodParameters("ExportDefaultBootImage");
            inParams["Architecture"] = Architecture;
            inParams["ExportImagePath"] = ExportImagePath;
            inParams["ImageIndex"] = ImageIndex;

            ManagementBaseObject OutParams = wrapperObject.InvokeMethod("ExportDefaultBootImage",inParams, null);

            return (System.Nullable<System.Int32>)OutParams.Properties["ReturnValue"].Value;
        }

        /// <summary>
        /// Invokes the UpdateOptionalComponents method of the class.
        /// </summary>
        public System.Nullable<System.Int32> UpdateOptionalComponents(System.String[] ComponentIds)
        {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("UpdateOptionalComponents");
            inParams["ComponentIds"] = ComponentIds;

            ManagementBaseObject OutParams = ManagementObject.InvokeMethod("UpdateOptionalComponents",inParams, null);

            return (System.Nullable<System.Int32>)OutParams.Properties["ReturnValue"].Value;
        }


        /// <summary>
        /// Class to wrap the return values of the <see cref="GetNextID" /> method.
        /// </summary>
        public class SMS_BootImagePackage_GetNextIDReturnValue
        {
            ///<summary>
            /// Initializes a new instance of the <see cref="SMS_BootImagePackage_GetNextIDReturnValue"/> class. <para>This constructor is used internally by the wrapper and shouldn't be used in your code.</para>
            ///</summary>
            ///<param name="obj">A <see cref="System.Management.ManagementBaseObject"/> reference to the output parameters of the method call.</param>
            public SMS_BootImagePackage_GetNextIDReturnValue(ManagementBaseObject obj) { ManagementBaseObject = obj; }

            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }



            ///<summary>
            /// If the return type is System.UInt32, the return type is the output parameter value.
            ///</summary>
            ///<value>System.UInt32</value>
            public System.UInt32? NextID
            {
                get
                {
                    if (ManagementBaseObject["NextID"] == null)
                        return null;
                    else
                        return (System.UInt32)ManagementBaseObject["NextID"];
                }
                set
                {
                    ManagementBaseObject["NextID"] = value;
                }
            }



            ///<summary>
            /// If the return type is System.Int32, the return type is an error code.
            ///</summary>
            ///<value>System.Int32</value>
            public System.Int32? ReturnValue
            {
                get
                {
                    if (ManagementBaseObject["ReturnValue"] == null)
                        return null;
                    else
                        return (System.Int32)ManagementBaseObject["ReturnValue"];
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
        }

        /// <summary>
        /// Class to wrap the return values of the <see cref="GetImageProperties" /> method.
        /// </summary>
        public class SMS_BootImagePackage_GetImagePropertiesReturnValue
        {
            ///<summary>
            /// Initializes a new instance of the <see cref="SMS_BootImagePackage_GetImagePropertiesReturnValue"/> class. <para>This constructor is used internally by the wrapper and shouldn't be used in your code.</para>
            ///</summary>
            ///<param name="obj">A <see cref="System.Management.ManagementBaseObject"/> reference to the output parameters of the method call.</param>
            public SMS_BootImagePackage_GetImagePropertiesReturnValue(ManagementBaseObject obj) { ManagementBaseObject = obj; }

            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }



            ///<summary>
            /// If the return type is System.String, the return type is the output parameter value.
            ///</summary>
            ///<value>System.String</value>
            public System.String ImageProperty
            {
                get
                {
                    return (System.String)ManagementBaseObject["ImageProperty"];
                }
                set
                {
                    ManagementBaseObject["ImageProperty"] = value;
                }
            }



            ///<summary>
            /// If the return type is System.Int32, the return type is an error code.
            ///</summary>
            ///<value>System.Int32</value>
            public System.Int32? ReturnValue
            {
                get
                {
                    if (ManagementBaseObject["ReturnValue"] == null)
                        return null;
                    else
                        return (System.Int32)ManagementBaseObject["ReturnValue"];
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
        }

        /// <summary>
        /// Class to wrap the return values of the <see cref="QueryOSDBinaryInjectionStatus" /> method.
        /// </summary>
        public class SMS_BootImagePackage_QueryOSDBinaryInjectionStatusReturnValue
        {
            ///<summary>
            /// Initializes a new instance of the <see cref="SMS_BootImagePackage_QueryOSDBinaryInjectionStatusReturnValue"/> class. <para>This constructor is used internally by the wrapper and shouldn't be used in your code.</para>
            ///</summary>
            ///<param name="obj">A <see cref="System.Management.ManagementBaseObject"/> reference to the output parameters of the method call.</param>
            public SMS_BootImagePackage_QueryOSDBinaryInjectionStatusReturnValue(ManagementBaseObject obj) { ManagementBaseObject = obj; }

            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }



            ///<summary>
            /// If the return type is System.Int32, the return type is an error code.
            /// <para>SCCM-specific error codes are documented in Appendix A, "Configuration Manager Error Codes" &gt; "SCCM-Specific Error Codes".</para>
            ///</summary>
            ///<value>System.Int32</value>
            public System.Int32? ErrorCode
            {
                get
                {
                    if (ManagementBaseObject["ErrorCode"] == null)
                        return null;
                    else
                        return (System.Int32)ManagementBaseObject["ErrorCode"];
                }
                set
                {
                    ManagementBaseObject["ErrorCode"] = value;
                }
            }



            ///<summary>
            /// If the return type is System.String, the return type is the output parameter value.
            /// <para>A text string containing extended information for the error code, if available.</para>
            ///</summary>
            ///<value>System.String</value>
            public System.String ExtendedErrorInfo
            {
                get
                {
                    return (System.String)ManagementBaseObject["ExtendedErrorInfo"];
                }
                set
                {
                    ManagementBaseObject["ExtendedErrorInfo"] = value;
                }
            }



            ///<summary>
            /// If the return type is System.UInt32, the return type is the output parameter value.
            /// <para>Maximum number of steps in the current injection request.</para>
            ///</summary>
            ///<value>System.UInt32</value>
            public System.UInt32? MaxProgress
            {
                get
                {
                    if (ManagementBaseObject["MaxProgress"] == null)
                        return null;
                    else
                        return (System.UInt32)ManagementBaseObject["MaxProgress"];
                }
                set
                {
                    ManagementBaseObject["MaxProgress"] = value;
                }
            }



            ///<summary>
            /// If the return type is System.UInt32, the return type is the output parameter value.
            /// <para>Zero-based count of current progress in the current injection process, up to MaxProgress.</para>
            ///</summary>
            ///<value>System.UInt32</value>
            public System.UInt32? Progress
            {
                get
                {
                    if (ManagementBaseObject["Progress"] == null)
                        return null;
                    else
                        return (System.UInt32)ManagementBaseObject["Progress"];
                }
                set
                {
                    ManagementBaseObject["Progress"] = value;
                }
            }



            ///<summary>
            /// If the return type is System.String, the return type is the output parameter value.
            /// <para>A string describing the current status of the injection process. This is usually the name of the DLL module currently in process that is providing the requested setup content.</para>
            ///</summary>
            ///<value>System.String</value>
            public System.String ProgressText
            {
                get
                {
                    return (System.String)ManagementBaseObject["ProgressText"];
                }
                set
                {
                    ManagementBaseObject["ProgressText"] = value;
                }
            }



            ///<summary>
            /// If the return type is System.Int32, the return type is an error code.
            /// <para>SCCM-specific error codes are documented in Appendix A, "Configuration Manager Error Codes" &gt; "SCCM-Specific Error Codes".</para>
            ///</summary>
            ///<value>System.Int32</value>
            public System.Int32? ReturnValue
            {
                get
                {
                    if (ManagementBaseObject["ReturnValue"] == null)
                        return null;
                    else
                        return (System.Int32)ManagementBaseObject["ReturnValue"];
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }



            ///<summary>
            /// If the return type is System.UInt32, the return type is the output parameter value.
            ///</summary>
            ///<value>System.UInt32</value>
            public System.UInt32? Status
            {
                get
                {
                    if (ManagementBaseObject["Status"] == null)
                        return null;
                    else
                        return (System.UInt32)ManagementBaseObject["Status"];
                }
                set
                {
                    ManagementBaseObject["Status"] = value;
                }
            }
        }


    }
}
