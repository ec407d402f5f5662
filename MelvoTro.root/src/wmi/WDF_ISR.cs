/*
 * Wraps WDF_ISR instances from Root\WMI and exposes Flags and Routine as nullable uints over the
 * stored ManagementObject. GetInstances connects to the named machine, runs the select with an
 * optional where clause and wraps each result.
 */
using System;
using System.Management;
using System.Collections.Generic;
namespace MelvoTro.root.wmi
{
    public class WDF_ISR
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
                // The as cast gives null for a missing value or a non-uint box.
                return ManagementObject["Routine"] as uint?;
            }
            set
            {
                // Writes to the wrapped object in memory only.
                ManagementObject["Routine"] = value;
            }
        }

        public WDF_ISR(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<WDF_ISR> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<WDF_ISR> WDF_ISRs = new List<WDF_ISR>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connecting before the search makes an unreachable target throw before any query.
            scope.Connect();
            string query = "select * from WDF_ISR";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            ObjectQuery q = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // The timeout is in minutes, so 2 gives two minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject itm in searcher.Get())
            {
                WDF_ISRs.Add(new WDF_ISR(itm));
            }
            // A new list on each call; empty if nothing matched.
            return WDF_ISRs;
        }
    }
}
