/*
 * Wraps a WMI object of class HvNestedPageFault from Root\WMI, exposing AccessType, Gpa and
 * GuestRip as nullable ulong values, and lists that class's instances on a machine.
 */
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvNestedPageFault
    {
        public ManagementObject ManagementObject { get; set; }

        public ulong? AccessType {
            get { return ManagementObject["AccessType"] as ulong?; }
            set { ManagementObject["AccessType"] = value; }
        }
        public ulong? Gpa {
            get { return ManagementObject["Gpa"] as ulong?; }
            set { ManagementObject["Gpa"] = value; }
        }
        public ulong? GuestRip {
            get { return ManagementObject["GuestRip"] as ulong?; }
            set { ManagementObject["GuestRip"] = value; }
        }
        /// <summary>
        /// The constructor does no lookup. It only stores the object, and the properties read it on
        /// each access.
        /// </summary>
        public HvNestedPageFault(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<HvNestedPageFault> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<HvNestedPageFault> returnvalue = new System.Collections.Generic.List<HvNestedPageFault>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connect must succeed before the searcher is built. If it throws, GetInstances throws
            // too and returns nothing.
            scope.Connect();
            ObjectQuery qry = new ObjectQuery($"select * from HvNestedPageFault" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, qry);
            // A connectTimeout of 2 gives two minutes, not two seconds, because the TimeSpan
            // arguments are hours, minutes and seconds.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                returnvalue.Add(new HvNestedPageFault(item));
            }
            return returnvalue;
        }
    }
}
