using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.sms.site
{
    public class SMS_TopThreatSummary
    {
        /// <summary>
        /// The actual ManagementObject that this class is manipulating
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
    
        /// <summary>
        /// Collection ID for remediate action collection of device or user
        /// </summary>
        public string CollectionID
        {
            get => ManagementObject["CollectionID"] as string;
            set => ManagementObject["CollectionID"] = value;
        }
        
        /// <summary>
        /// Collection member count for remediate action collection
        /// </summary>
        public uint? CollectionMembers
        {
            get => ManagementObject["CollectionMembers"] as uint?;
            set => ManagementObject["CollectionMembers"] = value;
        }
        
        /// <summary>
        /// Collection name for remediate action collection
        /// </summary>
        public string CollectionName
        {
            get => ManagementObject["CollectionName"] as string;
            set => ManagementObject["CollectionName"] = value;
        }
        
        /// <summary>
        /// Devices with Threat that could not be remediated and requires user intervention
        /// </summary>
        public uint? FailedCount
        {
            get => ManagementObject["FailedCount"] as uint?;
            set => ManagementObject["FailedCount"] = value;
        }
        
        /// <summary>
        /// The first time the top threat was detected
        /// </summary>
        public DateTime? FirstDetectionTime
        {
            get
            {
                if (ManagementObject["FirstDetectionTime"] == null)
                    return null;
                return ManagementDateTimeConverter
                    .ToDateTime((string) ManagementObject["FirstDetectionTime"]);
            }
            set => ManagementObject["FirstDetectionTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
        }
        
        /// <summary>
        /// Devices that currently have top Threat
        /// </summary>
        public uint? InfectedCount
        {
            get => ManagementObject["InfectedCount"] as uint?;
            set => ManagementObject["InfectedCount"] = value;
        }
        
        /// <summary>
        /// Boolean to indicate if top Threat is to be allowed
        /// </summary>
        public bool? IsAllowed
        {
            get => ManagementObject["IsAllowed"] as bool?;
            set => ManagementObject["IsAllowed"] = value;
        }
        
        /// <summary>
        /// Boolean to indicate if top Threat is to be excluded
        /// </summary>
        public bool? IsExcluded
        {
            get => ManagementObject["IsExcluded"] as bool?;
            set => ManagementObject["IsExcluded"] = value;
        }
        
        /// <summary>
        /// Boolean to indicate if top Threat is to be restored
        /// </summary>
        public bool? IsRestored
        {
            get => ManagementObject["IsRestored"] as bool?;
            set => ManagementObject["IsRestored"] = value;
        }
        
        /// <summary>
        /// The last time the top threat was detected
        /// </summary>
        public DateTime? LastDetectionTime
        {
            get
            {
                if (ManagementObject["LastDetectionTime"] == null)
                    return null;
                return ManagementDateTimeConverter
                    .ToDateTime((string) ManagementObject["LastDetectionTime"]);
            }
            set => ManagementObject["LastDetectionTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
        }
        
        /// <summary>
        /// The last time the top threat summary was refreshed
        /// </summary>
        public DateTime? LastUpdateTime
        {
            get
            {
                if (ManagementObject["LastUpdateTime"] == null)
                    return null;
                return ManagementDateTimeConverter
                    .ToDateTime((string) ManagementObject["LastUpdateTime"]);
            }
            set => ManagementObject["LastUpdateTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
        }
        
        /// <summary>
        /// Count of devices that have top Threat pending remediation
        /// </summary>
        public uint? PendingCount
        {
            get => ManagementObject["PendingCount"] as uint?;
            set => ManagementObject["PendingCount"] = value;
        }
        
        /// <summary>
        /// Count of devices that have had top Threat remediated
        /// </summary>
        public uint? RemediatedCount
        {
            get => ManagementObject["RemediatedCount"] as uint?;
            set => ManagementObject["RemediatedCount"] = value;
        }
        
        /// <summary>
        /// Severity for the top Threat
        /// </summary>
        public uint? Severity
        {
            get => ManagementObject["Severity"] as uint?;
            set => ManagementObject["Severity"] = value;
        }
        
        /// <summary>
        /// Category for the top Threat
        /// </summary>
        public uint? ThreatCategoryID
        {
            get => ManagementObject["ThreatCategoryID"] as uint?;
            set => ManagementObject["ThreatCategoryID"] = value;
        }
        
        /// <summary>
        /// Unique identifier for the top Threat
        /// </summary>
        public ulong? ThreatID
        {
            get => ManagementObject["ThreatID"] as ulong?;
            set => ManagementObject["ThreatID"] = value;
        }
        
        /// <summary>
        /// Name for top Threat
        /// </summary>
        public string ThreatName
        {
            get => ManagementObject["ThreatName"] as string;
            set => ManagementObject["ThreatName"] = value;
        }
    
        public SMS_TopThreatSummary(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        ///     Retrieves a list of SMS_TopThreatSummary objects on a specific computer and site.
        /// </summary>
        /// <param name="siteCode">The code of the site to connect to</param>
        /// <param name="computerName">The computer name to connect to</param>
        /// <param name="filter">The WQL filter to filter objects on (without the WHERE)</param>
        /// <param name="connectTimeout">The timeout on the connection</param>
        /// <returns></returns>
        public static IList<SMS_TopThreatSummary> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retVal = new List<SMS_TopThreatSummary>();
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            var scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            scope.Connect();

            var queryString = "select * from SMS_TopThreatSummary";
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
                        retVal.Add(new SMS_TopThreatSummary(result));
                    }
                }
            }

            return retVal;
        }
    }
}
