/*
 * Wraps WMI instances that link an initiator ID to a virtual disk in the
 * Root\Microsoft\Windows\Storage namespace. GetInstances connects, runs the query and wraps each
 * result. Both properties pass reads and writes through to the held ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_InitiatorIdToVirtualDisk
    {
        public ManagementObject ManagementObject
        {
            get; set;
        }

        public string InitiatorId
        {
            // Reads as null when the value is unset or not a string.
            get { return ManagementObject["InitiatorId"] as string; }
            set { ManagementObject["InitiatorId"] = value; }
        }

        public string VirtualDisk
        {
            get { return ManagementObject["VirtualDisk"] as string; }
            set { ManagementObject["VirtualDisk"] = value; }
        }


        public MSFT_InitiatorIdToVirtualDisk(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSFT_InitiatorIdToVirtualDisk> GetInstances(string computerName = ".",
                                                            string filter = "",
                                                            int connectTimeout = 20)
        {
            List<MSFT_InitiatorIdToVirtualDisk> instances = new List<MSFT_InitiatorIdToVirtualDisk>();
            
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            // Connect throws here if the namespace on computerName cannot be reached, before any
            // query is built.
            scope.Connect();
            
            var queryString = "select * from MSFT_InitiatorIdToVirtualDisk";
            if(!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout lands in the minutes slot, so 20 gives the search a 20-minute limit.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var results = searcher.Get();
            foreach (var result in results)
            {
                // Each result is cast to ManagementObject, and the list keeps the order the
                // searcher returned them in.
                instances.Add(new MSFT_InitiatorIdToVirtualDisk((ManagementObject)result));
            }
            return instances;
        }

    }
}
