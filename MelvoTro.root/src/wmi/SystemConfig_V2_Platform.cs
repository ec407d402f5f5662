/*
 * Queries SystemConfig_V2_Platform objects from root\WMI and wraps each one so that its BIOS and
 * system identification strings and its Flags can be read as typed properties. String properties
 * use an as string cast, so a null or non-string value reads as null instead of throwing. Writes
 * change only the in-memory ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    public class SystemConfig_V2_Platform
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        public string BiosDate
		{
            get
            { 
                // BiosDate is handed back as the raw string; no date parsing is done here.
                return ManagementObject["BiosDate"] as string;
            }

			set
            { 
                ManagementObject["BiosDate"] = value;
            }
		}
		public string BiosVersion
		{
            get
            { 
                return ManagementObject["BiosVersion"] as string;
            }

			set
            { 
                ManagementObject["BiosVersion"] = value;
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
		public string SystemManufacturer
		{
            get
            { 
                return ManagementObject["SystemManufacturer"] as string;
            }

			set
            { 
                ManagementObject["SystemManufacturer"] = value;
            }
		}
		public string SystemProductName
		{
            get
            { 
                return ManagementObject["SystemProductName"] as string;
            }

			set
            { 
                ManagementObject["SystemProductName"] = value;
            }
		}		
            

        
        public SystemConfig_V2_Platform(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<SystemConfig_V2_Platform> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
			List<SystemConfig_V2_Platform> results = new List<SystemConfig_V2_Platform>();

			// A computerName of "." targets the local machine; any other value is used as the host
			// part of the UNC-style path.
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + "\\Root\\WMI");
			scope.Connect();

			string queryStr = "select * from SystemConfig_V2_Platform";
			// IsNullOrEmpty means both null and "" produce the bare "select * from
			// SystemConfig_V2_Platform".
			if (!string.IsNullOrEmpty(filter))
				queryStr += " where " + filter;

			System.Management.ObjectQuery query = new ObjectQuery(queryStr);
			using (System.Management.ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
			{
				// connectTimeout is applied to the search options, not to the Connect call, and
				// counts minutes.
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

				// Each wrapper is added before the collection is disposed; results is returned
				// after both using blocks close.
				using (var e = searcher.Get())
				{
					foreach (var obj in e)
					{
						results.Add(new SystemConfig_V2_Platform(obj as ManagementObject));
					}
				}
			}

			// When the query matches nothing the loop never runs and an empty list, not null, is
			// returned.
			return results;
		}
    }
}
