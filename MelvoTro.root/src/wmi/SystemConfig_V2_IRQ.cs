/*
 * Wraps objects of the WMI class SystemConfig_V2_IRQ from the root\WMI namespace and exposes their
 * properties as typed C# accessors. GetInstances connects to a machine, runs a select on that
 * class, and wraps each returned object. Every getter and setter goes straight through the wrapped
 * ManagementObject's indexer. The wrapper keeps no copy of its own, so each read shows the
 * object's current property value.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    public class SystemConfig_V2_IRQ
    {
        /// <summary>
        /// The live WMI object that all the properties below read from and write to; it is public
        /// and settable, so swapping it points the same wrapper at another instance.
        /// </summary>
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        public string DeviceDescription
		{
            get
            { 
                return ManagementObject["DeviceDescription"] as string;
            }

			set
            { 
                ManagementObject["DeviceDescription"] = value;
            }
		}
		public uint? DeviceDescriptionLen
		{
            get
            { 
                // The as-cast gives null both when the property has no value and when the boxed
                // value is not exactly a uint, so a null result does not tell those two cases
                // apart.
                return ManagementObject["DeviceDescriptionLen"] as uint?;
            }

			set
            { 
                ManagementObject["DeviceDescriptionLen"] = value;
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
		public ulong? IRQAffinity
		{
            get
            { 
                // Read as ulong?, so only a boxed 64-bit unsigned value comes through; a boxed
                // uint here would read as null.
                return ManagementObject["IRQAffinity"] as ulong?;
            }

			set
            { 
                ManagementObject["IRQAffinity"] = value;
            }
		}
		public uint? IRQNum
		{
            get
            { 
                return ManagementObject["IRQNum"] as uint?;
            }

			set
            { 
                ManagementObject["IRQNum"] = value;
            }
		}	
            

        
        public SystemConfig_V2_IRQ(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<SystemConfig_V2_IRQ> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
			List<SystemConfig_V2_IRQ> results = new List<SystemConfig_V2_IRQ>();

			// The path is "\\" + computerName + "\Root\WMI", so the default "." gives
			// \\.\Root\WMI, the local machine.
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + "\\Root\\WMI");
			scope.Connect();

			string queryStr = "select * from SystemConfig_V2_IRQ";
			if (!string.IsNullOrEmpty(filter))
				queryStr += " where " + filter;

			System.Management.ObjectQuery query = new ObjectQuery(queryStr);
			System.Management.ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			// TimeSpan's middle argument is minutes, so the default 20 limits the search to 20
			// minutes; scope.Connect above is not bounded by it.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			var e = searcher.Get();
			foreach (var obj in e)
			{
				results.Add(new SystemConfig_V2_IRQ(obj as ManagementObject));
			}

			return results;
		}
    }
}
