using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi {
	// __ObjectProviderRegistration
    // derived from __ProviderRegistration
	public class __ObjectProviderRegistration {
		public ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// InteractionType flag of CIM_WBEMProviderRegistration
		/// </summary>
		public Int32? InteractionType {
			get {
				return this.ManagementObject["InteractionType"] as Int32?;
			}
			set {
				this.ManagementObject["InteractionType"] = value;
			}
		}
		/// <summary>
		/// pointer to __Provider instance implementing the actual provider object
		/// </summary>
		public string provider {
			get {
				return this.ManagementObject["provider"] as string;
			}
			set {
				this.ManagementObject["provider"] = value;
			}
		}
		/// <summary>
		/// List of queries for which this provider supports complex query processing
		/// </summary>
		public String[] QuerySupportLevels {
			get {
				return this.ManagementObject["QuerySupportLevels"] as String[];
			}
			set {
				this.ManagementObject["QuerySupportLevels"] = value;
			}
		}
		/// <summary>
		/// Support for IWbemServices::SaveObjects() and DeleteObjects().
		/// </summary>
		public Boolean? SupportsBatching {
			get {
				return this.ManagementObject["SupportsBatching"] as Boolean?;
			}
			set {
				this.ManagementObject["SupportsBatching"] = value;
			}
		}
		/// <summary>
		/// Support for  IWbemServices::DeleteInstance().
		/// </summary>
		public Boolean? SupportsDelete {
			get {
				return this.ManagementObject["SupportsDelete"] as Boolean?;
			}
			set {
				this.ManagementObject["SupportsDelete"] = value;
			}
		}
		/// <summary>
		/// Support for IWbemServices::CreateInstanceEnum()
		/// </summary>
		public Boolean? SupportsEnumeration {
			get {
				return this.ManagementObject["SupportsEnumeration"] as Boolean?;
			}
			set {
				this.ManagementObject["SupportsEnumeration"] = value;
			}
		}
		/// <summary>
		/// Support for IWbemServices::GetObject()
		/// </summary>
		public Boolean? SupportsGet {
			get {
				return this.ManagementObject["SupportsGet"] as Boolean?;
			}
			set {
				this.ManagementObject["SupportsGet"] = value;
			}
		}
		/// <summary>
		/// Support for IWbemServices::PutInstance()
		/// </summary>
		public Boolean? SupportsPut {
			get {
				return this.ManagementObject["SupportsPut"] as Boolean?;
			}
			set {
				this.ManagementObject["SupportsPut"] = value;
			}
		}
		/// <summary>
		/// Support for transactions. Must always be False.
		/// </summary>
		public Boolean? SupportsTransactions {
			get {
				return this.ManagementObject["SupportsTransactions"] as Boolean?;
			}
			set {
				this.ManagementObject["SupportsTransactions"] = value;
			}
		}
        public __ObjectProviderRegistration(ManagementObject obj) {
            ManagementObject = obj;
        }
		///* Enumerate instances of the WMI class. Example filter: "Name = 'C:'" */
		/// <summary>
		/// The computerName is the NetBIOS name or IP address of a machine for which you have administrative credentials.
		/// The filter is a WMI Query Language (WQL) filter string without the "select * from [WmiClassName] where" part, \n that would look like Select * from Win32_OperatingSystem where Name = 'Windows XP Prefessional'
		/// </summary>
		public static IList<__ObjectProviderRegistration> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20) {
			List<__ObjectProviderRegistration> wmiObjects = new List<__ObjectProviderRegistration>();
			ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			managementScope.Connect();
            String query = "select * from __ObjectProviderRegistration";
			if ( !String.IsNullOrEmpty(filter) ) {
				query = query + " where " + filter;
			}
			ObjectQuery objectQuery = new ObjectQuery(query);
			using ( ManagementObjectSearcher mos = new ManagementObjectSearcher(managementScope, objectQuery) ) {
				mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				using ( ManagementObjectCollection results = mos.Get() ) {
					foreach ( ManagementObject mo in results ) {
						wmiObjects.Add(new __ObjectProviderRegistration(mo));
					}
				}
			}
			return wmiObjects;
		}
	}
}
