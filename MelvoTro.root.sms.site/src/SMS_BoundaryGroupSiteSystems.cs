namespace MelvoTro.root.sms.site {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;

    /// <summary>
    /// This relationship class associates individual site systems with boundary groups. This enables a site system to serve content to clients in the boundary groups or provides the clients with a path to the distribution point location. For example, clients that are members of a boundary group that is assigned to a distribution point can access the distribution point for content needed to run applications or install software updates. For more information, see Assigning Site Systems to Boundary Groups in the Configuration Manager documentation.
    /// When the GroupID is not NULL, this class was called SMS_BaseServerBoundaryGroup in previous releases.
    /// </summary>
    public class SMS_BoundaryGroupSiteSystems {
        /// <summary>
        /// Embedded WMI System.Management.ManagementObject
        /// </summary>
        public System.Management.ManagementObject ManagementObject {
            get;
            set;
        }

        /// <summary>
        /// This property can have a value of 1, 2, 4, or 8.
        /// 0x00000001 PXE-enabled distribution point.
        /// 0x00000002 Content fallback exclusion for the site system. If this flag is set and the site system list is not set to site assigned, clients cannot fall back to this site system to request content when it is not found on another site system in the boundary groups.
        /// 0x00000004 Site system specifically assigned to this boundary group.
        /// 0x00000008 Site system availability for roaming clients. If this flag is set, the site system is designated to be available to roaming clients.
        ///
        ///   Type: UInt32
        /// </summary>
        public System.UInt32? Flags {
            get { return ManagementObject["Flags"] as System.UInt32?; }
            set { ManagementObject["Flags"] = value; }
        }

        /// <summary>
        /// GroupID for the boundary group this site system serves.
        ///
        ///   Type: UInt32
        /// </summary>
        public System.UInt32? GroupID {
            get { return ManagementObject["GroupID"] as System.UInt32?; }
            set { ManagementObject["GroupID"] = value; }
        }

        /// <summary>
        /// Network Administered Location (NAL) path of the site system serving the boundary group.
        ///
        ///   Type: System.String
        /// </summary>
        public string ServerNALPath {
            get { return ManagementObject["ServerNALPath"] as string; }
            set { ManagementObject["ServerNALPath"] = value; }
        }

        /// <summary>
        /// Site code of the site to which this object belongs.
        ///
        ///   Type: System.String
        /// </summary>
        public string SiteCode {
            get { return ManagementObject["SiteCode"] as string; }
            set { ManagementObject["SiteCode"] = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SMS_BoundaryGroupSiteSystems" /> class.
        /// </summary>
        /// <param name="obj">The <see cref="System.Management.ManagementObject" />.</param>
        public SMS_BoundaryGroupSiteSystems(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a collection of <see cref="SMS_BoundaryGroupSiteSystems"/> class instances.
        /// </summary>
        /// <param name="siteCode">Specify the ConfigMgr site code (3 characters can be blank when connecting to CAS).</param>
        /// <param name="computerName">Specify the FQDN of the SMS Provider.</param>
        /// <param name="filter">SQL filter criteria.</param>
        /// <param name="connectTimeout">Timeout for the WMI query in minutes (default is 20 minutes).</param>
        /// <returns>Collection of SMS_BoundaryGroupSiteSystems</returns>
        public static IList<SMS_BoundaryGroupSiteSystems> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20) {
            var collection = new List<SMS_BoundaryGroupSiteSystems>();

            /* If site code is not set, get it */
            if (string.IsNullOrEmpty(siteCode)) {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            /* Connect to WMI */
            var scope = new ManagementScope($@"\\{computerName}\root\sms\site_{siteCode}");
            scope.Connect();

            /* Get instances of same property only only from ConfigMgr WMI server. */
            var query = "select * from SMS_BoundaryGroupSiteSystems";

            /* Apply filter criteria */
            if (!string.IsNullOrEmpty(filter)) {
                query += $" where {filter}";
            }

            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            /* Loop through all instances and add them to collection. */
            foreach (ManagementObject managementObject in searcher.Get()) {
                collection.Add(new SMS_BoundaryGroupSiteSystems(managementObject));
            }

            return collection;
        }
    }
}
