/*
 * Wraps __NotifyStatus instances from the Root\StandardCimv2\embedded WMI namespace and exposes
 * their status code. GetInstances connects to the chosen machine, runs a WQL select with an
 * optional where clause and wraps each result around its ManagementObject.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class __NotifyStatus 
    {
        public ManagementObject ManagementObject { get; set; }
		
		public UInt32? StatusCode
		{
		    get
		    {
		        // Returns null when the value is unset or when the stored value is not a boxed
		        // UInt32.
		        return ManagementObject["StatusCode"] as UInt32?;
		    }
		    set
		    {
		        ManagementObject["StatusCode"] = value;
		    }
		}

		public __NotifyStatus(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<__NotifyStatus> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            var instances = new List<__NotifyStatus>();

            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\StandardCimv2\\embedded");
            scope.Connect();

            var q = "select * from __NotifyStatus";
            // A non-empty filter is appended after where unchanged.
            if(!string.IsNullOrEmpty(filter))
            {
                q += " where " + filter;
            }

            var query = new ObjectQuery(q);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The timeout is twenty by default, counted in minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            var queryCollection = searcher.Get();
            foreach(ManagementObject m in queryCollection)
            {
                instances.Add(new __NotifyStatus(m));
            }

            return instances;
        }
    }
}
