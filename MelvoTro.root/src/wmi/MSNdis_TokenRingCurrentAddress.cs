/*
 * Wraps MSNdis_TokenRingCurrentAddress objects from Root\WMI. GetInstances runs the query inside
 * using blocks, so the searcher and result collection are disposed before it returns. Each
 * wrapper's properties act on its own ManagementObject.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSNdis_TokenRingCurrentAddress
    {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active 
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        public string InstanceName 
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        public object NdisCurrentAddress 
        {
            // Returns the raw WMI value with no cast, so callers must check its type.
            get { return ManagementObject["NdisCurrentAddress"]; }
            set { ManagementObject["NdisCurrentAddress"] = value; }
        }
        public MSNdis_TokenRingCurrentAddress(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_TokenRingCurrentAddress> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<MSNdis_TokenRingCurrentAddress>();
            // The default "." gives \\.\Root\WMI, the local machine.
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var queryText = $@"select * from MSNdis_TokenRingCurrentAddress";
            if(!string.IsNullOrEmpty(filter))
            {
                // The filter is appended as is, so it must be valid WQL.
                queryText += $@" where {filter}";
            }
            var q = new ObjectQuery(queryText);

            using (var searcher = new ManagementObjectSearcher(scope, q))
            {
                // connectTimeout is in minutes here: 20 gives TimeSpan(0, 20, 0).
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach(var obj in results)
                    {
                        // Each result is wrapped and added in the order it is enumerated.
                        retList.Add(new MSNdis_TokenRingCurrentAddress((ManagementObject)obj));
                    }
                }
            }
            return retList;
        }
    }
}
