/*
 * Wraps one WMI object of the MSFC_TargetEvent class from root\WMI and exposes its properties,
 * including two byte arrays, as nullable members that read and write the stored ManagementObject.
 * GetInstances connects to a machine, queries the class with an optional where clause, and wraps
 * each result into a list. Every accessor reads or writes that one ManagementObject by property
 * name.
 */
namespace MelvoTro.root.wmi {
	//MSFC_TargetEvent class
	public class MSFC_TargetEvent {
		//ManagementObject
		public System.Management.ManagementObject ManagementObject { get; set;}
		//Property Active
		public System.Nullable<bool> Active {
			get  {
				// The as-cast returns null both for a null value and for one not boxed as bool.
				return this.ManagementObject["Active"] as System.Nullable<bool>;
			}
			set {
				this.ManagementObject["Active"] = value;
			}
		}
		//Property DiscoveredPortWWN
		public System.Nullable<byte>[] DiscoveredPortWWN {
			get  {
				// The helper CIM_VolatileStorage.ToNullableByteArray turns the raw value into the
				// returned array.
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(this.ManagementObject["DiscoveredPortWWN"]);
			}
			set {
				// The array is stored as given, without the conversion applied on read.
				this.ManagementObject["DiscoveredPortWWN"] = value;
			}
		}
		//Property EventType
		public System.Nullable<uint> EventType {
			get  {
				return this.ManagementObject["EventType"] as System.Nullable<uint>;
			}
			set {
				this.ManagementObject["EventType"] = value;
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
		//Property PortWWN
		public System.Nullable<byte>[] PortWWN {
			get  {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(this.ManagementObject["PortWWN"]);
			}
			set {
				this.ManagementObject["PortWWN"] = value;
			}
		}
		//Property SECURITY_DESCRIPTOR
		public System.Nullable<byte>[] SECURITY_DESCRIPTOR {
			get  {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(this.ManagementObject["SECURITY_DESCRIPTOR"]);
			}
			set {
				this.ManagementObject["SECURITY_DESCRIPTOR"] = value;
			}
		}
		//Property TIME_CREATED
		public System.Nullable<ulong> TIME_CREATED {
			get  {
				return this.ManagementObject["TIME_CREATED"] as System.Nullable<ulong>;
			}
			set {
				this.ManagementObject["TIME_CREATED"] = value;
			}
		}

		//Constructor
		public MSFC_TargetEvent(System.Management.ManagementObject obj) {
			ManagementObject = obj;
		}

		//GetInstances
		public static System.Collections.Generic.IList<MSFC_TargetEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<MSFC_TargetEvent> instances = new System.Collections.Generic.List<MSFC_TargetEvent>();
			// The scope path is \\ + computerName + \Root\WMI, so the default "." addresses the
			// local machine.
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string queryString = $"select * from MSFC_TargetEvent";
			if (!string.IsNullOrEmpty(filter)) {
				// An empty or null filter leaves the query unfiltered; any other text follows
				// "where" unchanged.
				queryString += $" where {filter}";
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			System.Management.ManagementObjectSearcher objectSearcher = new System.Management.ManagementObjectSearcher(scope, query);
			// connectTimeout is counted in minutes for the search timeout.
			objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject ManagementObject in objectSearcher.Get()) {
				instances.Add(new MSFC_TargetEvent(ManagementObject as System.Management.ManagementObject));
			}
			return instances;
		}
	}
}
