/*
 * Wraps one WMI object of the MSBatteryClassEvent class from root\WMI, exposing only its two
 * properties as typed members over the stored ManagementObject. GetInstances queries the class
 * with an optional filter and wraps each result. The searcher and the result collection are scoped
 * in using blocks, so both are disposed once the loop has wrapped every object.
 */
namespace MelvoTro.root.wmi {
	//MSBatteryClassEvent class
	public class MSBatteryClassEvent {
		//ManagementObject
		public System.Management.ManagementObject ManagementObject { get; set;}
		//Property SECURITY_DESCRIPTOR
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR {
			get  {
				// The raw property value goes through CIM_VolatileStorage.ToNullableByteArray; the
				// setter writes the array as given.
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(this.ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set {
				this.ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		//Property TIME_CREATED
		public System.Nullable<ulong> TIME_CREATED {
			get  {
				// The as-cast yields null unless the value is boxed exactly as ulong.
				return this.ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
			}
			set {
				this.ManagementObject["TIME_CREATED"] = value;
			}
		}

		//Constructor
		public MSBatteryClassEvent(System.Management.ManagementObject obj) {
			ManagementObject = obj;
		}

		//GetInstances
		public static System.Collections.Generic.IList<MSBatteryClassEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<MSBatteryClassEvent> instances = new System.Collections.Generic.List<MSBatteryClassEvent>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string queryString = $"select * from MSBatteryClassEvent";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += $" where {filter}";
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			using (System.Management.ManagementObjectSearcher objectSearcher = new System.Management.ManagementObjectSearcher(scope, query)) {
				// The TimeSpan minutes slot receives connectTimeout, so the default 20 means
				// twenty minutes.
				objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				// Disposing the collection here ends the enumeration only after the foreach has
				// copied each object into the list.
				using (System.Management.ManagementObjectCollection results = objectSearcher.Get()) {
					foreach(System.Management.ManagementObject ManagementObject in results) {
						instances.Add(new MSBatteryClassEvent(ManagementObject as System.Management.ManagementObject));
					}
				}
			}
			return instances;
		}
	}
}
