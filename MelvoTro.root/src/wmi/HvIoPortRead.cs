/*
 * Wraps a WMI object of class HvIoPortRead from Root\WMI, exposing GuestRip, Port and Value as
 * nullable ulong properties, and lists that class's instances on a machine.
 */
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvIoPortRead
    {
        public ManagementObject ManagementObject { get; set; }

        public ulong? GuestRip {
            get { return ManagementObject["GuestRip"] as ulong?; }
            set { ManagementObject["GuestRip"] = value; }
        }
        public ulong? Port {
            // Reads null when Port is unset or stored as a narrower type, since only a boxed ulong
            // passes the as cast.
            get { return ManagementObject["Port"] as ulong?; }
            set { ManagementObject["Port"] = value; }
        }
        public ulong? Value {
            get { return ManagementObject["Value"] as ulong?; }
            set { ManagementObject["Value"] = value; }
        }
        public HvIoPortRead(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<HvIoPortRead> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<HvIoPortRead> returnvalue = new System.Collections.Generic.List<HvIoPortRead>();
            // Each call opens its own scope, and nothing is cached between calls.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            ObjectQuery qry = new ObjectQuery($"select * from HvIoPortRead" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, qry);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Results are wrapped one by one during enumeration, and an empty result set leaves
            // the list empty.
            foreach (ManagementObject item in searcher.Get())
            {
                returnvalue.Add(new HvIoPortRead(item));
            }
            return returnvalue;
        }
    }
}
