/*
 * Wraps SystemConfig_V0 instances from Root\WMI, which carry a single Flags value. GetInstances
 * connects to the given machine, queries the class with an optional condition and returns the
 * results as wrappers.
 */
namespace MelvoTro.root.wmi
{
	using System;
	using System.Management;
	using System.Collections.Generic;
	
    public class SystemConfig_V0
	{
        public System.Management.ManagementObject ManagementObject { get; set; }
        public uint? Flags
		{
            // Returns null when Flags is unset or not boxed as uint.
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
            
        }
        public SystemConfig_V0(System.Management.ManagementObject obj) { ManagementObject = obj; }
		
        public static System.Collections.Generic.IList<SystemConfig_V0> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
            var collection = new System.Collections.Generic.List<SystemConfig_V0>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            scope.Connect();
            var queryStr = "select * from SystemConfig_V0";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim after where, for example "Flags = 0". A null or
                // empty filter returns every instance.
                queryStr += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(queryStr);

            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // connectTimeout counts minutes, so 1 gives a one-minute query limit.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject result in searcher.Get())
            {
                collection.Add(new SystemConfig_V0(result));
            }
            return collection;
        }
    }
}
