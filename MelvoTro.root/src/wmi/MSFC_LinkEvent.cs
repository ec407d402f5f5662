/*
 * Wraps one WMI object of the MSFC_LinkEvent class from root\WMI and exposes its properties, three
 * of them byte arrays, as typed members over the stored ManagementObject. GetInstances connects to
 * the target machine, builds "select * from MSFC_LinkEvent" plus any filter, and wraps every
 * returned object through the constructor. Getters convert on read and setters write values
 * unchanged into the same object.
 */
namespace MelvoTro.root.wmi {
	//MSFC_LinkEvent class
	public class MSFC_LinkEvent {
		//ManagementObject
		public System.Management.ManagementObject ManagementObject { get; set;}
		//Property Active
		public System.Nullable<bool> Active {
			get  {
				return this.ManagementObject["Active"] as System.Nullable<bool>;
			}
			set {
				this.ManagementObject["Active"] = value;
			}
		}
		//Property AdapterWWN
		public System.Nullable<byte>[] AdapterWWN {
			get  {
				// The raw value goes through CIM_VolatileStorage.ToNullableByteArray; the setter
				// below skips that conversion.
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(this.ManagementObject["AdapterWWN"]);
			}
			set {
				this.ManagementObject["AdapterWWN"] = value;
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
		//Property RLIRBuffer
		public System.Nullable<byte>[] RLIRBuffer {
			get  {
				// RLIRBuffer and RLIRBufferSize are separate properties; nothing here checks the
				// size against the array length.
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(this.ManagementObject["RLIRBuffer"]);
			}
			set {
				this.ManagementObject["RLIRBuffer"] = value;
			}
		}
		//Property RLIRBufferSize
		public System.Nullable<uint> RLIRBufferSize {
			get  {
				// The as-cast yields null unless the value is boxed exactly as uint.
				return this.ManagementObject["RLIRBufferSize"] as System.Nullable<uint>;
			}
			set {
				this.ManagementObject["RLIRBufferSize"] = value;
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
		public MSFC_LinkEvent(System.Management.ManagementObject obj) {
			ManagementObject = obj;
		}

		//GetInstances
		public static System.Collections.Generic.IList<MSFC_LinkEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<MSFC_LinkEvent> instances = new System.Collections.Generic.List<MSFC_LinkEvent>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// An explicit Connect makes connection failures surface here rather than during
			// enumeration.
			scope.Connect();
			string queryString = $"select * from MSFC_LinkEvent";
			if (!string.IsNullOrEmpty(filter)) {
				// The filter is appended verbatim: "Active = TRUE" gives select * from
				// MSFC_LinkEvent where Active = TRUE.
				queryString += $" where {filter}";
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			System.Management.ManagementObjectSearcher objectSearcher = new System.Management.ManagementObjectSearcher(scope, query);
			// TimeSpan(0, connectTimeout, 0) treats the argument as minutes: the default 20
			// becomes 00:20:00.
			objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject ManagementObject in objectSearcher.Get()) {
				instances.Add(new MSFC_LinkEvent(ManagementObject as System.Management.ManagementObject));
			}
			return instances;
		}
	}
}
