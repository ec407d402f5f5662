using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.sms.site
{
    public class SMS_BoundaryGroup
    {
        /// <summary>
        /// The actual ManagementObject that this class is manipulating
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
    
        /// <summary>
        /// Specifies the name of the user account that was used to create the SMS_BoundaryGroup instance. 
        /// </summary>
        public string CreatedBy
        {
            get => ManagementObject["CreatedBy"] as string;
            set => ManagementObject["CreatedBy"] = value;
        }
        
        /// <summary>
        /// Specifies the date and time when the SMS_BoundaryGroup instance was created. This is set by the provider during the add call.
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
            set => ManagementObject["CreatedOn"] = value;
        }
        
        /// <summary>
        /// Specifies the default site to which new clients are assigned. The site code is left empty if the boundary group is not used by the fast-channel client mechanism.
        /// </summary>
        public string DefaultSiteCode
        {
            get => ManagementObject["DefaultSiteCode"] as string;
            set => ManagementObject["DefaultSiteCode"] = value;
        }
        
        /// <summary>
        /// Specifies the description for a boundary group.
        /// </summary>
        public string Description
        {
            get => ManagementObject["Description"] as string;
            set => ManagementObject["Description"] = value;
        }
        
        /// <summary>
        /// [Key] Specifies the unique identifier of a boundary group.
        /// </summary>
        public uint? GroupID
        {
            get => ManagementObject["GroupID"] as uint?;
            set => ManagementObject["GroupID"] = value;
        }
        
        /// <summary>
        /// Specifies the number of boundaries that belong to this group. 
        /// </summary>
        public uint? MemberCount
        {
            get => ManagementObject["MemberCount"] as uint?;
            set => ManagementObject["MemberCount"] = value;
        }
        
        /// <summary>
        /// Specifies the name of the user account that was used to modify the SMS_BoundaryGroup instance. 
        /// </summary>
        public string ModifiedBy
        {
            get => ManagementObject["ModifiedBy"] as string;
            set => ManagementObject["ModifiedBy"] = value;
        }
        
        /// <summary>
        /// Specifies the date and time when the SMS_BoundaryGroup instance was first modified. This is set by the provider during the modification call.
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
            set => ManagementObject["ModifiedOn"] = value;
        }
        
        /// <summary>
        /// Specifies the name of a boundary group.
        /// </summary>
        public string Name
        {
            get => ManagementObject["Name"] as string;
            set => ManagementObject["Name"] = value;
        }
        
        /// <summary>
        /// Specifies whether this boundary group is shared over multiple sites in the hierarchy. If the boundary group is shared, this property is set to TRUE; otherwise, this property is set to FALSE.
        /// </summary>
        public bool? Shared
        {
            get => ManagementObject["Shared"] as bool?;
            set => ManagementObject["Shared"] = value;
        }
        
        /// <summary>
        /// Specifies the number of site systems that are specified in this boundary group. 
        /// </summary>
        public uint? SiteSystemCount
        {
            get => ManagementObject["SiteSystemCount"] as uint?;
            set => ManagementObject["SiteSystemCount"] = value;
        }
    
        public SMS_BoundaryGroup(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        ///     Retrieves a list of SMS_BoundaryGroup objects on a specific computer and site.
        /// </summary>
        /// <param name="siteCode">The code of the site to connect to</param>
        /// <param name="computerName">The computer name to connect to</param>
        /// <param name="filter">The WQL filter to filter objects on (without the WHERE)</param>
        /// <param name="connectTimeout">The timeout on the connection</param>
        /// <returns></returns>
        public static IList<SMS_BoundaryGroup> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retVal = new List<SMS_BoundaryGroup>();
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            var scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            scope.Connect();

            var queryString = "select * from SMS_BoundaryGroup";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject result in searcher.Get())
            {
                retVal.Add(new SMS_BoundaryGroup(result));
            }

            return retVal;
        }
    
        public int? AddBoundary(uint?[] BoundaryID)
        {
            var parameters = ManagementObject.GetMethodParameters("AddBoundary");
            parameters["BoundaryID"] = BoundaryID;
            var results = ManagementObject.InvokeMethod("AddBoundary", parameters, null);
            return results["ReturnValue"] is uint u ? unchecked((int)u) : results["ReturnValue"] as int?;
        }

        /// <summary>
        ///     Removes a boundary reference from a SMS_BoundaryGroup instance — The user must be assigned all permissions for Boundary Groups.
        /// </summary>
        public int? RemoveBoundary(uint?[] BoundaryID)
        {
            var parameters = ManagementObject.GetMethodParameters("RemoveBoundary");
            parameters["BoundaryID"] = BoundaryID;
            var results = ManagementObject.InvokeMethod("RemoveBoundary", parameters, null);
            return results["ReturnValue"] is uint u ? unchecked((int)u) : results["ReturnValue"] as int?;
        }

        /// <summary>
        ///     Adds a server to the list of servers that are referenced by this SMS_BoundaryGroup instance — The user must be assigned all permissions for Boundary Groups.
        /// </summary>
        public int? AddSiteSystem(uint?[] Flags, string[] ServerNALPath)
        {
            var parameters = ManagementObject.GetMethodParameters("AddSiteSystem");
            parameters["Flags"] = Flags;
            parameters["ServerNALPath"] = ServerNALPath;
            var results = ManagementObject.InvokeMethod("AddSiteSystem", parameters, null);
            return results["ReturnValue"] is uint u ? unchecked((int)u) : results["ReturnValue"] as int?;
        }

        /// <summary>
        ///     Removes a site server from the list of servers that are referenced by this SMS_BoundaryGroupinstance — The user must be assigned all permissions for Boundary Groups.
        /// </summary>
        public int? RemoveSiteSystem(string[] ServerNALPath)
        {
            var parameters = ManagementObject.GetMethodParameters("RemoveSiteSystem");
            parameters["ServerNALPath"] = ServerNALPath;
            var results = ManagementObject.InvokeMethod("RemoveSiteSystem", parameters, null);
            return results["ReturnValue"] is uint u ? unchecked((int)u) : results["ReturnValue"] as int?;
        }

    }
}
