/*
 * Wraps one root\WMI LoaderBaseEvent object and exposes BaseAddress as ulong? and Flags as uint?
 * through the shared ManagementObject; GetInstances queries a machine's root\WMI scope and wraps
 * the results.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    // CLASS: root\wmi:LoaderBaseEvent
    public class LoaderBaseEvent
    {
        // Property set and get the management object
        public ManagementObject ManagementObject { get; set; }

        // Property for the parameters of the management object
        public ulong? BaseAddress
        {
            get
            {
                // The as ulong? cast returns the value only when it is boxed exactly as ulong;
                // null or any other type reads as null.
                return ManagementObject["BaseAddress"] as ulong?;
            }
            set
            {
                ManagementObject["BaseAddress"] = value;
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

        public LoaderBaseEvent(ManagementObject obj)
        {
            // The properties depend on this reference, so a null obj fails on first property
            // access, not here.
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the management object
        public static IList<LoaderBaseEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<LoaderBaseEvent>();
            ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var wmiPath = "select * from LoaderBaseEvent";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is appended verbatim after where, and an empty or null filter
                // means no condition.
                wmiPath += $" where {filter}";
            }

            ObjectQuery query = new ObjectQuery(wmiPath);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                // Zero matches give an empty list.
                result.Add(new LoaderBaseEvent(obj));
            }
            return result;
            }
    }
}
