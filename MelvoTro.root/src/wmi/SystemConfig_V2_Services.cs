/*
 * Wraps SystemConfig_V2_Services objects read from root\WMI. The wrapper exposes three strings,
 * DisplayName, ProcessName and ServiceName, and four uint? values, Flags, ProcessId, ServiceState
 * and SubProcessTag. GetInstances connects to the given machine, builds a WQL select with an
 * optional where clause, and wraps each match. All property access reads or writes the wrapped
 * ManagementObject directly.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    public class SystemConfig_V2_Services
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        public string DisplayName
		{
            get
            { 
                // A missing or non-string value comes back as null.
                return ManagementObject["DisplayName"] as string;
            }

			set
            { 
                ManagementObject["DisplayName"] = value;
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
		public uint? ProcessId
		{
            get
            { 
                // ProcessId comes back as a number only if it is boxed as uint; any other integer
                // type reads as null.
                return ManagementObject["ProcessId"] as uint?;
            }

			set
            { 
                ManagementObject["ProcessId"] = value;
            }
		}
		public string ProcessName
		{
            get
            { 
                return ManagementObject["ProcessName"] as string;
            }

			set
            { 
                ManagementObject["ProcessName"] = value;
            }
		}
		public string ServiceName
		{
            get
            { 
                return ManagementObject["ServiceName"] as string;
            }

			set
            { 
                ManagementObject["ServiceName"] = value;
            }
		}
		public uint? ServiceState
		{
            get
            { 
                // ServiceState is handed back as the raw number; this class defines no mapping of
                // its values.
                return ManagementObject["ServiceState"] as uint?;
            }

			set
            { 
                ManagementObject["ServiceState"] = value;
            }
		}
		public uint? SubProcessTag
		{
            get
            { 
                return ManagementObject["SubProcessTag"] as uint?;
            }

			set
            { 
                ManagementObject["SubProcessTag"] = value;
            }
		}		
            

        
        public SystemConfig_V2_Services(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<SystemConfig_V2_Services> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
			List<SystemConfig_V2_Services> results = new List<SystemConfig_V2_Services>();

			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + "\\Root\\WMI");
			// Connection comes first, so connection errors surface before the query text is built.
			scope.Connect();

			string queryStr = "select * from SystemConfig_V2_Services";
			// Example: filter "ProcessId = 4" yields "select * from SystemConfig_V2_Services where
			// ProcessId = 4". The text is not validated, so a malformed condition fails when Get
			// runs.
			if (!string.IsNullOrEmpty(filter))
				queryStr += " where " + filter;

			System.Management.ObjectQuery query = new ObjectQuery(queryStr);
			using (System.Management.ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

				using (var e = searcher.Get())
				{
					foreach (var obj in e)
					{
						// Wrappers are added in the order the collection enumerates them.
						results.Add(new SystemConfig_V2_Services(obj as ManagementObject));
					}
				}
			}

			return results;
		}
    }
}
