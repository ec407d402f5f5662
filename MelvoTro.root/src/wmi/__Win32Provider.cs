using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi {
	// __Win32Provider
    // derived from __Provider
	public class __Win32Provider {
		public ManagementObject ManagementObject { get; set; }
		public String ClientLoadableCLSID {
			get {
				return this.ManagementObject["ClientLoadableCLSID"] as String;
			}
			set {
				this.ManagementObject["ClientLoadableCLSID"] = value;
			}
		}
		public String CLSID {
			get {
				return this.ManagementObject["CLSID"] as String;
			}
			set {
				this.ManagementObject["CLSID"] = value;
			}
		}
		public Int32? Concurrency {
			get {
				return this.ManagementObject["Concurrency"] as Int32?;
			}
			set {
				this.ManagementObject["Concurrency"] = value;
			}
		}
		public String DefaultMachineName {
			get {
				return this.ManagementObject["DefaultMachineName"] as String;
			}
			set {
				this.ManagementObject["DefaultMachineName"] = value;
			}
		}
		public Boolean? Enabled {
			get {
				return this.ManagementObject["Enabled"] as Boolean?;
			}
			set {
				this.ManagementObject["Enabled"] = value;
			}
		}
		public String HostingModel {
			get {
				return this.ManagementObject["HostingModel"] as String;
			}
			set {
				this.ManagementObject["HostingModel"] = value;
			}
		}
		public Int32? ImpersonationLevel {
			get {
				return this.ManagementObject["ImpersonationLevel"] as Int32?;
			}
			set {
				this.ManagementObject["ImpersonationLevel"] = value;
			}
		}
		public Int32? InitializationReentrancy {
			get {
				return this.ManagementObject["InitializationReentrancy"] as Int32?;
			}
			set {
				this.ManagementObject["InitializationReentrancy"] = value;
			}
		}
		public DateTime? InitializationTimeoutInterval {
			get {
				if ( this.ManagementObject["InitializationTimeoutInterval"] != null ) {
					return (DateTime.MinValue.Add(ManagementDateTimeConverter.ToTimeSpan(this.ManagementObject["InitializationTimeoutInterval"] as String)));
				}
				return null;
			}
			set {
				this.ManagementObject["InitializationTimeoutInterval"] = value;
			}
		}
		public Boolean? InitializeAsAdminFirst {
			get {
				return this.ManagementObject["InitializeAsAdminFirst"] as Boolean?;
			}
			set {
				this.ManagementObject["InitializeAsAdminFirst"] = value;
			}
		}
		public String Name {
			get {
				return this.ManagementObject["Name"] as String;
			}
			set {
				this.ManagementObject["Name"] = value;
			}
		}
		public DateTime? OperationTimeoutInterval {
			get {
				if ( this.ManagementObject["OperationTimeoutInterval"] != null ) {
					return (DateTime.MinValue.Add(ManagementDateTimeConverter.ToTimeSpan(this.ManagementObject["OperationTimeoutInterval"] as String)));
				}
				return null;
			}
			set {
				this.ManagementObject["OperationTimeoutInterval"] = value;
			}
		}
		public Boolean? PerLocaleInitialization {
			get {
				return this.ManagementObject["PerLocaleInitialization"] as Boolean?;
			}
			set {
				this.ManagementObject["PerLocaleInitialization"] = value;
			}
		}
		public Boolean? PerUserInitialization {
			get {
				return this.ManagementObject["PerUserInitialization"] as Boolean?;
			}
			set {
				this.ManagementObject["PerUserInitialization"] = value;
			}
		}
		public Boolean? Pure {
			get {
				return this.ManagementObject["Pure"] as Boolean?;
			}
			set {
				this.ManagementObject["Pure"] = value;
			}
		}
		public String SecurityDescriptor {
			get {
				return this.ManagementObject["SecurityDescriptor"] as String;
			}
			set {
				this.ManagementObject["SecurityDescriptor"] = value;
			}
		}
		public Boolean? SupportsExplicitShutdown {
			get {
				return this.ManagementObject["SupportsExplicitShutdown"] as Boolean?;
			}
			set {
				this.ManagementObject["SupportsExplicitShutdown"] = value;
			}
		}
		public Boolean? SupportsExtendedStatus {
			get {
				return this.ManagementObject["SupportsExtendedStatus"] as Boolean?;
			}
			set {
				this.ManagementObject["SupportsExtendedStatus"] = value;
			}
		}
		public Boolean? SupportsQuotas {
			get {
				return this.ManagementObject["SupportsQuotas"] as Boolean?;
			}
			set {
				this.ManagementObject["SupportsQuotas"] = value;
			}
		}
		public Boolean? SupportsSendStatus {
			get {
				return this.ManagementObject["SupportsSendStatus"] as Boolean?;
			}
			set {
				this.ManagementObject["SupportsSendStatus"] = value;
			}
		}
		public Boolean? SupportsShutdown {
			get {
				return this.ManagementObject["SupportsShutdown"] as Boolean?;
			}
			set {
				this.ManagementObject["SupportsShutdown"] = value;
			}
		}
		public Boolean? SupportsThrottling {
			get {
				return this.ManagementObject["SupportsThrottling"] as Boolean?;
			}
			set {
				this.ManagementObject["SupportsThrottling"] = value;
			}
		}
		public DateTime? UnloadTimeout {
			get {
				if ( this.ManagementObject["UnloadTimeout"] != null ) {
					return (DateTime.MinValue.Add(ManagementDateTimeConverter.ToTimeSpan(this.ManagementObject["UnloadTimeout"] as String)));
				}
				return null;
			}
			set {
				this.ManagementObject["UnloadTimeout"] = value;
			}
		}
		public UInt32? Version {
			get {
				return this.ManagementObject["Version"] as UInt32?;
			}
			set {
				this.ManagementObject["Version"] = value;
			}
		}
        public __Win32Provider(ManagementObject obj) {
            ManagementObject = obj;
        }
		///* Enumerate instances of the WMI class. Example filter: "Name = 'C:'" */
		/// <summary>
		/// The computerName is the NetBIOS name or IP address of a machine for which you have administrative credentials.
		/// The filter is a WMI Query Language (WQL) filter string without the "select * from [WmiClassName] where" part, \n that would look like Select * from Win32_OperatingSystem where Name = 'Windows XP Prefessional'
		/// </summary>
		public static IList<__Win32Provider> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20) {
			List<__Win32Provider> wmiObjects = new List<__Win32Provider>();
			ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			managementScope.Connect();
            String query = "select * from __Win32Provider";
			if ( !String.IsNullOrEmpty(filter) ) {
				query = query + " where " + filter;
			}
			ObjectQuery objectQuery = new ObjectQuery(query);
			using ( ManagementObjectSearcher mos = new ManagementObjectSearcher(managementScope, objectQuery) ) {
				mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				using ( ManagementObjectCollection results = mos.Get() ) {
					foreach ( ManagementObject mo in results ) {
						wmiObjects.Add(new __Win32Provider(mo));
					}
				}
			}
			return wmiObjects;
		}
	}
}
