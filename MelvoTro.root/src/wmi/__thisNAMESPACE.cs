using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi {
	// __thisNAMESPACE
    // derived from __SystemClass
	public class __thisNAMESPACE {
		public ManagementObject ManagementObject { get; set; }
        public Byte?[] SECURITY_DESCRIPTOR {
            get {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(this.ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set {
                this.ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        public __thisNAMESPACE(ManagementObject obj) {
            ManagementObject = obj;
        }
		///* Enumerate instances of the WMI class. Example filter: "Name = 'C:'" */
		/// <summary>
		/// The computerName is the NetBIOS name or IP address of a machine for which you have administrative credentials.
		/// The filter is a WMI Query Language (WQL) filter string without the "select * from [WmiClassName] where" part, \n that would look like Select * from Win32_OperatingSystem where Name = 'Windows XP Prefessional'
		/// </summary>
		public static IList<__thisNAMESPACE> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20) {
			List<__thisNAMESPACE> wmiObjects = new List<__thisNAMESPACE>();
			ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			managementScope.Connect();
            String query = "select * from __thisNAMESPACE";
			if ( !String.IsNullOrEmpty(filter) ) {
				query = query + " where " + filter;
			}
			ObjectQuery objectQuery = new ObjectQuery(query);
			using ( ManagementObjectSearcher mos = new ManagementObjectSearcher(managementScope, objectQuery) ) {
				mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				using ( ManagementObjectCollection moc = mos.Get() ) {
					foreach ( ManagementObject mo in moc ) {
						wmiObjects.Add(new __thisNAMESPACE(mo));
					}
				}
			}
			return wmiObjects;
		}
	}
}
