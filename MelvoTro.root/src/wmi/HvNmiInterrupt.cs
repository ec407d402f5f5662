/*
 * Wraps a WMI object of class HvNmiInterrupt from Root\WMI, exposing GuestRip as a nullable ulong,
 * and lists that class's instances on a machine.
 */
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvNmiInterrupt
    {
        public ManagementObject ManagementObject { get; set; }

        public ulong? GuestRip {
            get { return ManagementObject["GuestRip"] as ulong?; }
            // Writing goes straight into the shared ManagementObject, so another wrapper around
            // the same object sees the new value.
            set { ManagementObject["GuestRip"] = value; }
        }
        public HvNmiInterrupt(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<HvNmiInterrupt> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<HvNmiInterrupt> returnvalue = new System.Collections.Generic.List<HvNmiInterrupt>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // Without a filter the query is select * from HvNmiInterrupt, which returns every
            // instance.
            ObjectQuery qry = new ObjectQuery($"select * from HvNmiInterrupt" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, qry);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                returnvalue.Add(new HvNmiInterrupt(item));
            }
            return returnvalue;
        }
    }
}
