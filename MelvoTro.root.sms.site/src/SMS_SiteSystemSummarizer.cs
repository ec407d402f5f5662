using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.sms.site
{
    /// <summary>
    /// SMS_SiteSystemSummarizer WMI Class
    /// </summary>
    /// <remarks>
    /// Provides information about role status per site system.
    /// </remarks>
    public class SMS_SiteSystemSummarizer
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Represents the detected state of the role when it was re-evaluated last. This is independent of the admin-defined value that defines how much of the role can be trusted. Values for this property are defined in the AdminUiSiteRoleAvailabilityState enumeration.
        /// </summary>
        public uint? AvailabilityState {
            get { return ManagementObject["AvailabilityState"] as uint?; }
            set { ManagementObject["AvailabilityState"] = value; }
        }

        /// <summary>
        /// Amount of free space on the site system role storage used by site systems hosting ADSC, SMSP, DM, and SUP.
        /// </summary>
        public long? BytesFree {
            get { return ManagementObject["BytesFree"] as long?; }
            set { ManagementObject["BytesFree"] = value; }
        }

        /// <summary>
        /// Total amount of space on the site system role storage used by site systems hosting ADSC, SMSP, DM, or SUP.
        /// </summary>
        public long? BytesTotal {
            get { return ManagementObject["BytesTotal"] as long?; }
            set { ManagementObject["BytesTotal"] = value; }
        }

        /// <summary>
        /// DMTF date-time String representation of the date that the site system first transitioned into "Down" state.
        /// </summary>
        public DateTime? DownSince {
        get { 
            if (ManagementObject["DownSince"] != null) 
                return ManagementDateTimeConverter.ToDateTime(ManagementObject["DownSince"] as string); 
            else
                return null;
            }
            set { ManagementObject["DownSince"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        /// <summary>
        /// Type of the object in the MPC database that this class instance represents. The current supported values are in the SMELS_OBJECT_TYPE enumeration.
        /// </summary>
        public uint? ObjectType {
            get { return ManagementObject["ObjectType"] as uint?; }
            set { ManagementObject["ObjectType"] = value; }
        }

        /// <summary>
        /// Percentage-free space on site system role storage used by site systems hosting ADSC, SMSP, DM, and SUP.
        /// </summary>
        public int? PercentFree {
            get { return ManagementObject["PercentFree"] as int?; }
            set { ManagementObject["PercentFree"] = value; }
        }

        /// <summary>
        /// Admin-defined enumeration that considers how member elements of the GroupComponent collection contribute to reported state of the aggregate instance (the site system). Values for this property will be defined in the AdminUiSiteRoleAvailabilityState enumeration.
        /// </summary>
        public string Role {
            get { return ManagementObject["Role"] as string; }
            set { ManagementObject["Role"] = value; }
        }

        /// <summary>
        /// Points to the site code of the site that contains one or more of the site systems.
        /// </summary>
        public string SiteCode {
            get { return ManagementObject["SiteCode"] as string; }
            set { ManagementObject["SiteCode"] = value; }
        }

        /// <summary>
        /// Points to the site object associated with the site code.
        /// </summary>
        public string SiteObject {
            get { return ManagementObject["SiteObject"] as string; }
            set { ManagementObject["SiteObject"] = value; }
        }

        /// <summary>
        /// Points to a resource ID of a valid site resource in the MPC site database.
        /// </summary>
        public string SiteSystem {
            get { return ManagementObject["SiteSystem"] as string; }
            set { ManagementObject["SiteSystem"] = value; }
        }

        /// <summary>
        /// Specifies the state being reported to the operator that considers property values contributed by the CollectionComponents and defined by the value of the Role property.
        /// </summary>
        public uint? Status {
            get { return ManagementObject["Status"] as uint?; }
            set { ManagementObject["Status"] = value; }
        }

        /// <summary>
        /// Creates a <see cref = "SMS_SiteSystemSummarizer"/> instance with the underlying <see cref = "ManagementObject"/>
        /// </summary>
        /// <param name = "obj">
        /// <see cref = "ManagementObject"/>
        /// instance to wrap.
        /// </param>
        public SMS_SiteSystemSummarizer(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a collection of <see cref = "SMS_SiteSystemSummarizer"/> wrapping the retrieved <see cref = "ManagementObjectCollection"/>.
        /// </summary>
        /// <param name="siteCode">SiteCode of the site server.</param>
        /// <param name="computerName">IP/NETBIOS/FQDN of the site server.</param>
        /// <param name="filter">Filter the output, do not include WHERE</param>
        /// <param name="connectTimeout">Query timeout in minutes.</param>
        /// <returns>
        /// <see cref = "System.Collections.Generic.IList{SMS_SiteSystemSummarizer}"/>
        /// </returns>

        public static IList<SMS_SiteSystemSummarizer> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
        
            var instances = new List<SMS_SiteSystemSummarizer>();
            if (string.IsNullOrEmpty(siteCode)) {
				siteCode = SiteServerHelper.GetSiteCode(computerName);
			}
			var scope = new ManagementScope("\\\\" + computerName + "\\root\\sms\\site_" + siteCode);
			scope.Connect();
			var queryString = "select * from SMS_SiteSystemSummarizer";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query)) {
			searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
            using (var results = searcher.Get()) {
            foreach (ManagementObject obj in results) {
                instances.Add(new SMS_SiteSystemSummarizer(obj));
            }
            }
            }
            return instances;
        }
    }
}
