/*
 * Wraps one root\WMI ISR_V1 object and exposes Flags, InitialTime, ReturnValue and Routine through
 * the indexer of the wrapped ManagementObject; GetInstances produces the wrappers by running a WQL
 * select on the chosen machine's root\WMI scope.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    // CLASS: root\wmi:ISR_V1
    public class ISR_V1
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
        
        public object InitialTime
        {
            get
            {
                // InitialTime is handed back untyped, unlike the other properties, so no cast can
                // turn it into null.
                return ManagementObject["InitialTime"];
            }
            set
            {
                ManagementObject["InitialTime"] = value;
            }
        }
        
        public uint? ReturnValue
        {
            get
            {
                // As with Flags and Routine, a value boxed as anything other than uint reads as
                // null.
                return ManagementObject["ReturnValue"] as uint?;
            }
            set
            {
                ManagementObject["ReturnValue"] = value;
            }
        }
        
        public uint? Routine
        {
            get
            {
                return ManagementObject["Routine"] as uint?;
            }
            set
            {
                ManagementObject["Routine"] = value;
            }
        }

        public ISR_V1(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the management object
        public static IList<ISR_V1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<ISR_V1>();
            ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var wmiPath = "select * from ISR_V1";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, filter "Routine = 5" makes the query select * from ISR_V1 where
                // Routine = 5.
                wmiPath += $" where {filter}";
            }

            ObjectQuery query = new ObjectQuery(wmiPath);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // With the default connectTimeout of 20, the query may wait up to 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                // Results are added in the order the searcher enumerates them.
                result.Add(new ISR_V1(obj));
            }
            return result;
            }
    }
}
