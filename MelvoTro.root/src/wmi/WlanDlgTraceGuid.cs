/*
 * Wraps WlanDlgTraceGuid instances from Root\WMI. GetInstances queries and wraps them, and Flags
 * reads and writes the Flags property of the underlying ManagementObject.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class WlanDlgTraceGuid
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? Flags
        {
            // Returns null when Flags is null or not stored as a uint, since as does no
            // conversion.
            get { return ManagementObject["Flags"] as uint?; }
            // The new value lives only in the in-memory object; no call in this class commits it
            // with Put.
            set { ManagementObject["Flags"] = value; }
        }
        public WlanDlgTraceGuid(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<WlanDlgTraceGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<WlanDlgTraceGuid> collection = new List<WlanDlgTraceGuid>();
            string scopeString = $@"\\{computerName}\Root\WMI";
            ManagementScope scope = new ManagementScope(scopeString);
            scope.Connect();
            string objectString = "select * from WlanDlgTraceGuid";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text goes in unchanged after " where ".
                objectString += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(objectString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // The value is minutes: the default of 20 yields 00:20:00.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get())
            {
                collection.Add(new WlanDlgTraceGuid(m));
            }

            return collection;
        }
    }
}
