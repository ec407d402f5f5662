/*
 * Wraps a WMI object of class HvPpmPerfCheckStop from Root\WMI, exposing PerfCheckTime as a
 * nullable ulong, and lists that class's instances on a machine.
 */
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvPpmPerfCheckStop
    {
        public ManagementObject ManagementObject { get; set; }

        public ulong? PerfCheckTime {
            get { return ManagementObject["PerfCheckTime"] as ulong?; }
            // Only the wrapped object changes. This class has no Put call to commit it.
            set { ManagementObject["PerfCheckTime"] = value; }
        }
        public HvPpmPerfCheckStop(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<HvPpmPerfCheckStop> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<HvPpmPerfCheckStop> returnvalue = new System.Collections.Generic.List<HvPpmPerfCheckStop>();
            // Changing computerName changes only the host part of the path. The namespace stays
            // Root\WMI.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // For example, filter "PerfCheckTime > 1000" gives select * from HvPpmPerfCheckStop
            // where PerfCheckTime > 1000.
            ObjectQuery qry = new ObjectQuery($"select * from HvPpmPerfCheckStop" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, qry);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                returnvalue.Add(new HvPpmPerfCheckStop(item));
            }
            return returnvalue;
        }
    }
}
