/*
 * Reads SystemConfig_V2_Network instances from root\WMI on a given machine and wraps each in an
 * object whose uint? properties pass reads and writes through to the underlying ManagementObject.
 * GetInstances disposes the searcher and the result collection in using blocks after every object
 * has been wrapped. The list it returns holds only the wrappers.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    public class SystemConfig_V2_Network
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        public uint? Flags
		{
            get
            { 
                return ManagementObject["Flags"] as uint?;
            }

			set
            { 
                // Assigning changes only the wrapped ManagementObject in memory; nothing in this
                // class calls Put, so the new value is not written back to WMI.
                ManagementObject["Flags"] = value;
            }
		}
		public uint? MaxHashTableSize
		{
            get
            { 
                return ManagementObject["MaxHashTableSize"] as uint?;
            }

			set
            { 
                ManagementObject["MaxHashTableSize"] = value;
            }
		}
		public uint? MaxUserPort
		{
            get
            { 
                return ManagementObject["MaxUserPort"] as uint?;
            }

			set
            { 
                ManagementObject["MaxUserPort"] = value;
            }
		}
		public uint? TcbTablePartitions
		{
            get
            { 
                return ManagementObject["TcbTablePartitions"] as uint?;
            }

			set
            { 
                ManagementObject["TcbTablePartitions"] = value;
            }
		}
		public uint? TcpTimedWaitDelay
		{
            get
            { 
                return ManagementObject["TcpTimedWaitDelay"] as uint?;
            }

			set
            { 
                ManagementObject["TcpTimedWaitDelay"] = value;
            }
		}	
            

        
        public SystemConfig_V2_Network(System.Management.ManagementObject obj)
        {
            // The reference is stored as given; if obj is null it is still accepted, and every
            // property access afterwards throws NullReferenceException.
            ManagementObject = obj;
        }

        public static IList<SystemConfig_V2_Network> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
			List<SystemConfig_V2_Network> results = new List<SystemConfig_V2_Network>();

			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + "\\Root\\WMI");
			// Connect runs before the searcher is built, so an unreachable host or a failed access
			// throws here; nothing is caught, and no partial list is returned.
			scope.Connect();

			string queryStr = "select * from SystemConfig_V2_Network";
			// The filter is appended verbatim as the WQL condition: "MaxUserPort > 5000" yields
			// "select * from SystemConfig_V2_Network where MaxUserPort > 5000". Both null and
			// empty leave out the where clause.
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
						results.Add(new SystemConfig_V2_Network(obj as ManagementObject));
					}
				}
			}

			return results;
		}
    }
}
