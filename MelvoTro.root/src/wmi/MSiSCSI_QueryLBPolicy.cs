/*
 * Wraps one MSiSCSI_QueryLBPolicy instance from Root\WMI. The policies come back as an untyped
 * object array, next to nullable counts and identifiers. GetInstances connects to the named
 * computer, queries the class with an optional filter and wraps each returned object. Every
 * property reads and writes the wrapped object by name, so the wrappers hold no copies of the
 * values.
 */
using System;
using System.Management;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	// MSiSCSI_QueryLBPolicy
    public class MSiSCSI_QueryLBPolicy
    {
		public System.Management.ManagementObject ManagementObject { get; set; }
		
        public bool? Active
        {
            get
            {				
                return ManagementObject["Active"] as bool?;	
            }
			set
            {
                ManagementObject["Active"] = value;
            }
        }

        public string InstanceName
        {
            get
            {				
                return ManagementObject["InstanceName"] as string;	
            }
			set
            {
                ManagementObject["InstanceName"] = value;
            }
        }

        public object[] LoadBalancePolicies
        {
            get
            {				
                // The as-cast gives null when the value is not an object array. The elements stay
                // untyped, so callers must cast each one themselves.
                return ManagementObject["LoadBalancePolicies"] as object[];	
            }
			set
            {
                ManagementObject["LoadBalancePolicies"] = value;
            }
        }

        public uint? Reserved
        {
            get
            {				
                return ManagementObject["Reserved"] as uint?;	
            }
			set
            {
                ManagementObject["Reserved"] = value;
            }
        }

        public uint? SessionCount
        {
            get
            {				
                // SessionCount is read separately from LoadBalancePolicies, and nothing here ties
                // the count to the array length.
                return ManagementObject["SessionCount"] as uint?;	
            }
			set
            {
                ManagementObject["SessionCount"] = value;
            }
        }

        public ulong? UniqueAdapterId
        {
            get
            {				
                return ManagementObject["UniqueAdapterId"] as ulong?;	
            }
			set
            {
                ManagementObject["UniqueAdapterId"] = value;
            }
        }
		
		public MSiSCSI_QueryLBPolicy(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns a list of all MSiSCSI_QueryLBPolicy instances.
		/// </summary>
		/// <param name="computerName">Target computer name. The default value is the current computer.</param>
		/// <param name="filter">WMI query filter. For example 'PropertyName = PropertyValue'.</param>
		/// <param name="connectTimeout">Query timeout in minutes. The default is 20 minutes.</param>
		/// <returns></returns>
		public static IList<MSiSCSI_QueryLBPolicy> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSiSCSI_QueryLBPolicy> list = new List<MSiSCSI_QueryLBPolicy>();
			var path = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// A failed connection throws at this point, so the method never returns a partial or
			// empty list for an unreachable computer.
			path.Connect();

			string wql = "select * from MSiSCSI_QueryLBPolicy";
			if (!string.IsNullOrEmpty(filter))
			{
				// The condition is appended after " where " exactly as passed, so quoting string
				// values in WQL syntax is the caller's job.
				wql += " where " + filter;
			}

			var query = new ObjectQuery(wql);
			var searcher = new ManagementObjectSearcher(path, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get())
			{
				list.Add(new MSiSCSI_QueryLBPolicy(obj));
			}
			return list;
		}
	}
}
