/*
 * Wraps a WMI object of class HvInvdInstruction from Root\WMI, exposing GuestRip as a nullable
 * ulong, and lists that class's instances on a machine.
 */
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvInvdInstruction
    {
        public ManagementObject ManagementObject { get; set; }

        public ulong? GuestRip {
            get { return ManagementObject["GuestRip"] as ulong?; }
            set { ManagementObject["GuestRip"] = value; }
        }
        public HvInvdInstruction(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Every parameter has a default, so GetInstances() with no arguments lists all instances
        /// on the local machine with a 20-minute timeout.
        /// </summary>
        public static System.Collections.Generic.IList<HvInvdInstruction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<HvInvdInstruction> returnvalue = new System.Collections.Generic.List<HvInvdInstruction>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // For filter "GuestRip = 0" the query reads select * from HvInvdInstruction where
            // GuestRip = 0.
            ObjectQuery qry = new ObjectQuery($"select * from HvInvdInstruction" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, qry);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                returnvalue.Add(new HvInvdInstruction(item));
            }
            return returnvalue;
        }
    }
}
