namespace MelvoTro.root.sms.site {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;

    /// <summary>
    /// Defines discovery settings for a forest of domains. Discovery is the method ConfigMgr uses to find network resources, including computers, users, and groups.This class records discovery settings such as whether discovery is enabled, discovery status, and the time and user last modified.
    ///
    /// This class was called SMS_LDAPForest in previous releases.
    /// </summary>
    public class SMS_ADForest {
        /// <summary>
        /// Embedded WMI System.Management.ManagementObject
        /// </summary>
        public System.Management.ManagementObject ManagementObject {
            get;
            set;
        }

        /// <summary>
        /// Account used to authenticate against the forest when querying for information.
        ///   Type: System.String
        /// </summary>
        public string Account {
            get { return ManagementObject["Account"] as string; }
            set { ManagementObject["Account"] = value; }
        }

        /// <summary>
        /// The user added the object.
        ///   Type: System.String
        /// </summary>
        public string CreatedBy {
            get { return ManagementObject["CreatedBy"] as string; }
            set { ManagementObject["CreatedBy"] = value; }
        }

        /// <summary>
        /// Time the instance was added.
        /// </summary>
        public System.DateTime? CreatedOn {
            get {
                if (ManagementObject["CreatedOn"] != null) {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["CreatedOn"] as string);
                }
                else {
                    return null;
                }
            }
            set { ManagementObject["CreatedOn"] = value; }
        }

        /// <summary>
        /// Forest description provided by the Configuration Manager console.
        ///   Type: System.String
        /// </summary>
        public string Description {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>
        /// Number of discovered Active Directory sites.
        ///   Type: UInt32
        /// </summary>
        public System.UInt32? DiscoveredADSites {
            get { return ManagementObject["DiscoveredADSites"] as System.UInt32?; }
            set { ManagementObject["DiscoveredADSites"] = value; }
        }

        /// <summary>
        /// Number of discovered domains in this forest.
        ///   Type: UInt32
        /// </summary>
        public System.UInt32? DiscoveredDomains {
            get { return ManagementObject["DiscoveredDomains"] as System.UInt32?; }
            set { ManagementObject["DiscoveredDomains"] = value; }
        }

        /// <summary>
        /// Number of discovered IP subnets.
        ///   Type: UInt32
        /// </summary>
        public System.UInt32? DiscoveredIPSubnets {
            get { return ManagementObject["DiscoveredIPSubnets"] as System.UInt32?; }
            set { ManagementObject["DiscoveredIPSubnets"] = value; }
        }

        /// <summary>
        /// Number of discovered trusted domains in this forest.
        ///   Type: UInt32
        /// </summary>
        public System.UInt32? DiscoveredTrusts {
            get { return ManagementObject["DiscoveredTrusts"] as System.UInt32?; }
            set { ManagementObject["DiscoveredTrusts"] = value; }
        }

        /// <summary>
        /// The values of this property are shown in the following list:
        ///    0 Unknown status
        ///    1 Request Received
        ///    2 Processing
        ///    3 Completed
        ///     Type: UInt32
        /// </summary>
        public System.UInt32? DiscoveryStatus {
            get { return ManagementObject["DiscoveryStatus"] as System.UInt32?; }
            set { ManagementObject["DiscoveryStatus"] = value; }
        }

        /// <summary>
        /// Indicates whether this forest is enabled for active discovery.
        ///   Type: Boolean
        /// </summary>
        public System.Boolean? EnableDiscovery {
            get { return ManagementObject["EnableDiscovery"] as System.Boolean?; }
            set { ManagementObject["EnableDiscovery"] = value; }
        }

        /// <summary>
        /// Name of a forest, specified by the administrator. Configuration Manager requires that the forest name be in fully qualified domain name (FQDN) format.
        ///   Type: System.String
        /// </summary>
        public string ForestFQDN {
            get { return ManagementObject["ForestFQDN"] as string; }
            set { ManagementObject["ForestFQDN"] = value; }
        }

        /// <summary>
        /// ID of a forest. Use this value to identify the forest in this table.
        ///   Type: UInt32
        /// </summary>
        public System.UInt32? ForestID {
            get { return ManagementObject["ForestID"] as System.UInt32?; }
            set { ManagementObject["ForestID"] = value; }
        }

        /// <summary>
        /// User who modified the object most recently.
        ///   Type: System.String
        /// </summary>
        public string ModifiedBy {
            get { return ManagementObject["ModifiedBy"] as string; }
            set { ManagementObject["ModifiedBy"] = value; }
        }

        /// <summary>
        /// Time the instance was last modified.
        /// </summary>
        public System.DateTime? ModifiedOn {
            get {
                if (ManagementObject["ModifiedOn"] != null) {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["ModifiedOn"] as string);
                }
                else {
                    return null;
                }
            }
            set { ManagementObject["ModifiedOn"] = value; }
        }

        /// <summary>
        /// File location of the discovery source file.
        ///   Type: System.String
        /// </summary>
        public string PublishingPath {
            get { return ManagementObject["PublishingPath"] as string; }
            set { ManagementObject["PublishingPath"] = value; }
        }

        /// <summary>
        /// The values of this property are shown in the following list:
        ///    0 Unknown status
        ///    1 The source file is bad, missing, or being compiled by MOF.
        ///    2 Published
        ///    3 Status reporting is not installed.
        ///     Type: UInt32
        /// </summary>
        public System.UInt32? PublishingStatus {
            get { return ManagementObject["PublishingStatus"] as System.UInt32?; }
            set { ManagementObject["PublishingStatus"] = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SMS_ADForest" /> class.
        /// </summary>
        /// <param name="obj">The <see cref="System.Management.ManagementObject" />.</param>
        public SMS_ADForest(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a collection of <see cref="SMS_ADForest"/> class instances.
        /// </summary>
        /// <param name="siteCode">Specify the ConfigMgr site code (3 characters can be blank when connecting to CAS).</param>
        /// <param name="computerName">Specify the FQDN of the SMS Provider.</param>
        /// <param name="filter">SQL filter criteria.</param>
        /// <param name="connectTimeout">Timeout for the WMI query in minutes (default is 20 minutes).</param>
        /// <returns>Collection of SMS_ADForest</returns>
        public static IList<SMS_ADForest> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20) {
            var collection = new List<SMS_ADForest>();

            /* If site code is not set, get it */
            if (string.IsNullOrEmpty(siteCode)) {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            /* Connect to WMI */
            var scope = new ManagementScope($@"\\{computerName}\root\sms\site_{siteCode}");
            scope.Connect();

            /* Get instances of same property only only from ConfigMgr WMI server. */
            var query = "select * from SMS_ADForest";

            /* Apply filter criteria */
            if (!string.IsNullOrEmpty(filter)) {
                query += $" where {filter}";
            }

            var objectQuery = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(scope, objectQuery)) {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                /* Loop through all instances and add them to collection. */
                using (var results = searcher.Get()) {
                    foreach (ManagementObject managementObject in results) {
                        collection.Add(new SMS_ADForest(managementObject));
                    }
                }
            }

            return collection;
        }

        /// <summary>Call the DeleteDiscoveryData WMI method</summary>
        /// <param name="siteCode">Specify the ConfigMgr site code (3 characters can be blank when connecting to CAS).</param>
        /// <param name="computerName">Specify the FQDN of the SMS Provider.</param>
        /// <param name="ForceDelete">Type: UInt32</param>
        /// <returns>Type: Int32</returns>
        public static System.Int32? DeleteDiscoveryData(System.UInt32? ForceDelete, string siteCode = "", string computerName = ".") {
            /* If site code is not set, get it */
            if (string.IsNullOrEmpty(siteCode)) {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            ManagementClass managementClass = new ManagementClass($@"\\{computerName}\root\sms\site_{siteCode}:SMS_ADForest");
            ManagementBaseObject inParams = managementClass.GetMethodParameters("DeleteDiscoveryData");
            inParams["ForceDelete"] = ForceDelete;
            ManagementBaseObject outParams = managementClass.InvokeMethod("DeleteDiscoveryData", inParams, null);
            return outParams["ReturnValue"] as Int32?;
        }
    }
}
