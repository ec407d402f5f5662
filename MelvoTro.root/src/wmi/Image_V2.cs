/*
 * Wraps one root\WMI Image_V2 object and exposes only its Flags value as a uint? over the shared
 * ManagementObject; GetInstances lists every instance on a chosen machine, or only those matching
 * a filter.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    // CLASS: root\wmi:Image_V2
    public class Image_V2
    {
        // Property set and get the management object
        public ManagementObject ManagementObject { get; set; }

        // Property for the parameters of the management object
        public uint? Flags
        {
            get
            {
                // The as cast makes a null or non-uint value read as null instead of throwing.
                return ManagementObject["Flags"] as uint?;
            }
            set
            {
                ManagementObject["Flags"] = value;
            }
        }

        public Image_V2(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the instances of the management object
        public static IList<Image_V2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Image_V2>();
            ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var wmiPath = "select * from Image_V2";
            if (!string.IsNullOrEmpty(filter))
            {
                // An empty or null filter skips the where clause.
                wmiPath += $" where {filter}";
            }

            ObjectQuery query = new ObjectQuery(wmiPath);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(0, connectTimeout, 0) sets minutes, so the default waits up to 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new Image_V2(obj));
            }
            return result;
            }
    }
}
