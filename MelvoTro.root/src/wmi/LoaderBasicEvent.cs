/*
 * Wraps one root\WMI LoaderBasicEvent object with only a Flags property; GetInstances returns a
 * wrapper for every instance that the WQL select finds on the target machine.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    // CLASS: root\wmi:LoaderBasicEvent
    public class LoaderBasicEvent
    {
        // Property set and get the management object
        public ManagementObject ManagementObject { get; set; }

        // Property for the parameters of the management object
        public uint? Flags
        {
            get
            {
                // A null or non-uint value reads as null rather than throwing an invalid cast.
                return ManagementObject["Flags"] as uint?;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }

        public LoaderBasicEvent(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the management object
        public static IList<LoaderBasicEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<LoaderBasicEvent>();
            ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // A failed connection throws here, before the query is built.
            scope.Connect();

            var wmiPath = "select * from LoaderBasicEvent";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiPath += $" where {filter}";
            }

            ObjectQuery query = new ObjectQuery(wmiPath);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The query timeout is in minutes, so a connectTimeout of 20 gives 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                // Each object is wrapped unchanged, in enumeration order.
                result.Add(new LoaderBasicEvent(obj));
            }
            return result;
            }
    }
}
