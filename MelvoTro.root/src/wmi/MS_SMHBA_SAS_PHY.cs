/*
 * Exposes the root\wmi class MS_SMHBA_SAS_PHY, which holds the PHY identifier, the domain port WWN
 * and the hardware, programmed and negotiated link rates, as typed properties on a wrapped
 * ManagementObject. GetInstances connects to Root\WMI on a given machine, runs a select with an
 * optional filter and wraps each result in a list. Each getter reads the wrapped object on every
 * call, and setters write only into that local copy.
 */
namespace MelvoTro.root.wmi {
    using System;
    
    /// <summary>
    ///Generated class for WMI Class: root\wmi:MS_SMHBA_SAS_PHY
    ///</summary>
    public class MS_SMHBA_SAS_PHY {
        
        /// <summary>
        ///Initializes a new instance of MS_SMHBA_SAS_PHY, wrapping the provided class
        ///</summary>
		public MS_SMHBA_SAS_PHY(System.Management.ManagementObject obj) {
            // The object is kept without checks, and property access on a null object throws.
            this.ManagementObject = obj;
        }

        /// <summary>
        ///Get the underlying <see cref = "ManagementObject" /> that represents this WMI class
        ///</summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
		
		/// <summary>
		/// This property name is lowercase, unlike the others, and the same spelling is used for
		/// both the read and the write. The getter converts through
		/// CIM_VolatileStorage.ToNullableByteArray.
		/// </summary>
		public System.Nullable<byte>[] domainPortWWN {
			get {
				return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["domainPortWWN"]);
			}
			set {
				ManagementObject["domainPortWWN"] = value;
			}
		}
		
		/// <summary>
		/// The link-rate properties return the raw unsigned codes with no decoding. Each is null if
		/// unset or not a boxed uint.
		/// </summary>
		public System.Nullable<uint> HardwareMaxLinkRate {
			get {
				return ManagementObject["HardwareMaxLinkRate"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["HardwareMaxLinkRate"] = value;
			}
		}
		
		public System.Nullable<uint> HardwareMinLinkRate {
			get {
				return ManagementObject["HardwareMinLinkRate"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["HardwareMinLinkRate"] = value;
			}
		}
		
		public System.Nullable<uint> NegotiatedLinkRate {
			get {
				return ManagementObject["NegotiatedLinkRate"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["NegotiatedLinkRate"] = value;
			}
		}
		
		/// <summary>
		/// This cast needs a boxed byte, so a value boxed as any wider integer type reads back as
		/// null.
		/// </summary>
		public System.Nullable<byte> PhyIdentifier {
			get {
				return ManagementObject["PhyIdentifier"] as System.Nullable<byte>;
			}
			set {
				ManagementObject["PhyIdentifier"] = value;
			}
		}
		
		public System.Nullable<uint> ProgrammedMaxLinkRate {
			get {
				return ManagementObject["ProgrammedMaxLinkRate"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["ProgrammedMaxLinkRate"] = value;
			}
		}
		
		public System.Nullable<uint> ProgrammedMinLinkRate {
			get {
				return ManagementObject["ProgrammedMinLinkRate"] as System.Nullable<uint>;
			}
			set {
				ManagementObject["ProgrammedMinLinkRate"] = value;
			}
		}
        
        /// <summary>
        ///Enumerates all WMI objects of this type
        ///</summary>
        public static System.Collections.Generic.IList<MS_SMHBA_SAS_PHY> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<MS_SMHBA_SAS_PHY> collection = new System.Collections.Generic.List<MS_SMHBA_SAS_PHY>();
			// "." is the default machine name and gives \\.\Root\WMI, the local namespace.
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string className = "MS_SMHBA_SAS_PHY";
			string queryString = "select * from " + className;
			// The filter is appended verbatim, so it must be valid WQL WHERE text or the query
			// fails when it runs.
			if(!string.IsNullOrEmpty(filter))
				queryString += " where " + filter;
			System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
			// The searcher timeout is set in minutes from connectTimeout.
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach (System.Management.ManagementObject obj in searcher.Get())
				collection.Add(new MS_SMHBA_SAS_PHY(obj));
			return collection;
        }
    }
}
