using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.sms.site
{
    public class SMS_Boundary
    {
        /// <summary>
        /// The actual ManagementObject that this class is manipulating
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
    
        /// <summary>
        /// [Key] Describes how boundaries are associated with the boundary group. 
        /// </summary>
        public uint? BoundaryFlags
        {
            get => ManagementObject["BoundaryFlags"] as uint?;
            set => ManagementObject["BoundaryFlags"] = value;
        }
        
        /// <summary>
        /// Specifies the unique identifier for this boundary.
        /// </summary>
        public uint? BoundaryID
        {
            get => ManagementObject["BoundaryID"] as uint?;
            set => ManagementObject["BoundaryID"] = value;
        }
        
        /// <summary>
        /// [Key] Describes the type of boundary. 
        /// </summary>
        public uint? BoundaryType
        {
            get => ManagementObject["BoundaryType"] as uint?;
            set => ManagementObject["BoundaryType"] = value;
        }
        
        /// <summary>
        /// Specifies the name of the user who created the boundary. 
        /// </summary>
        public string CreatedBy
        {
            get => ManagementObject["CreatedBy"] as string;
            set => ManagementObject["CreatedBy"] = value;
        }
        
        /// <summary>
        /// Specifies the date and time when the boundary was created.
        /// </summary>
        public DateTime? CreatedOn
        {
            get
            {
                if (ManagementObject["CreatedOn"] == null)
                    return null;
                return ManagementDateTimeConverter
                    .ToDateTime((string) ManagementObject["CreatedOn"]);
            }
            set => ManagementObject["CreatedOn"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
        }
        
        /// <summary>
        /// Specifies the default site code that is associated with the boundary.
        /// </summary>
        public string[] DefaultSiteCode
        {
            get => ManagementObject["DefaultSiteCode"] as string[];
            set => ManagementObject["DefaultSiteCode"] = value;
        }
        
        /// <summary>
        /// Specifies the friendly display name that is associated with the boundary. 
        /// </summary>
        public string DisplayName
        {
            get => ManagementObject["DisplayName"] as string;
            set => ManagementObject["DisplayName"] = value;
        }
        
        /// <summary>
        /// Specifies the number of boundary groups that reference this boundary. 
        /// </summary>
        public uint? GroupCount
        {
            get => ManagementObject["GroupCount"] as uint?;
            set => ManagementObject["GroupCount"] = value;
        }
        
        /// <summary>
        /// Specifies the name of the user who last modified the boundary. 
        /// </summary>
        public string ModifiedBy
        {
            get => ManagementObject["ModifiedBy"] as string;
            set => ManagementObject["ModifiedBy"] = value;
        }
        
        /// <summary>
        /// Specifies the date and time that the boundary was last modified.
        /// </summary>
        public DateTime? ModifiedOn
        {
            get
            {
                if (ManagementObject["ModifiedOn"] == null)
                    return null;
                return ManagementDateTimeConverter
                    .ToDateTime((string) ManagementObject["ModifiedOn"]);
            }
            set => ManagementObject["ModifiedOn"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
        }
        
        /// <summary>
        /// Specifies a list of site servers that service this boundary.
        /// </summary>
        public string[] SiteSystems
        {
            get => ManagementObject["SiteSystems"] as string[];
            set => ManagementObject["SiteSystems"] = value;
        }
        
        /// <summary>
        /// Specifies the value of the boundary.
        /// </summary>
        public string Value
        {
            get => ManagementObject["Value"] as string;
            set => ManagementObject["Value"] = value;
        }
    
        public SMS_Boundary(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        ///     Retrieves a list of SMS_Boundary objects on a specific computer and site.
        /// </summary>
        /// <param name="siteCode">The code of the site to connect to</param>
        /// <param name="computerName">The computer name to connect to</param>
        /// <param name="filter">The WQL filter to filter objects on (without the WHERE)</param>
        /// <param name="connectTimeout">The timeout on the connection</param>
        /// <returns></returns>
        public static IList<SMS_Boundary> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retVal = new List<SMS_Boundary>();
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            var scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            scope.Connect();

            var queryString = "select * from SMS_Boundary";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (ManagementObject result in results)
                    {
                        retVal.Add(new SMS_Boundary(result));
                    }
                }
            }

            return retVal;
        }
    }
}
