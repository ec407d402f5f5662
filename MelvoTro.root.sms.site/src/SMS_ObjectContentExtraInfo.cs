using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.sms.site
{
    public class SMS_ObjectContentExtraInfo
    {
        /// <summary>
        /// The actual ManagementObject that this class is manipulating
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
    
        /// <summary>
        /// Specifies the date and time that an advertisement (non-mandatory program deployment) or a package program was created. The format for this parameter is yyyymmddhhmmss.
        /// </summary>
        public DateTime? DateCreated
        {
            get
            {
                if (ManagementObject["DateCreated"] == null)
                    return null;
                return ManagementDateTimeConverter
                    .ToDateTime((string) ManagementObject["DateCreated"]);
            }
            set => ManagementObject["DateCreated"] = value;
        }
        
        /// <summary>
        /// Specifies a text description of an advertisement (non-mandatory program deployment) or a package program.
        /// </summary>
        public string Description
        {
            get => ManagementObject["Description"] as string;
            set => ManagementObject["Description"] = value;
        }
        
        /// <summary>
        /// Specifies a data type value that identifies whether the object is an advertisement, advertisement program, package, or deployment package.
        /// </summary>
        public uint? FeatureType
        {
            get => ManagementObject["FeatureType"] as uint?;
            set => ManagementObject["FeatureType"] = value;
        }
        
        /// <summary>
        /// Specifies the date and time, yyyymmddhhmmss, that a package program content was modified or any advertisement that deploys this program was modified.
        /// </summary>
        public DateTime? LastUpdateDate
        {
            get
            {
                if (ManagementObject["LastUpdateDate"] == null)
                    return null;
                return ManagementDateTimeConverter
                    .ToDateTime((string) ManagementObject["LastUpdateDate"]);
            }
            set => ManagementObject["LastUpdateDate"] = value;
        }
        
        /// <summary>
        /// Specifies the number of required systems that are failed to receive a package program or advertisement.
        /// </summary>
        public uint? NumberErrors
        {
            get => ManagementObject["NumberErrors"] as uint?;
            set => ManagementObject["NumberErrors"] = value;
        }
        
        /// <summary>
        /// Specifies the number of required systems that are receiving an advertisement or package program content.
        /// </summary>
        public uint? NumberInProgress
        {
            get => ManagementObject["NumberInProgress"] as uint?;
            set => ManagementObject["NumberInProgress"] = value;
        }
        
        /// <summary>
        /// Specifies the number of systems that successfully installed an advertisement or package program.
        /// </summary>
        public uint? NumberSuccess
        {
            get => ManagementObject["NumberSuccess"] as uint?;
            set => ManagementObject["NumberSuccess"] = value;
        }
        
        /// <summary>
        /// Specifies the current number of required systems is not yet receiving an advertisement or a package program.
        /// </summary>
        public uint? NumberUnknown
        {
            get => ManagementObject["NumberUnknown"] as uint?;
            set => ManagementObject["NumberUnknown"] = value;
        }
        
        /// <summary>
        /// Specifies an identifier assigned to the package program content.
        /// </summary>
        public string ObjectID
        {
            get => ManagementObject["ObjectID"] as string;
            set => ManagementObject["ObjectID"] = value;
        }
        
        /// <summary>
        /// Specifies enum SMS_ObjectContentExtraInfo_ObjectType values that indicates the type of package content. If ObjectType isObject_Toolkit (9), the package content is a package program. If ObjectType is Object_ImagePackage (1), the package program content is not specified; therefore, it is unknown to this client.
        /// </summary>
        public uint? ObjectType
        {
            get => ManagementObject["ObjectType"] as uint?;
            set => ManagementObject["ObjectType"] = value;
        }
        
        /// <summary>
        /// Specifies the type identifier of the package program content.
        /// </summary>
        public uint? ObjectTypeID
        {
            get => ManagementObject["ObjectTypeID"] as uint?;
            set => ManagementObject["ObjectTypeID"] = value;
        }
        
        /// <summary>
        /// Specifies the package to which this program content belongs.
        /// </summary>
        public string PackageID
        {
            get => ManagementObject["PackageID"] as string;
            set => ManagementObject["PackageID"] = value;
        }
        
        /// <summary>
        /// Specifies the name of an advertisement (non-mandatory program deployment) or a package program.
        /// </summary>
        public string SoftwareName
        {
            get => ManagementObject["SoftwareName"] as string;
            set => ManagementObject["SoftwareName"] = value;
        }
        
        /// <summary>
        /// Specifies the site code from the site server that created the package program.
        /// </summary>
        public string SourceSite
        {
            get => ManagementObject["SourceSite"] as string;
            set => ManagementObject["SourceSite"] = value;
        }
        
        /// <summary>
        /// Specifies the total size of the package program content. The size of the program content is specified in bytes.
        /// </summary>
        public uint? SourceSize
        {
            get => ManagementObject["SourceSize"] as uint?;
            set => ManagementObject["SourceSize"] = value;
        }
        
        /// <summary>
        /// Specifies the version of the package program content.
        /// </summary>
        public uint? SourceVersion
        {
            get => ManagementObject["SourceVersion"] as uint?;
            set => ManagementObject["SourceVersion"] = value;
        }
        
        /// <summary>
        /// Specifies enum SMS_ObjectContentExtraInfo_Targeted values that show the number of systems to which the package program content is available. The format for this parameter is one of the following:
        /// - 0 - No systems are targeted
        /// - 1 - Some systems are targeted
        /// - 2 - All required systems are targeted
        /// </summary>
        public uint? Targeted
        {
            get => ManagementObject["Targeted"] as uint?;
            set => ManagementObject["Targeted"] = value;
        }
    
        public SMS_ObjectContentExtraInfo(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        ///     Retrieves a list of SMS_ObjectContentExtraInfo objects on a specific computer and site.
        /// </summary>
        /// <param name="siteCode">The code of the site to connect to</param>
        /// <param name="computerName">The computer name to connect to</param>
        /// <param name="filter">The WQL filter to filter objects on (without the WHERE)</param>
        /// <param name="connectTimeout">The timeout on the connection</param>
        /// <returns></returns>
        public static IList<SMS_ObjectContentExtraInfo> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retVal = new List<SMS_ObjectContentExtraInfo>();
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            var scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            scope.Connect();

            var queryString = "select * from SMS_ObjectContentExtraInfo";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject result in searcher.Get())
            {
                retVal.Add(new SMS_ObjectContentExtraInfo(result));
            }

            return retVal;
        }
    }
}
