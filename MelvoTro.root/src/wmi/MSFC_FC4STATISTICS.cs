/*
 * Presents the five counters of the root\wmi class MSFC_FC4STATISTICS, namely request counts and
 * megabyte totals, as nullable ulong properties over a wrapped ManagementObject. GetInstances
 * opens Root\WMI on the given machine, selects instances with an optional WHERE clause and wraps
 * each one. The values are read from the wrapped object each time, so a wrapper reflects the
 * numbers as they were when WMI returned it.
 */
namespace MelvoTro.root.wmi {
    using System;
    
    /// <summary>
    ///Generated class for WMI Class: root\wmi:MSFC_FC4STATISTICS
    ///</summary>
    public class MSFC_FC4STATISTICS {
        
        /// <summary>
        ///Initializes a new instance of MSFC_FC4STATISTICS, wrapping the provided class
        ///</summary>
		public MSFC_FC4STATISTICS(System.Management.ManagementObject obj) {
            // Each property depends on this stored object, so it must not be null.
            this.ManagementObject = obj;
        }

        /// <summary>
        ///Get the underlying <see cref = "ManagementObject" /> that represents this WMI class
        ///</summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
		
		/// <summary>
		/// The as-cast yields null when the property is unset or is boxed as anything other than a
		/// ulong, for example a uint.
		/// </summary>
		public System.Nullable<ulong> ControlRequests {
			get {
				return ManagementObject["ControlRequests"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["ControlRequests"] = value;
			}
		}
		
		/// <summary>
		/// InputMegabytes and OutputMegabytes are returned exactly as stored, with no unit
		/// conversion.
		/// </summary>
		public System.Nullable<ulong> InputMegabytes {
			get {
				return ManagementObject["InputMegabytes"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["InputMegabytes"] = value;
			}
		}
		
		public System.Nullable<ulong> InputRequests {
			get {
				return ManagementObject["InputRequests"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["InputRequests"] = value;
			}
		}
		
		public System.Nullable<ulong> OutputMegabytes {
			get {
				return ManagementObject["OutputMegabytes"] as System.Nullable<ulong>;
			}
			// Assigning here changes only the local object, and WMI is not updated because nothing
			// calls Put.
			set {
				ManagementObject["OutputMegabytes"] = value;
			}
		}
		
		public System.Nullable<ulong> OutputRequests {
			get {
				return ManagementObject["OutputRequests"] as System.Nullable<ulong>;
			}
			set {
				ManagementObject["OutputRequests"] = value;
			}
		}
        
        /// <summary>
        ///Enumerates all WMI objects of this type
        ///</summary>
        public static System.Collections.Generic.IList<MSFC_FC4STATISTICS> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<MSFC_FC4STATISTICS> collection = new System.Collections.Generic.List<MSFC_FC4STATISTICS>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string className = "MSFC_FC4STATISTICS";
			// The query is "select * from MSFC_FC4STATISTICS", and a non-empty filter such as
			// "Active = TRUE" adds " where Active = TRUE".
			string queryString = "select * from " + className;
			if(!string.IsNullOrEmpty(filter))
				queryString += " where " + filter;
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			// The searcher timeout is built as minutes from connectTimeout.
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach (System.Management.ManagementObject obj in searcher.Get())
				collection.Add(new MSFC_FC4STATISTICS(obj));
			return collection;
        }
    }
}
