/*
 * Wraps one WmiMonitorSupportedDisplayFeatures instance from Root\WMI, exposing its feature flags
 * as nullable bools and its display type as a nullable byte. GetInstances connects to the named
 * computer, builds a WQL select with an optional where clause and wraps each result. Every
 * property works on the wrapped ManagementObject's indexer, so changes stay in that object and the
 * wrapper keeps no copies.
 */
using System;
using System.Management;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	// WmiMonitorSupportedDisplayFeatures
    public class WmiMonitorSupportedDisplayFeatures
    {
		public System.Management.ManagementObject ManagementObject { get; set; }
		
        public bool? ActiveOffSupported
        {
            get
            {				
                return ManagementObject["ActiveOffSupported"] as bool?;	
            }
			set
            {
                // The new value is written to the in-memory object only. Nothing in this class
                // calls Put to save it back to WMI.
                ManagementObject["ActiveOffSupported"] = value;
            }
        }

        public byte? DisplayType
        {
            get
            {				
                // The cast succeeds only for a boxed byte. Any other boxed type, or a null value,
                // reads as null.
                return ManagementObject["DisplayType"] as byte?;	
            }
			set
            {
                ManagementObject["DisplayType"] = value;
            }
        }

        public bool? GTFSupported
        {
            get
            {				
                return ManagementObject["GTFSupported"] as bool?;	
            }
			set
            {
                ManagementObject["GTFSupported"] = value;
            }
        }

        public bool? HasPreferredTimingMode
        {
            get
            {				
                return ManagementObject["HasPreferredTimingMode"] as bool?;	
            }
			set
            {
                ManagementObject["HasPreferredTimingMode"] = value;
            }
        }

        public bool? sRGBSupported
        {
            get
            {				
                return ManagementObject["sRGBSupported"] as bool?;	
            }
			set
            {
                ManagementObject["sRGBSupported"] = value;
            }
        }

        public bool? StandbySupported
        {
            get
            {				
                return ManagementObject["StandbySupported"] as bool?;	
            }
			set
            {
                ManagementObject["StandbySupported"] = value;
            }
        }

        public bool? SuspendSupported
        {
            get
            {				
                return ManagementObject["SuspendSupported"] as bool?;	
            }
			set
            {
                ManagementObject["SuspendSupported"] = value;
            }
        }
		
		public WmiMonitorSupportedDisplayFeatures(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns a list of all WmiMonitorSupportedDisplayFeatures instances.
		/// </summary>
		/// <param name="computerName">Target computer name. The default value is the current computer.</param>
		/// <param name="filter">WMI query filter. For example 'PropertyName = PropertyValue'.</param>
		/// <param name="connectTimeout">Query timeout in minutes. The default is 20 minutes.</param>
		/// <returns></returns>
		public static IList<WmiMonitorSupportedDisplayFeatures> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<WmiMonitorSupportedDisplayFeatures> list = new List<WmiMonitorSupportedDisplayFeatures>();
			var path = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// Connect throws on failure, so callers should expect exceptions here rather than an
			// empty result.
			path.Connect();

			string wql = "select * from WmiMonitorSupportedDisplayFeatures";
			if (!string.IsNullOrEmpty(filter))
			{
				// A filter such as "StandbySupported = TRUE" becomes "select * from
				// WmiMonitorSupportedDisplayFeatures where StandbySupported = TRUE".
				wql += " where " + filter;
			}

			var query = new ObjectQuery(wql);
			var searcher = new ManagementObjectSearcher(path, query);
			// With the default of 20, the searcher waits up to 20 minutes; this limit applies only
			// to the query, not to the connection above.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get())
			{
				list.Add(new WmiMonitorSupportedDisplayFeatures(obj));
			}
			// Returns one wrapper per instance Get yielded, or an empty list if there were none.
			return list;
		}
	}
}
