/*
 * Wraps one root\WMI PerfInfo_V1 object whose only exposed field is Flags; GetInstances connects
 * to the named machine, selects the class with an optional condition and wraps each match.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    // CLASS: root\wmi:PerfInfo_V1
    public class PerfInfo_V1
    {
        // Property set and get the management object
        public ManagementObject ManagementObject { get; set; }

        // Property for the parameters of the management object
        public uint? Flags
        {
            get
            {
                // A null value, or a value boxed as a type other than uint, reads as null.
                return ManagementObject["Flags"] as uint?;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }

        public PerfInfo_V1(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the management object
        public static IList<PerfInfo_V1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<PerfInfo_V1>();
            ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connecting first lets a bad machine name or namespace fail before any query runs.
            scope.Connect();

            var wmiPath = "select * from PerfInfo_V1";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiPath += $" where {filter}";
            }

            ObjectQuery query = new ObjectQuery(wmiPath);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The timeout counts minutes, so the default 20 gives a 20-minute limit.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new PerfInfo_V1(obj));
            }
            // No matches yield an empty list.
            return result;
            }
    }
}
