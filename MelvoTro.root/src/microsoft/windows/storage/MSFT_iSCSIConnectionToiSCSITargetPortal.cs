/*
 * Wraps WMI instances that associate an iSCSI connection with an iSCSI target portal in
 * Root\Microsoft\Windows\Storage. GetInstances connects, queries and wraps each result. Both
 * properties pass reads and writes through to the held ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_iSCSIConnectionToiSCSITargetPortal
    {
        public ManagementObject ManagementObject
        {
            get; set;
        }

        public string iSCSIConnection
        {
            // The as cast yields null instead of throwing for a non-string value.
            get { return ManagementObject["iSCSIConnection"] as string; }
            set { ManagementObject["iSCSIConnection"] = value; }
        }

        public string iSCSITargetPortal
        {
            get { return ManagementObject["iSCSITargetPortal"] as string; }
            set { ManagementObject["iSCSITargetPortal"] = value; }
        }


        public MSFT_iSCSIConnectionToiSCSITargetPortal(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSFT_iSCSIConnectionToiSCSITargetPortal> GetInstances(string computerName = ".",
                                                            string filter = "",
                                                            int connectTimeout = 20)
        {
            List<MSFT_iSCSIConnectionToiSCSITargetPortal> instances = new List<MSFT_iSCSIConnectionToiSCSITargetPortal>();
            
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            // Connect fails with an exception before any query runs if the namespace cannot be
            // reached.
            scope.Connect();
            
            var queryString = "select * from MSFT_iSCSIConnectionToiSCSITargetPortal";
            if(!string.IsNullOrEmpty(filter))
            {
                // Appended unchanged, so the filter must be a valid WQL condition.
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout sits in the minutes slot, so the default 20 is 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var results = searcher.Get();
            foreach (var result in results)
            {
                instances.Add(new MSFT_iSCSIConnectionToiSCSITargetPortal((ManagementObject)result));
            }
            // Empty, not null, when nothing matches.
            return instances;
        }

    }
}
