/*
 * Exposes the properties of the root\wmi class INTEL_CURRENT_PROFILE_OID as typed members over a
 * wrapped ManagementObject, and finds instances with a WQL select. Callers get wrappers from
 * GetInstances, or wrap an object they already hold, and then read values such as Active,
 * ChannelID and ESSID. Each getter reads the live property bag of the wrapped object on every
 * call, so nothing is cached. Setters write only into that in-memory object, because nothing here
 * commits changes back to WMI.
 */
namespace MelvoTro.root.wmi {
    using System;
    
    /// <summary>
    ///Generated class for WMI Class: root\wmi:INTEL_CURRENT_PROFILE_OID
    ///</summary>
    public class INTEL_CURRENT_PROFILE_OID {
        
        /// <summary>
        ///Initializes a new instance of INTEL_CURRENT_PROFILE_OID, wrapping the provided class
        ///</summary>
		public INTEL_CURRENT_PROFILE_OID(System.Management.ManagementObject obj) {
            // The given object is kept as is. Every property dereferences it, so a null here
            // surfaces as a NullReferenceException on the first property read or write.
            this.ManagementObject = obj;
        }

        /// <summary>
        ///Get the underlying <see cref = "ManagementObject" /> that represents this WMI class
        ///</summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
		
		/// <summary>
		/// The getter returns null both when the property has no value and when the stored object
		/// is not a boxed bool.
		/// </summary>
		public System.Nullable<bool> Active {
			get {
				return ManagementObject["Active"] as System.Nullable<bool>;
			}
			set {
				ManagementObject["Active"] = value;
			}
		}
		
		public System.Nullable<uint> ChannelID {
			get {
				return ManagementObject["ChannelID"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["ChannelID"] = value;
			}
		}
		
		/// <summary>
		/// Byte-array properties such as this one go through
		/// CIM_VolatileStorage.ToNullableByteArray on read. On write, the Nullable&lt;byte&gt;
		/// array is assigned straight into the property.
		/// </summary>
		public System.Nullable<byte>[] ESSID {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["ESSID"]);
			}
			set {
				ManagementObject["ESSID"] = value;
			}
		}
		
		/// <summary>
		/// The as string cast returns null instead of throwing if the property is missing its value
		/// or holds a non-string.
		/// </summary>
		public string InstanceName {
			get {
				return ManagementObject["InstanceName"] as string;
			}
			set {
				ManagementObject["InstanceName"] = value;
			}
		}
		
		public System.Nullable<byte>[] MandatoryBSSID {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["MandatoryBSSID"]);
			}
			set {
				ManagementObject["MandatoryBSSID"] = value;
			}
		}
		
		public System.Nullable<uint> NetworkType {
			get {
				return ManagementObject["NetworkType"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["NetworkType"] = value;
			}
		}
		
		public System.Nullable<byte>[] PreferredBSSID {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["PreferredBSSID"]);
			}
			set {
				ManagementObject["PreferredBSSID"] = value;
			}
		}
		
		public System.Nullable<byte>[] ProfileName {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["ProfileName"]);
			}
			set {
				ManagementObject["ProfileName"] = value;
			}
		}
        
        /// <summary>
        ///Enumerates all WMI objects of this type
        ///</summary>
        public static System.Collections.Generic.IList<INTEL_CURRENT_PROFILE_OID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<INTEL_CURRENT_PROFILE_OID> collection = new System.Collections.Generic.List<INTEL_CURRENT_PROFILE_OID>();
			// The scope is built from "\\" + computerName + "\Root\WMI". For example, a
			// computerName of "srv1" targets \\srv1\Root\WMI, and Connect throws there if the
			// machine or namespace cannot be reached.
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string className = "INTEL_CURRENT_PROFILE_OID";
			string queryString = "select * from " + className;
			// For example, filter "Active = TRUE" produces "select * from
			// INTEL_CURRENT_PROFILE_OID where Active = TRUE". An empty filter selects every
			// instance.
			if(!string.IsNullOrEmpty(filter))
				queryString += " where " + filter;
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			// The connectTimeout value is used as minutes in this TimeSpan.
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach (System.Management.ManagementObject obj in searcher.Get())
				collection.Add(new INTEL_CURRENT_PROFILE_OID(obj));
			return collection;
        }
    }
}
