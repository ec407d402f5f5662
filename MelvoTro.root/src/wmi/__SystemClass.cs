using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi {
	// __SystemClass
    // base class
	public class __SystemClass {
		public ManagementObject ManagementObject { get; set; }
        public __SystemClass(ManagementObject obj) {
            ManagementObject = obj;
        }
		///* Enumerate instances of the WMI class. Example filter: "Name = 'C:'" */
		/// <summary>
		/// The computerName is the NetBIOS name or IP address of a machine for which you have administrative credentials.
		/// The filter is a WMI Query Language (WQL) filter string without the "select * from [WmiClassName] where" part, \n that would look like Select * from Win32_OperatingSystem where Name = 'Windows XP Prefessional'
		/// </summary>
		public static IList<__SystemClass> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20) {
			List<__SystemClass> wmiObjects = new List<__SystemClass>();
			ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			managementScope.Connect();
            String query = "select * from __SystemClass";
			if ( !String.IsNullOrEmpty(filter) ) {
				query = query + " where " + filter;
			}
			ObjectQuery objectQuery = new ObjectQuery(query);
			ManagementObjectSearcher mos = new ManagementObjectSearcher(managementScope, objectQuery);
			mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach ( ManagementObject mo in mos.Get() ) {
				wmiObjects.Add(new __SystemClass(mo));
			}
			return wmiObjects;
		}
	}
}
