/*
 * Wraps the root\wmi class MSFC_FibrePortNPIVAttributes, covering the port's WWNN and WWPN, its
 * virtual port count and its VirtualPorts array, in typed properties. GetInstances connects to
 * Root\WMI, runs a select with an optional filter and wraps each result. Here the searcher and its
 * result collection are disposed when enumeration ends, while the wrapped objects stay in the
 * returned list.
 */
namespace MelvoTro.root.wmi {
    using System;
    
    /// <summary>
    ///Generated class for WMI Class: root\wmi:MSFC_FibrePortNPIVAttributes
    ///</summary>
    public class MSFC_FibrePortNPIVAttributes {
        
        /// <summary>
        ///Initializes a new instance of MSFC_FibrePortNPIVAttributes, wrapping the provided class
        ///</summary>
		public MSFC_FibrePortNPIVAttributes(System.Management.ManagementObject obj) {
            // The wrapped object is stored as given and is not checked for null.
            this.ManagementObject = obj;
        }

        /// <summary>
        ///Get the underlying <see cref = "ManagementObject" /> that represents this WMI class
        ///</summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
		
		public System.Nullable<bool> Active {
			get {
				return ManagementObject["Active"] as System.Nullable<bool>;
			}
			set {
				ManagementObject["Active"] = value;
			}
		}
		
		public string InstanceName {
			get {
				return ManagementObject["InstanceName"] as string;
			}
			set {
				ManagementObject["InstanceName"] = value;
			}
		}
		
		/// <summary>
		/// NumberVirtualPorts and the VirtualPorts array are read independently. Nothing here
		/// checks that the count matches the array length.
		/// </summary>
		public System.Nullable<uint> NumberVirtualPorts {
			get {
				return ManagementObject["NumberVirtualPorts"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["NumberVirtualPorts"] = value;
			}
		}
		
		/// <summary>
		/// The as object[] cast gives null when the property is unset or not an array of objects.
		/// The elements are returned without being wrapped.
		/// </summary>
		public object[] VirtualPorts {
			get {
				return ManagementObject["VirtualPorts"] as object[];
			}
			set {
				ManagementObject["VirtualPorts"] = value;
			}
		}
		
		/// <summary>
		/// Reads convert the property through CIM_VolatileStorage.ToNullableByteArray, and writes
		/// assign the Nullable&lt;byte&gt; array directly.
		/// </summary>
		public System.Nullable<byte>[] WWNN {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["WWNN"]);
			}
			set {
				ManagementObject["WWNN"] = value;
			}
		}
		
		public System.Nullable<byte>[] WWPN {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["WWPN"]);
			}
			set {
				ManagementObject["WWPN"] = value;
			}
		}
        
        /// <summary>
        ///Enumerates all WMI objects of this type
        ///</summary>
        public static System.Collections.Generic.IList<MSFC_FibrePortNPIVAttributes> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<MSFC_FibrePortNPIVAttributes> collection = new System.Collections.Generic.List<MSFC_FibrePortNPIVAttributes>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// Connect throws if the machine or namespace is unreachable, before any query runs.
			scope.Connect();
			string className = "MSFC_FibrePortNPIVAttributes";
			string queryString = "select * from " + className;
			// An empty or null filter leaves the query as "select * from
			// MSFC_FibrePortNPIVAttributes".
			if(!string.IsNullOrEmpty(filter))
				queryString += " where " + filter;
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			// The using blocks dispose the searcher and its ManagementObjectCollection after the
			// loop. The ManagementObjects added to the list are kept.
			using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query)) {
				// connectTimeout is applied as minutes to this search.
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (System.Management.ManagementObjectCollection results = searcher.Get()) {
					foreach (System.Management.ManagementObject obj in results)
						collection.Add(new MSFC_FibrePortNPIVAttributes(obj));
				}
			}
			return collection;
        }
    }
}
