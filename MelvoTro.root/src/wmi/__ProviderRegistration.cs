using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi {
	// __ProviderRegistration
    // derived from __SystemClass
	public class __ProviderRegistration {
		public ManagementObject ManagementObject { get; set; }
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
        public __ProviderRegistration(ManagementObject obj) {
            ManagementObject = obj;
        }
		///* Enumerate instances of the WMI class. Example filter: "Name = 'C:'" */
		/// <summary>
		/// The computerName is the NetBIOS name or IP address of a machine for which you have administrative credentials.
		/// The filter is a WMI Query Language (WQL) filter string without the "select * from [WmiClassName] where" part, \n that would look like Select * from Win32_OperatingSystem where Name = 'Windows XP Prefessional'
		/// </summary>
		public static IList<__ProviderRegistration> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20) {
			List<__ProviderRegistration> wmiObjects = new List<__ProviderRegistration>();
			ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			managementScope.Connect();
            String query = "select * from __ProviderRegistration";
			if ( !String.IsNullOrEmpty(filter) ) {
				query = query + " where " + filter;
			}
			ObjectQuery objectQuery = new ObjectQuery(query);
			using ( ManagementObjectSearcher mos = new ManagementObjectSearcher(managementScope, objectQuery) ) {
				mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				using ( ManagementObjectCollection results = mos.Get() ) {
					foreach ( ManagementObject mo in results ) {
						wmiObjects.Add(new __ProviderRegistration(mo));
					}
				}
			}
			return wmiObjects;
		}
	}
}
