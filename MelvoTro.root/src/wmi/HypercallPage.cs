/*
 * Wraps one root\WMI HypercallPage object and exposes its Flags and HypercallPageVa values as
 * uint? properties over the wrapped ManagementObject; GetInstances connects to a machine, queries
 * the class and wraps every result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    // CLASS: root\wmi:HypercallPage
    public class HypercallPage
    {
        // Property set and get the management object
        public ManagementObject ManagementObject { get; set; }

        // Property for the parameters of the management object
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
        
        public uint? HypercallPageVa
        {
            get
            {
                // Returns null when the value is null or not boxed as uint, and writes through the
                // setter stay in the in-memory object.
                return ManagementObject["HypercallPageVa"] as uint?;
            }
            set
            {
                ManagementObject["HypercallPageVa"] = value;
            }
        }

        public HypercallPage(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the management object
        public static IList<HypercallPage> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<HypercallPage>();
            ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connecting first means a failed connection throws before any query runs.
            scope.Connect();

            var wmiPath = "select * from HypercallPage";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text follows where unchanged, and an empty or null filter selects
                // every instance.
                wmiPath += $" where {filter}";
            }

            ObjectQuery query = new ObjectQuery(wmiPath);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The TimeSpan is built from hours, minutes and seconds, so connectTimeout counts
            // minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new HypercallPage(obj));
            }
            return result;
            }
    }
}
