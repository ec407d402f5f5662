/*
 * Wraps one root\WMI UdpIp_V1 object with a Flags property; GetInstances queries the class on the
 * chosen machine and wraps each result inside using blocks that dispose the searcher and the
 * collection.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    // CLASS: root\wmi:UdpIp_V1
    public class UdpIp_V1
    {
        // Property set and get the management object
        public ManagementObject ManagementObject { get; set; }

        // Property for the parameters of the management object
        public uint? Flags
        {
            get
            {
                // A null value, or a value boxed as anything but uint, reads as null.
                return ManagementObject["Flags"] as uint?;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }

        public UdpIp_V1(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the management object
        public static IList<UdpIp_V1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<UdpIp_V1>();
            ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // A connection failure throws here, before the query is built.
            scope.Connect();

            var wmiPath = "select * from UdpIp_V1";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is appended verbatim, and an empty or null filter selects all
                // instances.
                wmiPath += $" where {filter}";
            }

            ObjectQuery query = new ObjectQuery(wmiPath);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // The timeout is in minutes, not seconds, so a connectTimeout of 20 means 20
                // minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection collection = searcher.Get())
                {
                    foreach (ManagementObject obj in collection)
                    {
                        result.Add(new UdpIp_V1(obj));
                    }
                }
            }
            // The wrapped objects stay referenced by their wrappers after the collection is
            // disposed.
            return result;
            }
    }
}
