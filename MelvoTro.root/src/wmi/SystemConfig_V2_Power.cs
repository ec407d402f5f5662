/*
 * Wraps SystemConfig_V2_Power WMI objects from root\WMI. Nine properties map one-to-one onto
 * same-named WMI properties: Flags as uint? and eight byte? values, Pad1 to Pad3 and S1 to S5.
 * GetInstances connects, queries, and wraps each match in the order the searcher returns it.
 * Getters unbox with as-casts, and setters write back into the wrapped object's property bag.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    public class SystemConfig_V2_Power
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
                ManagementObject["Flags"] = value;
            }
		}
		public byte? Pad1
		{
            get
            { 
                // Pad1, Pad2 and Pad3 are exposed exactly as read; only a boxed byte yields a
                // value, and any other boxed type reads as null.
                return ManagementObject["Pad1"] as byte?;
            }

			set
            { 
                ManagementObject["Pad1"] = value;
            }
		}
		public byte? Pad2
		{
            get
            { 
                return ManagementObject["Pad2"] as byte?;
            }

			set
            { 
                ManagementObject["Pad2"] = value;
            }
		}
		public byte? Pad3
		{
            get
            { 
                return ManagementObject["Pad3"] as byte?;
            }

			set
            { 
                ManagementObject["Pad3"] = value;
            }
		}
		public byte? S1
		{
            get
            { 
                // S1 to S5 follow the same byte? pattern; each returns null when its property is
                // unset or not stored as a byte.
                return ManagementObject["S1"] as byte?;
            }

			set
            { 
                // Assigning a byte? boxes it before it reaches the indexer; a null value is passed
                // through as null.
                ManagementObject["S1"] = value;
            }
		}
		public byte? S2
		{
            get
            { 
                return ManagementObject["S2"] as byte?;
            }

			set
            { 
                ManagementObject["S2"] = value;
            }
		}
		public byte? S3
		{
            get
            { 
                return ManagementObject["S3"] as byte?;
            }

			set
            { 
                ManagementObject["S3"] = value;
            }
		}
		public byte? S4
		{
            get
            { 
                return ManagementObject["S4"] as byte?;
            }

			set
            { 
                ManagementObject["S4"] = value;
            }
		}
		public byte? S5
		{
            get
            { 
                return ManagementObject["S5"] as byte?;
            }

			set
            { 
                ManagementObject["S5"] = value;
            }
		}	
            

        
        public SystemConfig_V2_Power(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<SystemConfig_V2_Power> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
			List<SystemConfig_V2_Power> results = new List<SystemConfig_V2_Power>();

			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + "\\Root\\WMI");
			// Connect must come before the searcher uses the scope, and any failure here
			// propagates to the caller.
			scope.Connect();

			string queryStr = "select * from SystemConfig_V2_Power";
			// Example: filter "S3 = 1" produces "select * from SystemConfig_V2_Power where S3 =
			// 1".
			if (!string.IsNullOrEmpty(filter))
				queryStr += " where " + filter;

			System.Management.ObjectQuery query = new ObjectQuery(queryStr);
			using (System.Management.ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
			{
				// 20 by default, so the search options get a 20-minute timeout.
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

				using (var e = searcher.Get())
				{
					foreach (var obj in e)
					{
						// A result item that is not a ManagementObject becomes a wrapper holding
						// null, and its property reads would throw.
						results.Add(new SystemConfig_V2_Power(obj as ManagementObject));
					}
				}
			}

			return results;
		}
    }
}
