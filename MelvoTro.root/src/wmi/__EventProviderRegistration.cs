using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi {
	// __EventProviderRegistration
    // derived from __ProviderRegistration
	public class __EventProviderRegistration {
		public ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// List of queries for which this provider supports events.
		/// </summary>
		public String[] EventQueryList {
			get {
				return this.ManagementObject["EventQueryList"] as String[];
			}
			set {
				this.ManagementObject["EventQueryList"] = value;
			}
		}
		/// <summary>
		/// pointer to __Provider instance implementing the actual provider object.
		/// </summary>
		public string provider {
			get {
				return this.ManagementObject["provider"] as string;
			}
			set {
				this.ManagementObject["provider"] = value;
			}
		}
        public __EventProviderRegistration(ManagementObject obj) {
            ManagementObject = obj;
        }
		///* Enumerate instances of the WMI class. Example filter: "Name = 'C:'" */
		/// <summary>
		/// The computerName is the NetBIOS name or IP address of a machine for which you have administrative credentials.
		/// The filter is a WMI Query Language (WQL) filter string without the "select * from [WmiClassName] where" part, \n that would look like Select * from Win32_OperatingSystem where Name = 'Windows XP Prefessional'
		/// </summary>
		public static IList<__EventProviderRegistration> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20) {
			List<__EventProviderRegistration> wmiObjects = new List<__EventProviderRegistration>();
			ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			managementScope.Connect();
            String query = "select * from __EventProviderRegistration";
			if ( !String.IsNullOrEmpty(filter) ) {
				query = query + " where " + filter;
			}
			ObjectQuery objectQuery = new ObjectQuery(query);
			ManagementObjectSearcher mos = new ManagementObjectSearcher(managementScope, objectQuery);
			mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach ( ManagementObject mo in mos.Get() ) {
				wmiObjects.Add(new __EventProviderRegistration(mo));
			}
			return wmiObjects;
		}
	}
}
