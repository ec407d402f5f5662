/*
 * Wraps one instance of the root\wmi class HBAFCPBindingEntry2 in typed properties and can list
 * every instance on a local or remote machine. GetInstances connects to the Root\WMI namespace,
 * runs a select query and wraps each result object. The properties then read from and write to
 * that stored ManagementObject. Nothing here calls Put, so any value written through a setter
 * changes only the local copy and not the provider.
 */
namespace MelvoTro.root.wmi {
    using System;
    
    /// <summary>
    ///Generated class for WMI Class: root\wmi:HBAFCPBindingEntry2
    ///</summary>
    public class HBAFCPBindingEntry2 {
        
        /// <summary>
        ///Initializes a new instance of HBAFCPBindingEntry2, wrapping the provided class
        ///</summary>
		public HBAFCPBindingEntry2(System.Management.ManagementObject obj) {
            // The object is stored without a null check, so a null argument makes every later
            // property access throw a NullReferenceException.
            this.ManagementObject = obj;
        }

        /// <summary>
        ///Get the underlying <see cref = "ManagementObject" /> that represents this WMI class
        ///</summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
		
		/// <summary>
		/// The value is returned as the raw object the property holds, with no conversion.
		/// </summary>
		public object FCPId {
			get {
				return (ManagementObject["FCPId"]);
			}
			set {
				ManagementObject["FCPId"] = value;
			}
		}
		
		/// <summary>
		/// The getter converts the raw value through CIM_VolatileStorage.ToNullableByteArray, while
		/// the setter stores the given array as it is.
		/// </summary>
		public System.Nullable<byte>[] Luid {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Luid"]);
			}
			set {
				ManagementObject["Luid"] = value;
			}
		}
		
		public object ScsiId {
			get {
				return (ManagementObject["ScsiId"]);
			}
			set {
				ManagementObject["ScsiId"] = value;
			}
		}
		
		/// <summary>
		/// The as-cast gives null when the property is unset or is boxed as a type other than uint.
		/// </summary>
		public System.Nullable<uint> Type {
			get {
				return ManagementObject["Type"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["Type"] = value;
			}
		}
        
        /// <summary>
        ///Enumerates all WMI objects of this type
        ///</summary>
        public static System.Collections.Generic.IList<HBAFCPBindingEntry2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<HBAFCPBindingEntry2> collection = new System.Collections.Generic.List<HBAFCPBindingEntry2>();
			// With the default computerName of "." the path becomes \\.\Root\WMI, which is the
			// local machine.
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string className = "HBAFCPBindingEntry2";
			string queryString = "select * from " + className;
			// A null or empty filter leaves the query unfiltered, and any other text is appended
			// verbatim as the WHERE clause.
			if(!string.IsNullOrEmpty(filter))
				queryString += " where " + filter;
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			// TimeSpan(0, connectTimeout, 0) counts minutes, so the default of 20 gives the
			// searcher a 20-minute timeout. scope.Connect above keeps its own default timeout.
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach (System.Management.ManagementObject obj in searcher.Get())
				collection.Add(new HBAFCPBindingEntry2(obj));
			return collection;
        }
    }
}
