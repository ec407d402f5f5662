/*
 * Wraps one WMI object of the MSMCAEvent_TLBError class from root\WMI and exposes its properties
 * as nullable typed members that read and write the stored ManagementObject. Integer values are
 * read with exact-type as-casts and the RawRecord byte array through a shared helper. GetInstances
 * connects to the machine, queries the class with an optional filter, and wraps each result; the
 * searcher and the result collection are disposed by their using blocks after the loop.
 */
namespace MelvoTro.root.wmi {
	//MSMCAEvent_TLBError class
	public class MSMCAEvent_TLBError {
		//ManagementObject
		public System.Management.ManagementObject ManagementObject { get; set;}
		//Property Active
		public System.Nullable<bool> Active {
			get  {
				// The as-cast yields null for a null value and for a value boxed as any type other
				// than bool.
				return this.ManagementObject["Active"] as System.Nullable<bool>;
			}
			set {
				this.ManagementObject["Active"] = value;
			}
		}
		//Property AdditionalErrors
		public System.Nullable<uint> AdditionalErrors {
			get  {
				// A value boxed as a type other than uint reads as null rather than being
				// converted.
				return this.ManagementObject["AdditionalErrors"] as System.Nullable<uint>;
			}
			set {
				this.ManagementObject["AdditionalErrors"] = value;
			}
		}
		//Property Address
		public System.Nullable<ulong> Address {
			get  {
				// Address is read as ulong?; the value must be boxed as ulong to come back
				// non-null.
				return this.ManagementObject["Address"] as System.Nullable<ulong>;
			}
			set {
				this.ManagementObject["Address"] = value;
			}
		}
		//Property Cpu
		public System.Nullable<uint> Cpu {
			get  {
				return this.ManagementObject["Cpu"] as System.Nullable<uint>;
			}
			set {
				this.ManagementObject["Cpu"] = value;
			}
		}
		//Property ErrorSeverity
		public System.Nullable<byte> ErrorSeverity {
			get  {
				// ErrorSeverity is a byte; a value boxed as a wider integer reads as null.
				return this.ManagementObject["ErrorSeverity"] as System.Nullable<byte>;
			}
			set {
				this.ManagementObject["ErrorSeverity"] = value;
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
		//Property LogToEventlog
		public System.Nullable<uint> LogToEventlog {
			get  {
				return this.ManagementObject["LogToEventlog"] as System.Nullable<uint>;
			}
			set {
				this.ManagementObject["LogToEventlog"] = value;
			}
		}
		//Property MemoryHierarchyLevel
		public System.Nullable<uint> MemoryHierarchyLevel {
			get  {
				return this.ManagementObject["MemoryHierarchyLevel"] as System.Nullable<uint>;
			}
			set {
				this.ManagementObject["MemoryHierarchyLevel"] = value;
			}
		}
		//Property RawRecord
		public System.Nullable<byte>[] RawRecord {
			get  {
				// RawRecord goes through CIM_VolatileStorage.ToNullableByteArray on read; the
				// setter stores the array as given.
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(this.ManagementObject["RawRecord"]);
			}
			set {
				this.ManagementObject["RawRecord"] = value;
			}
		}
		//Property RecordId
		public System.Nullable<ulong> RecordId {
			get  {
				return this.ManagementObject["RecordId"] as System.Nullable<ulong>;
			}
			set {
				this.ManagementObject["RecordId"] = value;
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
		//Property Size
		public System.Nullable<uint> Size {
			get  {
				// Size is read on its own; nothing here ties it to the RawRecord length.
				return this.ManagementObject["Size"] as System.Nullable<uint>;
			}
			set {
				this.ManagementObject["Size"] = value;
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
		//Property TransactionType
		public System.Nullable<uint> TransactionType {
			get  {
				// TransactionType and Type are independent uint values; the code attaches no
				// meaning to their numbers.
				return this.ManagementObject["TransactionType"] as System.Nullable<uint>;
			}
			set {
				this.ManagementObject["TransactionType"] = value;
			}
		}
		//Property Type
		public System.Nullable<uint> Type {
			get  {
				return this.ManagementObject["Type"] as System.Nullable<uint>;
			}
			set {
				this.ManagementObject["Type"] = value;
			}
		}

		//Constructor
		public MSMCAEvent_TLBError(System.Management.ManagementObject obj) {
			ManagementObject = obj;
		}

		//GetInstances
		public static System.Collections.Generic.IList<MSMCAEvent_TLBError> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<MSMCAEvent_TLBError> instances = new System.Collections.Generic.List<MSMCAEvent_TLBError>();
			// The default "." gives \\.\Root\WMI, the local machine.
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string queryString = $"select * from MSMCAEvent_TLBError";
			if (!string.IsNullOrEmpty(filter)) {
				// An empty filter leaves the query as "select * from MSMCAEvent_TLBError"; other
				// text follows "where" verbatim.
				queryString += $" where {filter}";
			}
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			using (System.Management.ManagementObjectSearcher objectSearcher = new System.Management.ManagementObjectSearcher(scope, query)) {
				// The minutes field takes connectTimeout, so the default 20 becomes 00:20:00.
				objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				// The collection is disposed only after the foreach has wrapped each object into
				// the list.
				using (System.Management.ManagementObjectCollection results = objectSearcher.Get()) {
					foreach(System.Management.ManagementObject ManagementObject in results) {
						instances.Add(new MSMCAEvent_TLBError(ManagementObject as System.Management.ManagementObject));
					}
				}
			}
			return instances;
		}
	}
}
