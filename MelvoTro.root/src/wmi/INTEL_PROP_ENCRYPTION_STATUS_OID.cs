/*
 * Wraps instances of the root\wmi class INTEL_PROP_ENCRYPTION_STATUS_OID and exposes Active,
 * EncryptionStatus and InstanceName as typed properties. GetInstances queries Root\WMI on the
 * chosen machine and wraps each returned object. The properties then read from and write to the
 * wrapped ManagementObject.
 */
namespace MelvoTro.root.wmi {
    using System;
    
    /// <summary>
    ///Generated class for WMI Class: root\wmi:INTEL_PROP_ENCRYPTION_STATUS_OID
    ///</summary>
    public class INTEL_PROP_ENCRYPTION_STATUS_OID {
        
        /// <summary>
        ///Initializes a new instance of INTEL_PROP_ENCRYPTION_STATUS_OID, wrapping the provided class
        ///</summary>
		public INTEL_PROP_ENCRYPTION_STATUS_OID(System.Management.ManagementObject obj) {
            // No validation is done, and a null object makes each property access throw.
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
		
		/// <summary>
		/// EncryptionStatus is passed through as the raw unsigned number with no mapping to names.
		/// It is null if unset or not a boxed uint.
		/// </summary>
		public System.Nullable<uint> EncryptionStatus {
			get {
				return ManagementObject["EncryptionStatus"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["EncryptionStatus"] = value;
			}
		}
		
		public string InstanceName {
			get {
				return ManagementObject["InstanceName"] as string;
			}
			// The write lands only in the local ManagementObject, since no Put call follows.
			set {
				ManagementObject["InstanceName"] = value;
			}
		}
        
        /// <summary>
        ///Enumerates all WMI objects of this type
        ///</summary>
        public static System.Collections.Generic.IList<INTEL_PROP_ENCRYPTION_STATUS_OID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<INTEL_PROP_ENCRYPTION_STATUS_OID> collection = new System.Collections.Generic.List<INTEL_PROP_ENCRYPTION_STATUS_OID>();
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// Connect runs before the query and throws if the namespace cannot be opened, so no
			// partial list is returned on that failure.
			scope.Connect();
			string className = "INTEL_PROP_ENCRYPTION_STATUS_OID";
			string queryString = "select * from " + className;
			// The filter text is appended unchanged after " where ".
			if(!string.IsNullOrEmpty(filter))
				queryString += " where " + filter;
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			// The timeout is set in minutes, so 20 becomes 20 minutes.
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			// Each result object is wrapped in order, and an empty result yields an empty list
			// rather than null.
			foreach (System.Management.ManagementObject obj in searcher.Get())
				collection.Add(new INTEL_PROP_ENCRYPTION_STATUS_OID(obj));
			return collection;
        }
    }
}
