/*
 * Wraps one WMI object of the MSMCAEvent_SwitchToCPEPolling class from root\WMI and exposes its
 * four properties as typed members over the stored ManagementObject. GetInstances connects to the
 * given machine, runs a select with an optional where clause, and wraps each returned object.
 * Getters convert with as-casts or the shared byte-array helper, and setters assign through the
 * ManagementObject indexer.
 */
namespace MelvoTro.root.wmi {
	//MSMCAEvent_SwitchToCPEPolling class
	public class MSMCAEvent_SwitchToCPEPolling {
		//ManagementObject
		public System.Management.ManagementObject ManagementObject { get; set;}
		//Property Active
		public System.Nullable<bool> Active {
			get  {
				// A null result covers both a null WMI value and a value not boxed as bool.
				return this.ManagementObject["Active"] as System.Nullable<bool>;
			}
			set {
				this.ManagementObject["Active"] = value;
			}
		}
		//Property InstanceName
		public string InstanceName {
			get  {
				return this.ManagementObject["InstanceName"] as string;
			}
			set {
				this.ManagementObject["InstanceName"] = value;
			}
		}
		//Property SECURITY_DESCRIPTOR
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR {
			get  {
				// The raw value goes through CIM_VolatileStorage.ToNullableByteArray, while the
				// setter below writes the array unchanged.
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(this.ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set {
				this.ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		//Property TIME_CREATED
		public System.Nullable<ulong> TIME_CREATED {
			get  {
				// The as-cast returns null unless the value is boxed as ulong.
				return this.ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
			}
			set {
				this.ManagementObject["TIME_CREATED"] = value;
			}
		}

		//Constructor
		public MSMCAEvent_SwitchToCPEPolling(System.Management.ManagementObject obj) {
			ManagementObject = obj;
		}

		//GetInstances
		public static System.Collections.Generic.IList<MSMCAEvent_SwitchToCPEPolling> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<MSMCAEvent_SwitchToCPEPolling> instances = new System.Collections.Generic.List<MSMCAEvent_SwitchToCPEPolling>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// The explicit Connect surfaces an unreachable host or namespace before the query is
			// built.
			scope.Connect();
			string queryString = $"select * from MSMCAEvent_SwitchToCPEPolling";
			if (!string.IsNullOrEmpty(filter)) {
				// The filter is appended after "where" without change, so it must be valid WQL for
				// this class.
				queryString += $" where {filter}";
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			System.Management.ManagementObjectSearcher objectSearcher = new System.Management.ManagementObjectSearcher(scope, query);
			// connectTimeout sets minutes: passing 1 gives a one-minute search timeout.
			objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject ManagementObject in objectSearcher.Get()) {
				instances.Add(new MSMCAEvent_SwitchToCPEPolling(ManagementObject as System.Management.ManagementObject));
			}
			return instances;
		}
	}
}
