/*
 * Queries SystemConfig_V2_ProcGroup objects from root\WMI and wraps each one. The wrapper exposes
 * Flags and GroupCount as uint? and Affinity as a uint?[] built by the array helper on
 * CIM_VolatileStorage. Reads and writes go straight to the wrapped ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    public class SystemConfig_V2_ProcGroup
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        public uint?[] Affinity
		{
            get
            { 
                // The raw Affinity value is passed to CIM_VolatileStorage.ToNullableUIntArray,
                // which produces the uint?[] returned here.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["Affinity"]);
            }

			set
            { 
                ManagementObject["Affinity"] = value;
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
		public uint? GroupCount
		{
            get
            { 
                // GroupCount is read on its own; nothing here checks it against the length of the
                // Affinity array.
                return ManagementObject["GroupCount"] as uint?;
            }

			set
            { 
                ManagementObject["GroupCount"] = value;
            }
		}	
            

        
        public SystemConfig_V2_ProcGroup(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<SystemConfig_V2_ProcGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
			List<SystemConfig_V2_ProcGroup> results = new List<SystemConfig_V2_ProcGroup>();

			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + "\\Root\\WMI");
			// Connect opens \\computerName\Root\WMI before any query; a failure throws to the
			// caller.
			scope.Connect();

			string queryStr = "select * from SystemConfig_V2_ProcGroup";
			if (!string.IsNullOrEmpty(filter))
				queryStr += " where " + filter;

			System.Management.ObjectQuery query = new ObjectQuery(queryStr);
			using (System.Management.ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
			{
				// new TimeSpan(0, 20, 0) with the default, which is twenty minutes for the search.
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

				using (var e = searcher.Get())
				{
					foreach (var obj in e)
					{
						results.Add(new SystemConfig_V2_ProcGroup(obj as ManagementObject));
					}
				}
			}

			return results;
		}
    }
}
