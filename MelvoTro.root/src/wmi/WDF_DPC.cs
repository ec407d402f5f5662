/*
 * Wraps WDF_DPC instances from Root\WMI, with Flags and Routine read or written as nullable uints
 * on each stored ManagementObject. GetInstances connects to the machine, selects instances with an
 * optional condition and builds one wrapper per result.
 */
using System;
using System.Management;
using System.Collections.Generic;
namespace MelvoTro.root.wmi
{
    public class WDF_DPC
    {
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public uint? Flags
        {
            get
            {
                return ManagementObject["Flags"] as uint?;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }
        public uint? Routine
        {
            get
            {
                // Null if Routine is missing or not boxed as uint.
                return ManagementObject["Routine"] as uint?;
            }
            set
            {
                // Changes only the local object's value.
                ManagementObject["Routine"] = value;
            }
        }

        public WDF_DPC(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<WDF_DPC> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<WDF_DPC> WDF_DPCs = new List<WDF_DPC>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string query = "select * from WDF_DPC";
            // The filter goes in as-is, for example Routine = 0.
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            ObjectQuery q = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // The TimeSpan minutes slot makes connectTimeout a count of minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject itm in searcher.Get())
            {
                WDF_DPCs.Add(new WDF_DPC(itm));
            }
            // Empty when nothing matched.
            return WDF_DPCs;
        }
    }
}
