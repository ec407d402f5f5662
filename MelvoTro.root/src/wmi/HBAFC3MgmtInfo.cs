/*
 * Wraps one WMI instance of the HBAFC3MgmtInfo class from the root\WMI namespace so its values can
 * be read and written as typed C# properties. GetInstances connects to a computer, runs a WQL
 * select over that class with an optional caller-supplied where clause, and wraps each returned
 * ManagementObject in a new instance. Every property accessor reads or writes the same wrapped
 * ManagementObject by property name, so the wrapper keeps no state of its own. Scalar values are
 * unboxed with as-casts, and the two byte-array values are converted through a helper in the cimv2
 * namespace.
 */
namespace MelvoTro.root.wmi {
    
    /// <summary>
    /// https://docs.microsoft.com/en-us/previous-versions/windows/desktop/fcadapterwmi/hbafc3mgmtinfo
    /// </summary>
    public class HBAFC3MgmtInfo {
    
        /// <summary>
        /// Create a new HBAFC3MgmtInfo object.
        /// </summary>
        /// <param name="obj">ManagementObject.</param>
        public HBAFC3MgmtInfo(System.Management.ManagementObject obj) {
            // No null check happens here; a null obj makes every property accessor below throw
            // when it dereferences ManagementObject.
            ManagementObject = obj;
        }

        /// <summary>
        /// Gets the underlying ManagementObject.
        /// </summary>
        public System.Management.ManagementObject ManagementObject {
            // The setter lets a caller swap the wrapped instance; each property accessor uses
            // whatever object is assigned at the moment it runs.
            get;
            set;
        }

        /// <summary>
        /// Retrieve all instances of HBAFC3MgmtInfo classes.
        /// </summary>
        /// <param name="computerName">Computer to connect. Default is local computer.</param>
        /// <param name="filter">Filter clause(without "where" keyword) to limit instances.</param>
        /// <param name="connectTimeout">Connection timeout in minutes. Default is 20 minutes.</param>
        /// <returns>HBAFC3MgmtInfo classes collection.</returns>
        public static System.Collections.Generic.IList<HBAFC3MgmtInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            // Filled in the order the WMI enumerator yields instances; a query that matches
            // nothing gives an empty list, not null.
            System.Collections.Generic.List<HBAFC3MgmtInfo> retVal = new System.Collections.Generic.List<HBAFC3MgmtInfo>();
            // The path is plain string concatenation: the default "." gives \\.\Root\WMI on the
            // local machine, and a name such as "srv01" gives \\srv01\Root\WMI.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(("\\\\" 
                            + (computerName + "\\Root\\WMI")));
            // Connecting first means an unreachable host or a missing namespace throws here,
            // before any query text is built.
            scope.Connect();
            string subpath = "select * from HBAFC3MgmtInfo";
            // A null or empty filter leaves the query unfiltered; any other text is appended
            // verbatim, so filter "PortId = 1" yields select * from HBAFC3MgmtInfo where PortId =
            // 1, and it must be valid WQL.
            if (!System.String.IsNullOrEmpty(filter)) {
                subpath = subpath + " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(subpath);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // The TimeSpan is (0 hours, connectTimeout minutes, 0 seconds), so 20 means twenty
            // minutes; it is set on the searcher's options after Connect has already returned.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0); // timeout = default 20 minutes
            // Each returned object is wrapped as is, with no filtering and no reading of its
            // properties at this point.
            foreach (System.Management.ManagementObject obj in searcher.Get()) {
                retVal.Add(new HBAFC3MgmtInfo(obj));
            }
            return retVal;
        }
    
        /// <summary>
        /// HBAFC3MgmtInfo.IPAddress.
        /// </summary>
        /// <value>WmiGenericLib.UInt8[] value for <c>IPAddress</c>.</value>
        [System.ComponentModel.DescriptionAttribute("HBAFC3MgmtInfo.IPAddress")]
        public System.Nullable<byte>[] IPAddress {
            get {
                // The raw property value is handed unchanged to ToNullableByteArray in the cimv2
                // namespace, and that helper's result is returned.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject.Properties["IPAddress"].Value);
            }
            set {
                // Assigning writes to the local property bag of the wrapped object; nothing in
                // this class sends the change back to the WMI provider.
                ManagementObject.Properties["IPAddress"].Value = value;
            }
        }
    
        /// <summary>
        /// HBAFC3MgmtInfo.IPVersion.
        /// </summary>
        /// <value>WmiGenericLib.UInt32 value for <c>IPVersion</c>.</value>
        [System.ComponentModel.DescriptionAttribute("HBAFC3MgmtInfo.IPVersion")]
        public System.Nullable<uint> IPVersion {
            get {
                // The as-cast yields null both when WMI reports no value and when the boxed value
                // is not exactly a uint, so null alone does not prove the property is unset.
                return (ManagementObject.Properties["IPVersion"].Value as System.Nullable<uint>);
            }
            set {
                ManagementObject.Properties["IPVersion"].Value = value;
            }
        }
    
        /// <summary>
        /// HBAFC3MgmtInfo.NumberOfAttachedNodes.
        /// </summary>
        /// <value>WmiGenericLib.UInt32 value for <c>NumberOfAttachedNodes</c>.</value>
        [System.ComponentModel.DescriptionAttribute("HBAFC3MgmtInfo.NumberOfAttachedNodes")]
        public System.Nullable<uint> NumberOfAttachedNodes {
            get {
                return (ManagementObject.Properties["NumberOfAttachedNodes"].Value as System.Nullable<uint>);
            }
            set {
                ManagementObject.Properties["NumberOfAttachedNodes"].Value = value;
            }
        }
    
        /// <summary>
        /// HBAFC3MgmtInfo.PortId.
        /// </summary>
        /// <value>WmiGenericLib.UInt32 value for <c>PortId</c>.</value>
        [System.ComponentModel.DescriptionAttribute("HBAFC3MgmtInfo.PortId")]
        public System.Nullable<uint> PortId {
            get {
                return (ManagementObject.Properties["PortId"].Value as System.Nullable<uint>);
            }
            set {
                ManagementObject.Properties["PortId"].Value = value;
            }
        }
    
        /// <summary>
        /// HBAFC3MgmtInfo.reserved.
        /// </summary>
        /// <value>WmiGenericLib.UInt32 value for <c>reserved</c>.</value>
        [System.ComponentModel.DescriptionAttribute("HBAFC3MgmtInfo.reserved")]
        public System.Nullable<uint> reserved {
            get {
                return (ManagementObject.Properties["reserved"].Value as System.Nullable<uint>);
            }
            set {
                ManagementObject.Properties["reserved"].Value = value;
            }
        }
    
        /// <summary>
        /// HBAFC3MgmtInfo.reserved1.
        /// </summary>
        /// <value>WmiGenericLib.UInt32 value for <c>reserved1</c>.</value>
        [System.ComponentModel.DescriptionAttribute("HBAFC3MgmtInfo.reserved1")]
        public System.Nullable<uint> reserved1 {
            get {
                return (ManagementObject.Properties["reserved1"].Value as System.Nullable<uint>);
            }
            set {
                ManagementObject.Properties["reserved1"].Value = value;
            }
        }
    
        /// <summary>
        /// HBAFC3MgmtInfo.TopologyDiscoveryFlags.
        /// </summary>
        /// <value>WmiGenericLib.UInt32 value for <c>TopologyDiscoveryFlags</c>.</value>
        [System.ComponentModel.DescriptionAttribute("HBAFC3MgmtInfo.TopologyDiscoveryFlags")]
        public System.Nullable<uint> TopologyDiscoveryFlags {
            get {
                return (ManagementObject.Properties["TopologyDiscoveryFlags"].Value as System.Nullable<uint>);
            }
            set {
                ManagementObject.Properties["TopologyDiscoveryFlags"].Value = value;
            }
        }
    
        /// <summary>
        /// HBAFC3MgmtInfo.UDPPort.
        /// </summary>
        /// <value>WmiGenericLib.UInt32 value for <c>UDPPort</c>.</value>
        [System.ComponentModel.DescriptionAttribute("HBAFC3MgmtInfo.UDPPort")]
        public System.Nullable<uint> UDPPort {
            get {
                return (ManagementObject.Properties["UDPPort"].Value as System.Nullable<uint>);
            }
            set {
                ManagementObject.Properties["UDPPort"].Value = value;
            }
        }
    
        /// <summary>
        /// HBAFC3MgmtInfo.UniqueAdapterId.
        /// </summary>
        /// <value>WmiGenericLib.UInt64 value for <c>UniqueAdapterId</c>.</value>
        [System.ComponentModel.DescriptionAttribute("HBAFC3MgmtInfo.UniqueAdapterId")]
        public System.Nullable<ulong> UniqueAdapterId {
            get {
                // This is the one 64-bit value here; the as-cast only succeeds for a boxed ulong,
                // and any other boxed integer type comes back as null.
                return (ManagementObject.Properties["UniqueAdapterId"].Value as System.Nullable<ulong>);
            }
            set {
                ManagementObject.Properties["UniqueAdapterId"].Value = value;
            }
        }
    
        /// <summary>
        /// HBAFC3MgmtInfo.unittype.
        /// </summary>
        /// <value>WmiGenericLib.UInt32 value for <c>unittype</c>.</value>
        [System.ComponentModel.DescriptionAttribute("HBAFC3MgmtInfo.unittype")]
        public System.Nullable<uint> unittype {
            get {
                return (ManagementObject.Properties["unittype"].Value as System.Nullable<uint>);
            }
            set {
                ManagementObject.Properties["unittype"].Value = value;
            }
        }
    
        /// <summary>
        /// HBAFC3MgmtInfo.wwn.
        /// </summary>
        /// <value>WmiGenericLib.UInt8[] value for <c>wwn</c>.</value>
        [System.ComponentModel.DescriptionAttribute("HBAFC3MgmtInfo.wwn")]
        public System.Nullable<byte>[] wwn {
            get {
                // Handled like IPAddress: the raw value goes through ToNullableByteArray, and the
                // setter stores the Nullable<byte> array exactly as given.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject.Properties["wwn"].Value);
            }
            set {
                ManagementObject.Properties["wwn"].Value = value;
            }
        }
    }
}
