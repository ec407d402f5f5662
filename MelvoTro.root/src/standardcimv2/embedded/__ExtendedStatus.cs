/*
 * Wraps __ExtendedStatus instances from the Root\StandardCimv2\embedded WMI namespace.
 * GetInstances connects to the chosen machine, runs a WQL select with an optional where clause and
 * wraps each result. The properties then read and write the same-named values on the wrapped
 * ManagementObject.
 */
using System;
using System.ComponentModel;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class __ExtendedStatus 
    {
        /// <summary>
        /// Every property reads and writes through this object, so it must not be null.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
		
		public String Description
		{
		    get
		    {
		        return ManagementObject["Description"] as String;
		    }
		    set
		    {
		        ManagementObject["Description"] = value;
		    }
		}

		public String Operation
		{
		    get
		    {
		        return ManagementObject["Operation"] as String;
		    }
		    set
		    {
		        ManagementObject["Operation"] = value;
		    }
		}

		public String ParameterInfo
		{
		    get
		    {
		        return ManagementObject["ParameterInfo"] as String;
		    }
		    set
		    {
		        ManagementObject["ParameterInfo"] = value;
		    }
		}

		public String ProviderName
		{
		    get
		    {
		        return ManagementObject["ProviderName"] as String;
		    }
		    set
		    {
		        ManagementObject["ProviderName"] = value;
		    }
		}

		public UInt32? StatusCode
		{
		    get
		    {
		        // The as-cast gives null for an unset status, or for one boxed as a type other
		        // than UInt32.
		        return ManagementObject["StatusCode"] as UInt32?;
		    }
		    set
		    {
		        ManagementObject["StatusCode"] = value;
		    }
		}

		public __ExtendedStatus(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<__ExtendedStatus> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            var instances = new List<__ExtendedStatus>();

            // "." addresses the local machine. Connect is made before querying, so a failed
            // connection throws immediately.
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\StandardCimv2\\embedded");
            scope.Connect();

            var q = "select * from __ExtendedStatus";
            // For example, filter "StatusCode <> 0" gives select * from __ExtendedStatus where
            // StatusCode <> 0. A null or empty filter gives no where clause.
            if(!string.IsNullOrEmpty(filter))
            {
                q += " where " + filter;
            }

            var query = new ObjectQuery(q);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is taken as minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            var queryCollection = searcher.Get();
            foreach(ManagementObject m in queryCollection)
            {
                instances.Add(new __ExtendedStatus(m));
            }

            return instances;
        }
    }
}
