/*
 * Wraps WMI instances that link a file server to a volume in the Root\Microsoft\Windows\Storage
 * namespace. GetInstances connects, queries and builds one wrapper per result. Each property then
 * reads and writes straight through the held ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    public class MSFT_FileServerToVolume
    {
        public ManagementObject ManagementObject
        {
            get; set;
        }

        public string FileServer
        {
            // The as cast returns null for an unset or non-string value instead of throwing.
            get { return ManagementObject["FileServer"] as string; }
            set { ManagementObject["FileServer"] = value; }
        }

        public string Volume
        {
            get { return ManagementObject["Volume"] as string; }
            set { ManagementObject["Volume"] = value; }
        }


        public MSFT_FileServerToVolume(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSFT_FileServerToVolume> GetInstances(string computerName = ".",
                                                            string filter = "",
                                                            int connectTimeout = 20)
        {
            List<MSFT_FileServerToVolume> instances = new List<MSFT_FileServerToVolume>();
            
            // With the default "." the path becomes \\.\Root\Microsoft\Windows\Storage on the
            // local machine.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            scope.Connect();
            
            var queryString = "select * from MSFT_FileServerToVolume";
            if(!string.IsNullOrEmpty(filter))
            {
                // An empty or null filter leaves the query unfiltered; otherwise the text is
                // appended as is and must be valid WQL.
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // The TimeSpan takes hours, minutes and seconds, so the default 20 gives the
                // search a 20-minute timeout.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (var result in results)
                    {
                        instances.Add(new MSFT_FileServerToVolume((ManagementObject)result));
                    }
                }
            }
            return instances;
        }

    }
}
