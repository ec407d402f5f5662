/*
 * Wraps SystemConfig_V2_Video objects from root\WMI. The five char-array properties,
 * AdapterString, BiosString, ChipType, DACType and DeviceId, go through
 * CIM_VolatileStorage.ToNullableCharArray. The six numeric properties are uint? values unboxed
 * with as-casts. GetInstances connects to the given machine, queries the class with an optional
 * filter, and wraps each result. Setters write into the wrapped ManagementObject only and are not
 * sent back to WMI.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    public class SystemConfig_V2_Video
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        public char?[] AdapterString
		{
            get
            { 
                // AdapterString, BiosString, ChipType, DACType and DeviceId all read their raw
                // values through the same char?[] conversion helper.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["AdapterString"]);
            }

			set
            { 
                ManagementObject["AdapterString"] = value;
            }
		}
		public char?[] BiosString
		{
            get
            { 
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["BiosString"]);
            }

			set
            { 
                ManagementObject["BiosString"] = value;
            }
		}
		public uint? BitsPerPixel
		{
            get
            { 
                // A missing value or one not boxed as uint reads as null.
                return ManagementObject["BitsPerPixel"] as uint?;
            }

			set
            { 
                ManagementObject["BitsPerPixel"] = value;
            }
		}	
		public char?[] ChipType
		{
            get
            { 
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["ChipType"]);
            }

			set
            { 
                ManagementObject["ChipType"] = value;
            }
		}
		public char?[] DACType
		{
            get
            { 
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["DACType"]);
            }

			set
            { 
                ManagementObject["DACType"] = value;
            }
		}
		public char?[] DeviceId
		{
            get
            { 
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["DeviceId"]);
            }

			set
            { 
                ManagementObject["DeviceId"] = value;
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
		public uint? MemorySize
		{
            get
            { 
                return ManagementObject["MemorySize"] as uint?;
            }

			set
            { 
                ManagementObject["MemorySize"] = value;
            }
		}
		public uint? StateFlags
		{
            get
            { 
                // StateFlags is separate from Flags above, and each reads its own WMI property.
                return ManagementObject["StateFlags"] as uint?;
            }

			set
            { 
                ManagementObject["StateFlags"] = value;
            }
		}
		public uint? VRefresh
		{
            get
            { 
                return ManagementObject["VRefresh"] as uint?;
            }

			set
            { 
                ManagementObject["VRefresh"] = value;
            }
		}
		public uint? XResolution
		{
            get
            { 
                // XResolution and YResolution are read separately, for example 1920 and 1080;
                // nothing here pairs or checks them.
                return ManagementObject["XResolution"] as uint?;
            }

			set
            { 
                ManagementObject["XResolution"] = value;
            }
		}
		public uint? YResolution
		{
            get
            { 
                return ManagementObject["YResolution"] as uint?;
            }

			set
            { 
                ManagementObject["YResolution"] = value;
            }
		}	
            

        
        public SystemConfig_V2_Video(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<SystemConfig_V2_Video> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
			List<SystemConfig_V2_Video> results = new List<SystemConfig_V2_Video>();

			// With computerName "." the path becomes \\.\Root\WMI.
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + "\\Root\\WMI");
			scope.Connect();

			string queryStr = "select * from SystemConfig_V2_Video";
			// A non-empty filter such as "BitsPerPixel = 32" is appended after " where ".
			if (!string.IsNullOrEmpty(filter))
				queryStr += " where " + filter;

			System.Management.ObjectQuery query = new ObjectQuery(queryStr);
			System.Management.ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			// The search is limited to connectTimeout minutes, 20 by default.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			// Get runs the query, and the loop wraps each returned item in order.
			var e = searcher.Get();
			foreach (var obj in e)
			{
				results.Add(new SystemConfig_V2_Video(obj as ManagementObject));
			}

			return results;
		}
    }
}
