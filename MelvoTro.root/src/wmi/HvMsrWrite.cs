/*
 * Wraps a WMI object of class HvMsrWrite from Root\WMI, exposing GuestRip, Index and Value as
 * nullable ulong properties, and lists that class's instances on a machine.
 */
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvMsrWrite
    {
        public ManagementObject ManagementObject { get; set; }

        public ulong? GuestRip {
            get { return ManagementObject["GuestRip"] as ulong?; }
            set { ManagementObject["GuestRip"] = value; }
        }
        public ulong? Index {
            // Index and Value each read null unless the stored value is a boxed ulong.
            get { return ManagementObject["Index"] as ulong?; }
            set { ManagementObject["Index"] = value; }
        }
        public ulong? Value {
            get { return ManagementObject["Value"] as ulong?; }
            set { ManagementObject["Value"] = value; }
        }
        public HvMsrWrite(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Each call returns a fresh list holding one wrapper per matched object. With no matches
        /// the list is empty.
        /// </summary>
        public static System.Collections.Generic.IList<HvMsrWrite> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<HvMsrWrite> returnvalue = new System.Collections.Generic.List<HvMsrWrite>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // For example, filter "Index = 16" produces select * from HvMsrWrite where Index = 16.
            ObjectQuery qry = new ObjectQuery($"select * from HvMsrWrite" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, qry);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                returnvalue.Add(new HvMsrWrite(item));
            }
            return returnvalue;
        }
    }
}
