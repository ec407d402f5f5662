using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi {
	// __Provider
    // derived from __SystemClass
	public class __Provider {
		public ManagementObject ManagementObject { get; set; }
		public String Name {
			get {
				return this.ManagementObject["Name"] as String;
			}
			set {
				this.ManagementObject["Name"] = value;
			}
		}
        public __Provider(ManagementObject obj) {
            ManagementObject = obj;
        }
		///* Enumerate instances of the WMI class. Example filter: "Name = 'C:'" */
		/// <summary>
		/// The computerName is the NetBIOS name or IP address of a machine for which you have administrative credentials.
		/// The filter is a WMI Query Language (WQL) filter string without the "select * from [WmiClassName] where" part, \n that would look like Select * from Win32_OperatingSystem where Name = 'Windows XP Prefessional'
		/// </summary>
		public static IList<__Provider> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20) {
			List<__Provider> wmiObjects = new List<__Provider>();
			ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			managementScope.Connect();
            String query = "select * from __Provider";
			if ( !String.IsNullOrEmpty(filter) ) {
				query = query + " where " + filter;
			}
			ObjectQuery objectQuery = new ObjectQuery(query);
			using ( ManagementObjectSearcher mos = new ManagementObjectSearcher(managementScope, objectQuery) ) {
				mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				using ( ManagementObjectCollection moc = mos.Get() ) {
					foreach ( ManagementObject mo in moc ) {
						wmiObjects.Add(new __Provider(mo));
					}
				}
			}
			return wmiObjects;
		}
	}
}
