/*
 * Wraps one INTEL_11N_MODE_OID instance from Root\WMI behind typed properties. GetInstances
 * connects, queries the class with an optional where clause and returns one wrapper per returned
 * object. Each getter casts the indexer value to the declared type, and each setter writes the
 * value back into the same in-memory object.
 */
using System;
using System.Management;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	// INTEL_11N_MODE_OID
    public class INTEL_11N_MODE_OID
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
                // The assignment changes only the wrapped object in memory. Nothing here calls
                // Put, so the value is not written back to WMI by this setter.
                ManagementObject["Active"] = value;
            }
        }

        public uint? IEEE11nMode
        {
            get
            {				
                return ManagementObject["IEEE11nMode"] as uint?;	
            }
			set
            {
                ManagementObject["IEEE11nMode"] = value;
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
		
		public INTEL_11N_MODE_OID(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns a list of all INTEL_11N_MODE_OID instances.
		/// </summary>
		/// <param name="computerName">Target computer name. The default value is the current computer.</param>
		/// <param name="filter">WMI query filter. For example 'PropertyName = PropertyValue'.</param>
		/// <param name="connectTimeout">Query timeout in minutes. The default is 20 minutes.</param>
		/// <returns></returns>
		public static IList<INTEL_11N_MODE_OID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<INTEL_11N_MODE_OID> list = new List<INTEL_11N_MODE_OID>();
			// With the default computerName "." the scope path becomes \\.\Root\WMI, the local
			// machine. A host name such as srv1 gives \\srv1\Root\WMI.
			var path = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			path.Connect();

			string wql = "select * from INTEL_11N_MODE_OID";
			if (!string.IsNullOrEmpty(filter))
			{
				// The filter is appended verbatim. For example, "Active = TRUE" yields "select *
				// from INTEL_11N_MODE_OID where Active = TRUE", so the caller must pass valid WQL.
				wql += " where " + filter;
			}

			var query = new ObjectQuery(wql);
			var searcher = new ManagementObjectSearcher(path, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get())
			{
				list.Add(new INTEL_11N_MODE_OID(obj));
			}
			return list;
		}
	}
}
