/*
 * Wraps WMI instances that associate an initiator port with an iSCSI target in the
 * Root\Microsoft\Windows\Storage namespace. GetInstances builds the list. The two string
 * properties pass reads and writes through to the held ManagementObject without caching.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_InitiatorPortToiSCSITarget
    {
        /// <summary>
        /// Must be set before any property is used, since each property indexes it directly.
        /// </summary>
        public ManagementObject ManagementObject
        {
            get; set;
        }

        public string InitiatorPort
        {
            get { return ManagementObject["InitiatorPort"] as string; }
            set { ManagementObject["InitiatorPort"] = value; }
        }

        public string iSCSITarget
        {
            get { return ManagementObject["iSCSITarget"] as string; }
            set { ManagementObject["iSCSITarget"] = value; }
        }


        public MSFT_InitiatorPortToiSCSITarget(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSFT_InitiatorPortToiSCSITarget> GetInstances(string computerName = ".",
                                                            string filter = "",
                                                            int connectTimeout = 20)
        {
            List<MSFT_InitiatorPortToiSCSITarget> instances = new List<MSFT_InitiatorPortToiSCSITarget>();
            
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();
            
            var queryString = "select * from MSFT_InitiatorPortToiSCSITarget";
            if(!string.IsNullOrEmpty(filter))
            {
                // A non-empty filter is added verbatim as the WQL where clause.
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(0, connectTimeout, 0) counts minutes, so passing 5 allows a 5-minute
            // search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var results = searcher.Get();
            foreach (var result in results)
            {
                instances.Add(new MSFT_InitiatorPortToiSCSITarget((ManagementObject)result));
            }
            // With no matches the list comes back empty rather than null.
            return instances;
        }

    }
}
