using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.sms.site
{
    public class SMS_DPStatusInfo
    {
        /// <summary>
        /// The actual ManagementObject that this class is manipulating
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
    
        /// <summary>
        /// Indicates whether replication to the distribution point is completed with or without errors depending on the value. This is replicated from the site server.
        /// </summary>
        public bool? IsDPMonEnabled
        {
            get => ManagementObject["IsDPMonEnabled"] as bool?;
            set => ManagementObject["IsDPMonEnabled"] = value;
        }
        
        /// <summary>
        /// Specifies the multicast capability status of file distributions that have completed without any errors. This status value is replicated up from the client as one of the possible resultIds available in SMS_StatusMessage. For desktop client computers, distributions are capable of having multicast capabilities defined.
        /// </summary>
        public bool? IsMulticast
        {
            get => ManagementObject["IsMulticast"] as bool?;
            set => ManagementObject["IsMulticast"] = value;
        }
        
        /// <summary>
        /// Specifies the PXE capability status of file distributions that have completed without any errors. This status value is replicated up from the client as one of the possible resultIds available in SMS_StatusMessage. For desktop client computers, distributions are capable of having PXE capabilities defined.
        /// </summary>
        public bool? IsPXE
        {
            get => ManagementObject["IsPXE"] as bool?;
            set => ManagementObject["IsPXE"] = value;
        }
        
        /// <summary>
        /// Specifies the date and time the state message was created if the message is reported from the client.
        /// </summary>
        public DateTime? LastStatusTime
        {
            get
            {
                if (ManagementObject["LastStatusTime"] == null)
                    return null;
                return ManagementDateTimeConverter
                    .ToDateTime((string) ManagementObject["LastStatusTime"]);
            }
            set => ManagementObject["LastStatusTime"] = value == null
                ? null
                : ManagementDateTimeConverter.ToDmtfDateTime(value.Value);
        }
        
        /// <summary>
        /// Specifies the identity of a specific message within the set of possible messages sent by the distribution point client.
        /// </summary>
        public uint? MessageCount
        {
            get => ManagementObject["MessageCount"] as uint?;
            set => ManagementObject["MessageCount"] = value;
        }
        
        /// <summary>
        /// Specifies the severity of this inventory status message.
        /// </summary>
        public uint? MessageState
        {
            get => ManagementObject["MessageState"] as uint?;
            set => ManagementObject["MessageState"] = value;
        }
        
        /// <summary>
        /// Specifies the network access account path in this format: 
        /// \\server name\share name\file name
        /// </summary>
        public string NALPath
        {
            get => ManagementObject["NALPath"] as string;
            set => ManagementObject["NALPath"] = value;
        }
        
        /// <summary>
        /// Specifies the name of the distribution point that has replicated up the status.
        /// </summary>
        public string Name
        {
            get => ManagementObject["Name"] as string;
            set => ManagementObject["Name"] = value;
        }
        
        /// <summary>
        /// Specifies a count of all child status messages that were encountered while reporting actions for this distribution.
        /// </summary>
        public uint? NumberErrors
        {
            get => ManagementObject["NumberErrors"] as uint?;
            set => ManagementObject["NumberErrors"] = value;
        }
        
        /// <summary>
        /// Specifies a count of all child status messages that were in progress while reporting actions for this distribution.
        /// </summary>
        public uint? NumberInProgress
        {
            get => ManagementObject["NumberInProgress"] as uint?;
            set => ManagementObject["NumberInProgress"] = value;
        }
        
        /// <summary>
        /// Specifies a count of all child status messages that were ended by successfully completing all required actions while reporting actions for this distribution. This count does not include a child enumeration for each individual server class that may report this state for the content inclusion in the distribution.
        /// </summary>
        public uint? NumberInstalled
        {
            get => ManagementObject["NumberInstalled"] as uint?;
            set => ManagementObject["NumberInstalled"] = value;
        }
        
        /// <summary>
        /// Specifies a count of all child status messages that were unknown while reporting actions for this distribution.
        /// </summary>
        public uint? NumberUnknown
        {
            get => ManagementObject["NumberUnknown"] as uint?;
            set => ManagementObject["NumberUnknown"] = value;
        }
    
        public SMS_DPStatusInfo(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        ///     Retrieves a list of SMS_DPStatusInfo objects on a specific computer and site.
        /// </summary>
        /// <param name="siteCode">The code of the site to connect to</param>
        /// <param name="computerName">The computer name to connect to</param>
        /// <param name="filter">The WQL filter to filter objects on (without the WHERE)</param>
        /// <param name="connectTimeout">The timeout on the connection</param>
        /// <returns></returns>
        public static IList<SMS_DPStatusInfo> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retVal = new List<SMS_DPStatusInfo>();
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            var scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            scope.Connect();

            var queryString = "select * from SMS_DPStatusInfo";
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
                        retVal.Add(new SMS_DPStatusInfo(result));
                    }
                }
            }

            return retVal;
        }
    }
}
