/*
 * Wraps a WMI object of class HvDeleteVp from Root\WMI with HvStatus, PartitionId and ThreadId as
 * nullable ulong properties, and lists instances through a WQL select.
 */
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvDeleteVp
    {
        public ManagementObject ManagementObject { get; set; }

        public ulong? HvStatus {
            get { return ManagementObject["HvStatus"] as ulong?; }
            set { ManagementObject["HvStatus"] = value; }
        }
        public ulong? PartitionId {
            get { return ManagementObject["PartitionId"] as ulong?; }
            set { ManagementObject["PartitionId"] = value; }
        }
        public ulong? ThreadId {
            get { return ManagementObject["ThreadId"] as ulong?; }
            set { ManagementObject["ThreadId"] = value; }
        }
        /// <summary>
        /// The object is stored as given. If it is null, every later property access throws
        /// NullReferenceException.
        /// </summary>
        public HvDeleteVp(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<HvDeleteVp> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<HvDeleteVp> returnvalue = new System.Collections.Generic.List<HvDeleteVp>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connect runs before the query is built, so a failed connection ends the call with an
            // exception and no list.
            scope.Connect();
            // For example, filter "PartitionId = 4" yields select * from HvDeleteVp where
            // PartitionId = 4.
            ObjectQuery qry = new ObjectQuery($"select * from HvDeleteVp" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, qry);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                returnvalue.Add(new HvDeleteVp(item));
            }
            return returnvalue;
        }
    }
}
