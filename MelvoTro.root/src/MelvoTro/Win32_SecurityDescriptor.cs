using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro {
	// Win32_SecurityDescriptor
	public class Win32_SecurityDescriptor {
		public ManagementObject ManagementObject { get; set; }
		public UInt32? ControlFlags {
			get {
				return this.ManagementObject["ControlFlags"] as UInt32?;
			}
			set {
				this.ManagementObject["ControlFlags"] = value;
			}
		}
        public object[] DACL {
            get {
                return this.ManagementObject["DACL"] as object[];
            }
            set {
                this.ManagementObject["DACL"] = value;
            }
        }
        public object Group {
            get {
                return this.ManagementObject["Group"];
            }
            set {
                this.ManagementObject["Group"] = value;
            }
        }
        public object Owner {
            get {
                return this.ManagementObject["Owner"];
            }
            set {
                this.ManagementObject["Owner"] = value;
            }
        }
        public object[] SACL {
            get {
                return this.ManagementObject["SACL"] as object[];
            }
            set {
                this.ManagementObject["SACL"] = value;
            }
        }
		public UInt64? TIME_CREATED {
			get {
				return this.ManagementObject["TIME_CREATED"] as UInt64?;
			}
			set {
				this.ManagementObject["TIME_CREATED"] = value;
			}
		}
        public Win32_SecurityDescriptor(ManagementObject obj) {
            ManagementObject = obj;
        }
		///* Enumerate instances of the WMI class. Example filter: "Name = 'C:'" */
		/// <summary>
		/// The computerName is the NetBIOS name or IP address of a machine for which you have administrative credentials.
		/// The filter is a WMI Query Language (WQL) filter string without the "select * from [WmiClassName] where" part, \n that would look like Select * from Win32_OperatingSystem where Name = 'Windows XP Prefessional'
		/// </summary>
		public static IList<Win32_SecurityDescriptor> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20) {
			List<Win32_SecurityDescriptor> wmiObjects = new List<Win32_SecurityDescriptor>();
			ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			managementScope.Connect();
            String query = "select * from Win32_SecurityDescriptor";
			if ( !String.IsNullOrEmpty(filter) ) {
				query = query + " where " + filter;
			}
			ObjectQuery objectQuery = new ObjectQuery(query);
			using ( ManagementObjectSearcher mos = new ManagementObjectSearcher(managementScope, objectQuery) ) {
				mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				using ( ManagementObjectCollection moc = mos.Get() ) {
					foreach ( ManagementObject mo in moc ) {
						wmiObjects.Add(new Win32_SecurityDescriptor(mo));
					}
				}
			}
			return wmiObjects;
		}
	}
}
