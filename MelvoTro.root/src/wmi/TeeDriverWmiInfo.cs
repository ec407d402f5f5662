/*
 * Wraps one TeeDriverWmiInfo instance from Root\WMI, exposing its flags and counters as nullable
 * bool, uint and string properties. GetInstances opens a scope on the named computer, runs a
 * select with an optional where clause, and wraps every returned object. Reads and writes both
 * pass through the wrapped object's indexer, so the wrapper holds only that reference and reflects
 * changes made to it elsewhere.
 */
using System;
using System.Management;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	// TeeDriverWmiInfo
    public class TeeDriverWmiInfo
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

        public uint? AsyncEvents
        {
            get
            {				
                return ManagementObject["AsyncEvents"] as uint?;	
            }
			set
            {
                ManagementObject["AsyncEvents"] = value;
            }
        }

        public uint? D0ix
        {
            get
            {				
                return ManagementObject["D0ix"] as uint?;	
            }
			set
            {
                ManagementObject["D0ix"] = value;
            }
        }

        public uint? FwNotfication
        {
            get
            {				
                // The key string must match the WMI property name exactly as spelled here;
                // otherwise the indexer lookup fails.
                return ManagementObject["FwNotfication"] as uint?;	
            }
			set
            {
                ManagementObject["FwNotfication"] = value;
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

        public bool? Pg
        {
            get
            {				
                // The value is null when Pg is unset or holds a value that is not a boxed bool.
                return ManagementObject["Pg"] as bool?;	
            }
			set
            {
                ManagementObject["Pg"] = value;
            }
        }

        public uint? Pgi_Alivness
        {
            get
            {				
                return ManagementObject["Pgi_Alivness"] as uint?;	
            }
			set
            {
                ManagementObject["Pgi_Alivness"] = value;
            }
        }

        public uint? RTD3
        {
            get
            {				
                return ManagementObject["RTD3"] as uint?;	
            }
			set
            {
                ManagementObject["RTD3"] = value;
            }
        }
		
		public TeeDriverWmiInfo(System.Management.ManagementObject obj)
		{
			// The object is stored without a null check, so any later property access on a null
			// object throws NullReferenceException.
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns a list of all TeeDriverWmiInfo instances.
		/// </summary>
		/// <param name="computerName">Target computer name. The default value is the current computer.</param>
		/// <param name="filter">WMI query filter. For example 'PropertyName = PropertyValue'.</param>
		/// <param name="connectTimeout">Query timeout in minutes. The default is 20 minutes.</param>
		/// <returns></returns>
		public static IList<TeeDriverWmiInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<TeeDriverWmiInfo> list = new List<TeeDriverWmiInfo>();
			var path = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// The scope is created and connected on every call, which adds one round trip to the
			// target computer per GetInstances call.
			path.Connect();

			string wql = "select * from TeeDriverWmiInfo";
			if (!string.IsNullOrEmpty(filter))
			{
				wql += " where " + filter;
			}

			var query = new ObjectQuery(wql);
			var searcher = new ManagementObjectSearcher(path, query);
			// TimeSpan(0, connectTimeout, 0) converts the argument as minutes, so the default of
			// 20 gives a 20-minute searcher timeout.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get())
			{
				// Each wrapper takes the enumerated object directly, and nothing is filtered out
				// beyond what the WQL where clause removed.
				list.Add(new TeeDriverWmiInfo(obj));
			}
			return list;
		}
	}
}
