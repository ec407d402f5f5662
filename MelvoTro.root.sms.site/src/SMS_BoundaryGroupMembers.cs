namespace MelvoTro.root.sms.site {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;

    /// <summary>
    /// Relationships between boundaries and boundary groups.
    /// For configuration servers, this class is populated on the primary site.
    /// For primary sites, this is a descendant class of the SMS_BoundaryGroupMembers class. The boundaries in this class are also found in the SMS_BoundaryGroupMembers class.
    /// This class was called SMS_BoundaryGroupDefinition in previous releases.
    /// </summary>
    public class SMS_BoundaryGroupMembers {
        /// <summary>
        /// Embedded WMI System.Management.ManagementObject
        /// </summary>
        public System.Management.ManagementObject ManagementObject {
            get;
            set;
        }

        /// <summary>
        /// ID of the boundary.   Type: UInt32
        /// ID of the boundary.
        /// </summary>
        public System.UInt32? BoundaryID {
            get { return ManagementObject["BoundaryID"] as System.UInt32?; }
            set { ManagementObject["BoundaryID"] = value; }
        }

        /// <summary>
        /// GroupID for the boundary group that contains this boundary.   Type: UInt32
        /// GroupID for the boundary group that contains this boundary.
        /// </summary>
        public System.UInt32? GroupID {
            get { return ManagementObject["GroupID"] as System.UInt32?; }
            set { ManagementObject["GroupID"] = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SMS_BoundaryGroupMembers" /> class.
        /// </summary>
        /// <param name="obj">The <see cref="System.Management.ManagementObject" />.</param>
        public SMS_BoundaryGroupMembers(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a collection of <see cref="SMS_BoundaryGroupMembers"/> class instances.
        /// </summary>
        /// <param name="siteCode">Specify the ConfigMgr site code (3 characters can be blank when connecting to CAS).</param>
        /// <param name="computerName">Specify the FQDN of the SMS Provider.</param>
        /// <param name="filter">SQL filter criteria.</param>
        /// <param name="connectTimeout">Timeout for the WMI query in minutes (default is 20 minutes).</param>
        /// <returns>Collection of SMS_BoundaryGroupMembers</returns>
        public static IList<SMS_BoundaryGroupMembers> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20) {
            var collection = new List<SMS_BoundaryGroupMembers>();

            /* If site code is not set, get it */
            if (string.IsNullOrEmpty(siteCode)) {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            /* Connect to WMI */
            var scope = new ManagementScope($@"\\{computerName}\root\sms\site_{siteCode}");
            scope.Connect();

            /* Get instances of same property only only from ConfigMgr WMI server. */
            var query = "select * from SMS_BoundaryGroupMembers";

            /* Apply filter criteria */
            if (!string.IsNullOrEmpty(filter)) {
                query += $" where {filter}";
            }

            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            /* Loop through all instances and add them to collection. */
            foreach (ManagementObject managementObject in searcher.Get()) {
                collection.Add(new SMS_BoundaryGroupMembers(managementObject));
            }

            return collection;
        }
    }
}
