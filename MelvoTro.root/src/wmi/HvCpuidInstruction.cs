/*
 * Wraps a WMI object of class HvCpuidInstruction from Root\WMI, exposing EaxInput, EcxInput and
 * GuestRip as nullable ulong values, and lists the instances of that class found on a machine.
 */
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvCpuidInstruction
    {
        public ManagementObject ManagementObject { get; set; }

        public ulong? EaxInput {
            get { return ManagementObject["EaxInput"] as ulong?; }
            set { ManagementObject["EaxInput"] = value; }
        }
        public ulong? EcxInput {
            get { return ManagementObject["EcxInput"] as ulong?; }
            set { ManagementObject["EcxInput"] = value; }
        }
        public ulong? GuestRip {
            get { return ManagementObject["GuestRip"] as ulong?; }
            set { ManagementObject["GuestRip"] = value; }
        }
        public HvCpuidInstruction(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Builds a new list on each call. When the query matches nothing, the list comes back
        /// empty rather than null.
        /// </summary>
        public static System.Collections.Generic.IList<HvCpuidInstruction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<HvCpuidInstruction> returnvalue = new System.Collections.Generic.List<HvCpuidInstruction>();
            // With the default computerName "." the path becomes \\.\Root\WMI, the local machine,
            // while "host1" gives \\host1\Root\WMI.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // A null or empty filter leaves the query as select * from HvCpuidInstruction. Any
            // other text is appended after where exactly as given.
            ObjectQuery qry = new ObjectQuery($"select * from HvCpuidInstruction" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, qry);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                returnvalue.Add(new HvCpuidInstruction(item));
            }
            return returnvalue;
        }
    }
}
