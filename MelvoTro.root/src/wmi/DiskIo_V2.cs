/*
 * Reads DiskIo_V2 instances from Root\WMI into wrappers that expose their Flags value.
 * GetInstances connects, queries with an optional condition and wraps every result. It disposes
 * the searcher and its result collection through using blocks.
 */
namespace MelvoTro.root.wmi
{
	using System;
	using System.Management;
	using System.Collections.Generic;
	
    public class DiskIo_V2
	{
        public System.Management.ManagementObject ManagementObject { get; set; }

        public uint? Flags
		{
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
            
        }
        
        public DiskIo_V2(System.Management.ManagementObject obj) { ManagementObject = obj; }
		
        public static System.Collections.Generic.IList<DiskIo_V2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
            var collection = new System.Collections.Generic.List<DiskIo_V2>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            // Connect runs before the query, so a failure to reach the machine or namespace throws
            // here and no list is returned.
            scope.Connect();
            var queryStr = "select * from DiskIo_V2";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(queryStr);

            // The using blocks dispose the searcher and the result collection when the loop
            // finishes or throws. The wrappers already built keep their objects and are returned
            // in the list.
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject result in results)
                    {
                        collection.Add(new DiskIo_V2(result));
                    }
                }
            }
            return collection;
        }
    }
}
