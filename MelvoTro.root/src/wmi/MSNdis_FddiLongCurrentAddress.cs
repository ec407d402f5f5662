/*
 * Exposes MSNdis_FddiLongCurrentAddress instances from a machine's Root\WMI namespace as typed
 * wrappers over a held ManagementObject. GetInstances connects to the namespace and queries it,
 * optionally adding a where clause, and returns one wrapper per result. The property setters alter
 * only the local object, since no call here writes it back.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    
    public class MSNdis_FddiLongCurrentAddress
    {

        public ManagementObject ManagementObject { get; set; }

        public bool? Active {
            get {
                return ManagementObject["Active"] as bool?;
            } 
            set {
                ManagementObject["Active"] = value;
            } 
        }

        public string InstanceName {
            get {
                return ManagementObject["InstanceName"] as string;
            } 
            set {
                ManagementObject["InstanceName"] = value;
            } 
        }

        /// <summary>
        /// Passed through as an untyped object in both directions, so its runtime type depends on
        /// what System.Management returns for this property.
        /// </summary>
        public object NdisCurrentAddress {
            get {
                return ManagementObject["NdisCurrentAddress"];
            } 
            set {
                ManagementObject["NdisCurrentAddress"] = value;
            } 
        }

        public MSNdis_FddiLongCurrentAddress(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_FddiLongCurrentAddress> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retVal = new List<MSNdis_FddiLongCurrentAddress>();
            // Builds \\<computerName>\Root\WMI; the default "." gives \\.\Root\WMI, the local
            // machine. A failing Connect throws, and no list is returned.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var q = "select * from MSNdis_FddiLongCurrentAddress";
            if (!string.IsNullOrEmpty(filter))
            {
                q = q + " where " + filter;
            }
            var qry = new ObjectQuery(q);
            var searcher = new ManagementObjectSearcher(scope, qry);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var queryCollection = searcher.Get();
            foreach (var mo in queryCollection)
            {
                retVal.Add(new MSNdis_FddiLongCurrentAddress((ManagementObject)mo));
            }

            return retVal;
        }

    }
}
