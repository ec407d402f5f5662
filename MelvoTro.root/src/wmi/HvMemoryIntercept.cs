/*
 * Wraps a WMI object of class HvMemoryIntercept from Root\WMI, exposing GpaInterceptType and
 * GuestRip as nullable ulong values, and lists that class's instances on a machine.
 */
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvMemoryIntercept
    {
        public ManagementObject ManagementObject { get; set; }

        public ulong? GpaInterceptType {
            get { return ManagementObject["GpaInterceptType"] as ulong?; }
            // Sets the value on the wrapped object only. The class has no Put call, so the change
            // stays local unless a caller commits it.
            set { ManagementObject["GpaInterceptType"] = value; }
        }
        public ulong? GuestRip {
            get { return ManagementObject["GuestRip"] as ulong?; }
            set { ManagementObject["GuestRip"] = value; }
        }
        public HvMemoryIntercept(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<HvMemoryIntercept> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<HvMemoryIntercept> returnvalue = new System.Collections.Generic.List<HvMemoryIntercept>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // A null filter and an empty filter both drop the where clause, so every instance is
            // returned.
            ObjectQuery qry = new ObjectQuery($"select * from HvMemoryIntercept" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, qry);
            // connectTimeout counts minutes here, so 20 gives a TimeSpan of 00:20:00.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                returnvalue.Add(new HvMemoryIntercept(item));
            }
            return returnvalue;
        }
    }
}
