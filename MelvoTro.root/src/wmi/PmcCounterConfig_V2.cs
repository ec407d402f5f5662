/*
 * Wraps PmcCounterConfig_V2 instances from Root\WMI, exposing CounterCount, CounterName and Flags
 * from each stored ManagementObject. GetInstances connects to the machine, selects instances with
 * an optional condition and wraps each result.
 */
using System;
using System.Management;
using System.Collections.Generic;
namespace MelvoTro.root.wmi
{
    public class PmcCounterConfig_V2
    {
        public ManagementObject ManagementObject
        {
            get;
            set;
        }
        public uint? CounterCount
        {
            get
            {
                // Read independently of CounterName; nothing here ties this value to the length of
                // that array.
                return ManagementObject["CounterCount"] as uint?;
            }
            set
            {
                ManagementObject["CounterCount"] = value;
            }
        }
        public string[] CounterName
        {
            get
            {
                // The as cast gives null unless the stored value is a string array.
                return ManagementObject["CounterName"] as string[];
            }
            set
            {
                // The array is assigned to the object's property as given.
                ManagementObject["CounterName"] = value;
            }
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

        public PmcCounterConfig_V2(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<PmcCounterConfig_V2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<PmcCounterConfig_V2> PmcCounterConfig_V2s = new List<PmcCounterConfig_V2>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            string query = "select * from PmcCounterConfig_V2";
            // The filter is appended after " where " only when it is non-empty.
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;
            ObjectQuery q = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // The TimeSpan arguments are hours, minutes and seconds, so connectTimeout is counted
            // in minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject itm in searcher.Get())
            {
                PmcCounterConfig_V2s.Add(new PmcCounterConfig_V2(itm));
            }
            // The list is empty, not null, when the query matched nothing.
            return PmcCounterConfig_V2s;
        }
    }
}
