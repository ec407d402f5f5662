/*
 * Wraps WMI Win32_FolderRedirectionUserConfiguration instances from root\cimv2, exposing each
 * redirectable folder as an untyped property and two flags as nullable booleans. Every getter
 * reads and every setter writes the same named property on the wrapped ManagementObject; no member
 * here writes changes back to the machine. GetInstances queries the class on a chosen computer
 * with an optional where clause and returns one wrapper per result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_FolderRedirectionUserConfiguration
    {
        public ManagementObject ManagementObject { get; set; }
		public object AppDataRoaming
		{
			get
			{
				// The folder properties return the raw value with no cast, so callers must check
				// its runtime type themselves; the setters likewise store whatever object is
				// passed.
				return ManagementObject["AppDataRoaming"];
			}
			set
			{
				ManagementObject["AppDataRoaming"] = value;
			}
		}
		public object Contacts
		{
			get
			{
				return ManagementObject["Contacts"];
			}
			set
			{
				ManagementObject["Contacts"] = value;
			}
		}
		public object Desktop
		{
			get
			{
				return ManagementObject["Desktop"];
			}
			set
			{
				ManagementObject["Desktop"] = value;
			}
		}
		public object Documents
		{
			get
			{
				return ManagementObject["Documents"];
			}
			set
			{
				ManagementObject["Documents"] = value;
			}
		}
		public object Downloads
		{
			get
			{
				return ManagementObject["Downloads"];
			}
			set
			{
				ManagementObject["Downloads"] = value;
			}
		}
		public object Favorites
		{
			get
			{
				return ManagementObject["Favorites"];
			}
			set
			{
				ManagementObject["Favorites"] = value;
			}
		}
		public bool? IsConfiguredByWMI
		{
			get
			{
				// Unlike the folder properties, the two flags use an as-cast, giving null when the
				// value is absent or not a boxed bool.
				return ManagementObject["IsConfiguredByWMI"] as bool?;
			}
			set
			{
				ManagementObject["IsConfiguredByWMI"] = value;
			}
		}
		public object Links
		{
			get
			{
				return ManagementObject["Links"];
			}
			set
			{
				ManagementObject["Links"] = value;
			}
		}
		public object Music
		{
			get
			{
				return ManagementObject["Music"];
			}
			set
			{
				ManagementObject["Music"] = value;
			}
		}
		public object Pictures
		{
			get
			{
				return ManagementObject["Pictures"];
			}
			set
			{
				ManagementObject["Pictures"] = value;
			}
		}
		public bool? PrimaryComputerEnabled
		{
			get
			{
				return ManagementObject["PrimaryComputerEnabled"] as bool?;
			}
			set
			{
				ManagementObject["PrimaryComputerEnabled"] = value;
			}
		}
		public object SavedGames
		{
			get
			{
				return ManagementObject["SavedGames"];
			}
			set
			{
				ManagementObject["SavedGames"] = value;
			}
		}
		public object Searches
		{
			get
			{
				return ManagementObject["Searches"];
			}
			set
			{
				ManagementObject["Searches"] = value;
			}
		}
		public object StartMenu
		{
			get
			{
				return ManagementObject["StartMenu"];
			}
			set
			{
				ManagementObject["StartMenu"] = value;
			}
		}
		public object Videos
		{
			get
			{
				return ManagementObject["Videos"];
			}
			set
			{
				ManagementObject["Videos"] = value;
			}
		}
		public Win32_FolderRedirectionUserConfiguration(ManagementObject obj) => ManagementObject = obj;
        /// <summary>
        /// Parameters default to the local machine, no filter and a 20-minute query timeout.
        /// </summary>
        public static IList<Win32_FolderRedirectionUserConfiguration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var Instances = new List<Win32_FolderRedirectionUserConfiguration>();
  
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            
            string wmiQuery = "select * from Win32_FolderRedirectionUserConfiguration";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiQuery += " where " + filter;
            }
  
            var query = new ObjectQuery(wmiQuery);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // The TimeSpan(0, connectTimeout, 0) constructor reads connectTimeout as minutes;
                // it limits the query, while scope.Connect above runs with the scope's default
                // connection options.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var objectCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in objectCollection)
                    {
                        // Each wrapper keeps a reference to the enumerated ManagementObject, which
                        // is what its properties later read and write.
                        Instances.Add(new Win32_FolderRedirectionUserConfiguration(obj));
                    }
                }
            }
            
            return Instances;
        }
    }
}
