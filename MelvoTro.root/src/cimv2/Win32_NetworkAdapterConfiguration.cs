/*
 * Wraps one WMI Win32_NetworkAdapterConfiguration object from System.Management behind typed
 * properties and methods. GetInstances connects to root\cimv2 on a named computer, runs a WQL
 * select with an optional where clause, and wraps each returned ManagementObject. That
 * ManagementObject property is the only state; every property accessor and instance method reads
 * or writes it by WMI property or method name. Instance methods fetch the input parameters of a
 * WMI method, fill them from their arguments, invoke the method on the wrapped object and return
 * its ReturnValue. Static methods do the same against the class path on a given computer, so they
 * need no wrapped instance.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    
    /// <summary>
    /// Holds nothing beyond the wrapped object. Property types are nullable for two reasons: a WMI
    /// property can hold null, and each read uses an as cast, which yields null instead of throwing
    /// when the boxed value has another type.
    /// </summary>
    public class Win32_NetworkAdapterConfiguration {
        
        /// <summary>
        /// The constructor sets this, and the public setter lets a caller swap it later. Every
        /// property accessor and instance method dereferences it, so each of them throws
        /// NullReferenceException while it is null; the static methods do not touch it.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Most scalar properties below follow this shape. The indexer fetches the boxed value by
        /// its WMI name, and as bool? turns a null value, or a value boxed as any other type, into
        /// null.
        /// </summary>
        public bool? ArpAlwaysSourceRoute {
            get {
                return (ManagementObject["ArpAlwaysSourceRoute"] as bool?);
            }
            set {
                // Assigning changes only the in-memory copy held by ManagementObject; the change
                // reaches WMI only once Put is called on that object. A null value stores a null
                // property value, which clears it in that copy.
                ManagementObject["ArpAlwaysSourceRoute"] = value;
            }
        }
        
        /// <summary>
        /// Same read and write shape as ArpAlwaysSourceRoute. The static SetArpUseEtherSNAP is the
        /// path that changes this setting through a WMI method call.
        /// </summary>
        public bool? ArpUseEtherSNAP {
            get {
                return (ManagementObject["ArpUseEtherSNAP"] as bool?);
            }
            set {
                ManagementObject["ArpUseEtherSNAP"] = value;
            }
        }
        
        /// <summary>
        /// String properties use as string, so a null WMI value, or one boxed as a non-string type,
        /// comes back as null rather than as an empty string.
        /// </summary>
        public string Caption {
            get {
                return (ManagementObject["Caption"] as string);
            }
            set {
                ManagementObject["Caption"] = value;
            }
        }
        
        /// <summary>
        /// The path string is returned as stored, with no check that it exists on disk;
        /// SetDatabasePath is the class-level call that changes it through WMI.
        /// </summary>
        public string DatabasePath {
            get {
                return (ManagementObject["DatabasePath"] as string);
            }
            set {
                ManagementObject["DatabasePath"] = value;
            }
        }
        
        /// <summary>
        /// Read as bool?, so an adapter whose WMI value is null reports null rather than false;
        /// callers that treat null as false must do so themselves.
        /// </summary>
        public bool? DeadGWDetectEnabled {
            get {
                return (ManagementObject["DeadGWDetectEnabled"] as bool?);
            }
            set {
                ManagementObject["DeadGWDetectEnabled"] = value;
            }
        }
        
        /// <summary>
        /// Array properties read the value with as string[]. When WMI holds null, for example
        /// because no gateway is set, the result is null, not an empty array, so callers must check
        /// for null before indexing.
        /// </summary>
        public string[] DefaultIPGateway {
            get {
                return (ManagementObject["DefaultIPGateway"] as string[]);
            }
            set {
                ManagementObject["DefaultIPGateway"] = value;
            }
        }
        
        /// <summary>
        /// Typed as byte? for an 8-bit WMI value. Because as does no numeric conversion, a value
        /// boxed as any wider integer type reads as null, not as a truncated byte.
        /// </summary>
        public byte? DefaultTOS {
            get {
                return (ManagementObject["DefaultTOS"] as byte?);
            }
            set {
                ManagementObject["DefaultTOS"] = value;
            }
        }
        
        /// <summary>
        /// Same byte? read as DefaultTOS. The static SetDefaultTTL is the path that changes it
        /// through WMI, and it takes a non-nullable byte.
        /// </summary>
        public byte? DefaultTTL {
            get {
                return (ManagementObject["DefaultTTL"] as byte?);
            }
            set {
                ManagementObject["DefaultTTL"] = value;
            }
        }
        
        public string Description {
            get {
                return (ManagementObject["Description"] as string);
            }
            set {
                ManagementObject["Description"] = value;
            }
        }
        
        /// <summary>
        /// A useful filter for GetInstances reads this property by name; for example, filter
        /// "DHCPEnabled = TRUE" keeps only adapters whose WMI value is true.
        /// </summary>
        public bool? DHCPEnabled {
            get {
                return (ManagementObject["DHCPEnabled"] as bool?);
            }
            set {
                ManagementObject["DHCPEnabled"] = value;
            }
        }
        
        /// <summary>
        /// WMI stores this as a DMTF datetime string of the form yyyymmddHHMMSS.mmmmmmsUUU. The
        /// getter parses it with ManagementDateTimeConverter.ToDateTime, and the null check comes
        /// first so a missing lease time returns null instead of reaching the converter.
        /// </summary>
        public DateTime? DHCPLeaseExpires {
            get {
                if ((ManagementObject["DHCPLeaseExpires"] != null)) {
                    return ManagementDateTimeConverter.ToDateTime((ManagementObject["DHCPLeaseExpires"] as string));
                }
                else {
                    return null;
                }
            }
            set {
                // A value is converted back to a DMTF string before it is stored. The conditional
                // expression has type string, so a null DateTime? stores null and clears the
                // property in the local copy.
                ManagementObject["DHCPLeaseExpires"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        /// <summary>
        /// Read the same way as DHCPLeaseExpires: a non-null stored value is taken as a DMTF string
        /// and parsed, and null stays null.
        /// </summary>
        public DateTime? DHCPLeaseObtained {
            get {
                if ((ManagementObject["DHCPLeaseObtained"] != null)) {
                    return ManagementDateTimeConverter.ToDateTime((ManagementObject["DHCPLeaseObtained"] as string));
                }
                else {
                    return null;
                }
            }
            set {
                ManagementObject["DHCPLeaseObtained"] = value;
            }
        }
        
        /// <summary>
        /// Returned as the string WMI holds, with no parsing into an address type.
        /// </summary>
        public string DHCPServer {
            get {
                return (ManagementObject["DHCPServer"] as string);
            }
            set {
                ManagementObject["DHCPServer"] = value;
            }
        }
        
        public string DNSDomain {
            get {
                return (ManagementObject["DNSDomain"] as string);
            }
            set {
                ManagementObject["DNSDomain"] = value;
            }
        }
        
        /// <summary>
        /// The array order is kept exactly as WMI returns it. SetDNSSuffixSearchOrder is the
        /// class-level call that applies a new order through WMI.
        /// </summary>
        public string[] DNSDomainSuffixSearchOrder {
            get {
                return (ManagementObject["DNSDomainSuffixSearchOrder"] as string[]);
            }
            set {
                ManagementObject["DNSDomainSuffixSearchOrder"] = value;
            }
        }
        
        public bool? DNSEnabledForWINSResolution {
            get {
                return (ManagementObject["DNSEnabledForWINSResolution"] as bool?);
            }
            set {
                ManagementObject["DNSEnabledForWINSResolution"] = value;
            }
        }
        
        public string DNSHostName {
            get {
                return (ManagementObject["DNSHostName"] as string);
            }
            set {
                ManagementObject["DNSHostName"] = value;
            }
        }
        
        /// <summary>
        /// Setting this property changes only the local copy of the object. SetDNSServerSearchOrder
        /// sends a new order to WMI through a method call on the adapter.
        /// </summary>
        public string[] DNSServerSearchOrder {
            get {
                return (ManagementObject["DNSServerSearchOrder"] as string[]);
            }
            set {
                ManagementObject["DNSServerSearchOrder"] = value;
            }
        }
        
        public bool? DomainDNSRegistrationEnabled {
            get {
                return (ManagementObject["DomainDNSRegistrationEnabled"] as bool?);
            }
            set {
                ManagementObject["DomainDNSRegistrationEnabled"] = value;
            }
        }
        
        /// <summary>
        /// uint? read: as uint? matches only a boxed uint, so any other boxed integer type reads as
        /// null. SetForwardBufferMemory is the class-level path for changing it.
        /// </summary>
        public uint? ForwardBufferMemory {
            get {
                return (ManagementObject["ForwardBufferMemory"] as uint?);
            }
            set {
                ManagementObject["ForwardBufferMemory"] = value;
            }
        }
        
        public bool? FullDNSRegistrationEnabled {
            get {
                return (ManagementObject["FullDNSRegistrationEnabled"] as bool?);
            }
            set {
                ManagementObject["FullDNSRegistrationEnabled"] = value;
            }
        }
        
        /// <summary>
        /// Unlike the plain casts, this getter hands the raw boxed value to
        /// CIM_VolatileStorage.ToNullableUIntArray and returns that result. The setter stores the
        /// uint?[] back unchanged.
        /// </summary>
        public uint?[] GatewayCostMetric {
            get {
                return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["GatewayCostMetric"]);
            }
            set {
                ManagementObject["GatewayCostMetric"] = value;
            }
        }
        
        public byte? IGMPLevel {
            get {
                return (ManagementObject["IGMPLevel"] as byte?);
            }
            set {
                ManagementObject["IGMPLevel"] = value;
            }
        }
        
        /// <summary>
        /// Same uint? read as the other integer properties. It is a plain read of the stored value,
        /// and nothing in this class uses it to look up or match an adapter.
        /// </summary>
        public uint? Index {
            get {
                return (ManagementObject["Index"] as uint?);
            }
            set {
                ManagementObject["Index"] = value;
            }
        }
        
        /// <summary>
        /// Read independently of Index; nothing here relates the two values.
        /// </summary>
        public uint? InterfaceIndex {
            get {
                return (ManagementObject["InterfaceIndex"] as uint?);
            }
            set {
                ManagementObject["InterfaceIndex"] = value;
            }
        }
        
        /// <summary>
        /// Returns the address strings without parsing them, and null when WMI holds no value.
        /// EnableStatic is the instance call that assigns addresses through WMI rather than through
        /// this local property.
        /// </summary>
        public string[] IPAddress {
            get {
                return (ManagementObject["IPAddress"] as string[]);
            }
            set {
                ManagementObject["IPAddress"] = value;
            }
        }
        
        public uint? IPConnectionMetric {
            get {
                return (ManagementObject["IPConnectionMetric"] as uint?);
            }
            set {
                ManagementObject["IPConnectionMetric"] = value;
            }
        }
        
        /// <summary>
        /// Often the key filter for GetInstances: filter "IPEnabled = TRUE" appends a where clause
        /// that keeps only adapters whose stored value is true.
        /// </summary>
        public bool? IPEnabled {
            get {
                return (ManagementObject["IPEnabled"] as bool?);
            }
            set {
                ManagementObject["IPEnabled"] = value;
            }
        }
        
        public bool? IPFilterSecurityEnabled {
            get {
                return (ManagementObject["IPFilterSecurityEnabled"] as bool?);
            }
            set {
                ManagementObject["IPFilterSecurityEnabled"] = value;
            }
        }
        
        public bool? IPPortSecurityEnabled {
            get {
                return (ManagementObject["IPPortSecurityEnabled"] as bool?);
            }
            set {
                ManagementObject["IPPortSecurityEnabled"] = value;
            }
        }
        
        /// <summary>
        /// One of three string[] lists that EnableIPSec sets together through WMI; assigning this
        /// property alone changes only the local copy.
        /// </summary>
        public string[] IPSecPermitIPProtocols {
            get {
                return (ManagementObject["IPSecPermitIPProtocols"] as string[]);
            }
            set {
                ManagementObject["IPSecPermitIPProtocols"] = value;
            }
        }
        
        public string[] IPSecPermitTCPPorts {
            get {
                return (ManagementObject["IPSecPermitTCPPorts"] as string[]);
            }
            set {
                ManagementObject["IPSecPermitTCPPorts"] = value;
            }
        }
        
        public string[] IPSecPermitUDPPorts {
            get {
                return (ManagementObject["IPSecPermitUDPPorts"] as string[]);
            }
            set {
                ManagementObject["IPSecPermitUDPPorts"] = value;
            }
        }
        
        /// <summary>
        /// Read as a separate string[] from IPAddress. Nothing in this class pairs or length-checks
        /// the two arrays.
        /// </summary>
        public string[] IPSubnet {
            get {
                return (ManagementObject["IPSubnet"] as string[]);
            }
            set {
                ManagementObject["IPSubnet"] = value;
            }
        }
        
        public bool? IPUseZeroBroadcast {
            get {
                return (ManagementObject["IPUseZeroBroadcast"] as bool?);
            }
            set {
                ManagementObject["IPUseZeroBroadcast"] = value;
            }
        }
        
        public string IPXAddress {
            get {
                return (ManagementObject["IPXAddress"] as string);
            }
            set {
                ManagementObject["IPXAddress"] = value;
            }
        }
        
        public bool? IPXEnabled {
            get {
                return (ManagementObject["IPXEnabled"] as bool?);
            }
            set {
                ManagementObject["IPXEnabled"] = value;
            }
        }
        
        /// <summary>
        /// Read through the same CIM_VolatileStorage helper as GatewayCostMetric; these are the
        /// only two properties that do not use a plain as cast for their array.
        /// </summary>
        public uint?[] IPXFrameType {
            get {
                return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["IPXFrameType"]);
            }
            set {
                ManagementObject["IPXFrameType"] = value;
            }
        }
        
        public uint? IPXMediaType {
            get {
                return (ManagementObject["IPXMediaType"] as uint?);
            }
            set {
                ManagementObject["IPXMediaType"] = value;
            }
        }
        
        /// <summary>
        /// Plain string[] read. SetIPXFrameTypeNetworkPairs sends this array and IPXFrameType
        /// together in one call.
        /// </summary>
        public string[] IPXNetworkNumber {
            get {
                return (ManagementObject["IPXNetworkNumber"] as string[]);
            }
            set {
                ManagementObject["IPXNetworkNumber"] = value;
            }
        }
        
        public string IPXVirtualNetNumber {
            get {
                return (ManagementObject["IPXVirtualNetNumber"] as string);
            }
            set {
                ManagementObject["IPXVirtualNetNumber"] = value;
            }
        }
        
        public uint? KeepAliveInterval {
            get {
                return (ManagementObject["KeepAliveInterval"] as uint?);
            }
            set {
                ManagementObject["KeepAliveInterval"] = value;
            }
        }
        
        public uint? KeepAliveTime {
            get {
                return (ManagementObject["KeepAliveTime"] as uint?);
            }
            set {
                ManagementObject["KeepAliveTime"] = value;
            }
        }
        
        /// <summary>
        /// Returned as the stored string, with no parsing into bytes or check of the format.
        /// </summary>
        public string MACAddress {
            get {
                return (ManagementObject["MACAddress"] as string);
            }
            set {
                ManagementObject["MACAddress"] = value;
            }
        }
        
        /// <summary>
        /// uint? read. The static SetMTU is the path that changes it through WMI; assigning here
        /// affects only the local copy.
        /// </summary>
        public uint? MTU {
            get {
                return (ManagementObject["MTU"] as uint?);
            }
            set {
                ManagementObject["MTU"] = value;
            }
        }
        
        public uint? NumForwardPackets {
            get {
                return (ManagementObject["NumForwardPackets"] as uint?);
            }
            set {
                ManagementObject["NumForwardPackets"] = value;
            }
        }
        
        public bool? PMTUBHDetectEnabled {
            get {
                return (ManagementObject["PMTUBHDetectEnabled"] as bool?);
            }
            set {
                ManagementObject["PMTUBHDetectEnabled"] = value;
            }
        }
        
        public bool? PMTUDiscoveryEnabled {
            get {
                return (ManagementObject["PMTUDiscoveryEnabled"] as bool?);
            }
            set {
                ManagementObject["PMTUDiscoveryEnabled"] = value;
            }
        }
        
        public string ServiceName {
            get {
                return (ManagementObject["ServiceName"] as string);
            }
            set {
                ManagementObject["ServiceName"] = value;
            }
        }
        
        public string SettingID {
            get {
                return (ManagementObject["SettingID"] as string);
            }
            set {
                ManagementObject["SettingID"] = value;
            }
        }
        
        /// <summary>
        /// Raw numeric option as stored by WMI, with no mapping to names. SetTcpipNetbios is the
        /// instance method that changes it through WMI instead of the local copy.
        /// </summary>
        public uint? TcpipNetbiosOptions {
            get {
                return (ManagementObject["TcpipNetbiosOptions"] as uint?);
            }
            set {
                ManagementObject["TcpipNetbiosOptions"] = value;
            }
        }
        
        public uint? TcpMaxConnectRetransmissions {
            get {
                return (ManagementObject["TcpMaxConnectRetransmissions"] as uint?);
            }
            set {
                ManagementObject["TcpMaxConnectRetransmissions"] = value;
            }
        }
        
        public uint? TcpMaxDataRetransmissions {
            get {
                return (ManagementObject["TcpMaxDataRetransmissions"] as uint?);
            }
            set {
                ManagementObject["TcpMaxDataRetransmissions"] = value;
            }
        }
        
        public uint? TcpNumConnections {
            get {
                return (ManagementObject["TcpNumConnections"] as uint?);
            }
            set {
                ManagementObject["TcpNumConnections"] = value;
            }
        }
        
        public bool? TcpUseRFC1122UrgentPointer {
            get {
                return (ManagementObject["TcpUseRFC1122UrgentPointer"] as bool?);
            }
            set {
                ManagementObject["TcpUseRFC1122UrgentPointer"] = value;
            }
        }
        
        /// <summary>
        /// The getter casts with as ushort? and the result widens implicitly to the declared uint?.
        /// Only a boxed ushort yields a value; any other boxed type reads as null. The setter
        /// writes the uint? value as given.
        /// </summary>
        public uint? TcpWindowSize {
            get {
                return (ManagementObject["TcpWindowSize"] as ushort?);
            }
            set {
                ManagementObject["TcpWindowSize"] = value;
            }
        }
        
        public bool? WINSEnableLMHostsLookup {
            get {
                return (ManagementObject["WINSEnableLMHostsLookup"] as bool?);
            }
            set {
                ManagementObject["WINSEnableLMHostsLookup"] = value;
            }
        }
        
        /// <summary>
        /// Plain string read of the stored path; EnableWINS is the class-level call that sets it
        /// through WMI, together with three other values.
        /// </summary>
        public string WINSHostLookupFile {
            get {
                return (ManagementObject["WINSHostLookupFile"] as string);
            }
            set {
                ManagementObject["WINSHostLookupFile"] = value;
            }
        }
        
        /// <summary>
        /// SetWINSServer sets this value and WINSSecondaryServer together in one instance call.
        /// </summary>
        public string WINSPrimaryServer {
            get {
                return (ManagementObject["WINSPrimaryServer"] as string);
            }
            set {
                ManagementObject["WINSPrimaryServer"] = value;
            }
        }
        
        public string WINSScopeID {
            get {
                return (ManagementObject["WINSScopeID"] as string);
            }
            set {
                ManagementObject["WINSScopeID"] = value;
            }
        }
        
        public string WINSSecondaryServer {
            get {
                return (ManagementObject["WINSSecondaryServer"] as string);
            }
            set {
                ManagementObject["WINSSecondaryServer"] = value;
            }
        }
        
        /// <summary>
        /// Stores obj without checking it. GetInstances passes each object from its query, and
        /// callers may also wrap an object obtained elsewhere.
        /// </summary>
        public Win32_NetworkAdapterConfiguration(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// The default computerName "." names the local machine in WMI paths. filter is the text of
        /// a WQL where clause, and empty means every row. connectTimeout counts whole minutes, as
        /// the Timeout assignment below shows.
        /// </summary>
        public static IList<Win32_NetworkAdapterConfiguration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<Win32_NetworkAdapterConfiguration> result = new List<Win32_NetworkAdapterConfiguration>();
            // For the default "." the scope path becomes \\.\root\cimv2; for "srv1" it becomes
            // \\srv1\root\cimv2.
            ManagementScope scope = new ManagementScope(("\\\\" 
                            + (computerName + "\\root\\cimv2")));
            // The explicit Connect means an unreachable computer or refused access throws here,
            // before any query object is built.
            scope.Connect();
            string query = "select * from Win32_NetworkAdapterConfiguration";
            // A null or empty filter leaves the query unfiltered. Otherwise the filter is appended
            // as given: filter "IPEnabled = TRUE" yields select * from
            // Win32_NetworkAdapterConfiguration where IPEnabled = TRUE.
            if (!String.IsNullOrEmpty(filter)) {
                query = (query + (" where " + filter));
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery)) {
                // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so
                // the default 20 sets a 20-minute limit, not 20 seconds, and 0 gives a zero
                // TimeSpan.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The using blocks dispose the collection and then the searcher once every row has
                // been wrapped; the returned list keeps the ManagementObject references taken from
                // the loop.
                using (ManagementObjectCollection items = searcher.Get()) {
                    foreach (ManagementObject item in items) {
                        result.Add(new Win32_NetworkAdapterConfiguration(item));
                    }
                }
            }
            // Returns an empty list, not null, when no adapter matches the filter.
            return result;
        }
        
        /// <summary>
        /// The shape shared by every instance method. It gets the input parameter object for the
        /// named method, invokes that method on the wrapped object with null options, and returns
        /// ReturnValue as uint?. Nothing here turns a nonzero code into an exception, so the caller
        /// must check it.
        /// </summary>
        public uint? EnableDHCP() {
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("EnableDHCP");
            ManagementBaseObject result = ManagementObject.InvokeMethod("EnableDHCP", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Invoked on the wrapped adapter instance, whereas RenewDHCPLeaseAll invokes its method on
        /// the class.
        /// </summary>
        public uint? RenewDHCPLease() {
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("RenewDHCPLease");
            ManagementBaseObject result = ManagementObject.InvokeMethod("RenewDHCPLease", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// The shape shared by every static method below. A ManagementClass is bound to
        /// \\&lt;computerName&gt;\:Win32_NetworkAdapterConfiguration, which is
        /// \\.\:Win32_NetworkAdapterConfiguration for the default. The method is then invoked on
        /// that class, so no object from GetInstances is needed.
        /// </summary>
        public static uint? RenewDHCPLeaseAll(string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("RenewDHCPLeaseAll");
            ManagementBaseObject result = mgmtClass.InvokeMethod("RenewDHCPLeaseAll", methodParams, null);
            // A missing or non-uint ReturnValue reads as null through the as cast, so null here
            // does not mean success.
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Takes no arguments, so the fetched parameter object goes to InvokeMethod with no field
        /// set.
        /// </summary>
        public uint? ReleaseDHCPLease() {
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("ReleaseDHCPLease");
            ManagementBaseObject result = ManagementObject.InvokeMethod("ReleaseDHCPLease", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Same class-level call shape as RenewDHCPLeaseAll; only the WMI method name differs.
        /// </summary>
        public static uint? ReleaseDHCPLeaseAll(string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("ReleaseDHCPLeaseAll");
            ManagementBaseObject result = mgmtClass.InvokeMethod("ReleaseDHCPLeaseAll", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Both arrays are written under their WMI parameter names exactly as passed. Neither is
        /// checked here, so any rejection by WMI shows up only in ReturnValue or as an exception
        /// from InvokeMethod.
        /// </summary>
        public uint? EnableStatic(string[] IPAddress, string[] SubnetMask) {
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("EnableStatic");
            methodParams["IPAddress"] = IPAddress;
            methodParams["SubnetMask"] = SubnetMask;
            ManagementBaseObject result = ManagementObject.InvokeMethod("EnableStatic", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Inside this method the parameters shadow the properties with the same names, so the
        /// arguments, not the stored values, are sent. The uint?[] metrics array is written as
        /// given.
        /// </summary>
        public uint? SetGateways(string[] DefaultIPGateway, uint?[] GatewayCostMetric) {
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SetGateways");
            methodParams["DefaultIPGateway"] = DefaultIPGateway;
            methodParams["GatewayCostMetric"] = GatewayCostMetric;
            ManagementBaseObject result = ManagementObject.InvokeMethod("SetGateways", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Although it carries DNS settings, this is a class-level call: all four values go into
        /// one parameter object, and a null argument is written as a null parameter.
        /// </summary>
        public static uint? EnableDNS(string DNSDomain, string[] DNSDomainSuffixSearchOrder, string DNSHostName, string[] DNSServerSearchOrder, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("EnableDNS");
            methodParams["DNSDomain"] = DNSDomain;
            methodParams["DNSDomainSuffixSearchOrder"] = DNSDomainSuffixSearchOrder;
            methodParams["DNSHostName"] = DNSHostName;
            methodParams["DNSServerSearchOrder"] = DNSServerSearchOrder;
            ManagementBaseObject result = mgmtClass.InvokeMethod("EnableDNS", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Sends a single string; a null argument is written as a null parameter, and the result
        /// code is returned unchanged.
        /// </summary>
        public uint? SetDNSDomain(string DNSDomain) {
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SetDNSDomain");
            methodParams["DNSDomain"] = DNSDomain;
            ManagementBaseObject result = ManagementObject.InvokeMethod("SetDNSDomain", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// The array is passed through in its given order, so element 0 is the first entry WMI
        /// receives.
        /// </summary>
        public uint? SetDNSServerSearchOrder(string[] DNSServerSearchOrder) {
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SetDNSServerSearchOrder");
            methodParams["DNSServerSearchOrder"] = DNSServerSearchOrder;
            ManagementBaseObject result = ManagementObject.InvokeMethod("SetDNSServerSearchOrder", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// The class-level counterpart in shape to SetDNSServerSearchOrder: it binds to the class
        /// on computerName instead of using the wrapped adapter.
        /// </summary>
        public static uint? SetDNSSuffixSearchOrder(string[] DNSDomainSuffixSearchOrder, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetDNSSuffixSearchOrder");
            methodParams["DNSDomainSuffixSearchOrder"] = DNSDomainSuffixSearchOrder;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetDNSSuffixSearchOrder", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Both flags are bool?; a null argument is written as a null parameter rather than as
        /// false.
        /// </summary>
        public uint? SetDynamicDNSRegistration(bool? DomainDNSRegistrationEnabled, bool? FullDNSRegistrationEnabled) {
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SetDynamicDNSRegistration");
            methodParams["DomainDNSRegistrationEnabled"] = DomainDNSRegistrationEnabled;
            methodParams["FullDNSRegistrationEnabled"] = FullDNSRegistrationEnabled;
            ManagementBaseObject result = ManagementObject.InvokeMethod("SetDynamicDNSRegistration", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// The uint? metric is written as given; null is sent as a null parameter, with no default
        /// filled in here.
        /// </summary>
        public uint? SetIPConnectionMetric(uint? IPConnectionMetric) {
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SetIPConnectionMetric");
            methodParams["IPConnectionMetric"] = IPConnectionMetric;
            ManagementBaseObject result = ManagementObject.InvokeMethod("SetIPConnectionMetric", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Primary and secondary servers go in one call; passing null for either writes null for
        /// that parameter.
        /// </summary>
        public uint? SetWINSServer(string WINSPrimaryServer, string WINSSecondaryServer) {
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SetWINSServer");
            methodParams["WINSPrimaryServer"] = WINSPrimaryServer;
            methodParams["WINSSecondaryServer"] = WINSSecondaryServer;
            ManagementBaseObject result = ManagementObject.InvokeMethod("SetWINSServer", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Class-level call taking two bool? flags and two strings; every argument, including
        /// nulls, is written into the parameter object as passed.
        /// </summary>
        public static uint? EnableWINS(bool? DNSEnabledForWINSResolution, bool? WINSEnableLMHostsLookup, string WINSHostLookupFile, string WINSScopeID, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("EnableWINS");
            methodParams["DNSEnabledForWINSResolution"] = DNSEnabledForWINSResolution;
            methodParams["WINSEnableLMHostsLookup"] = WINSEnableLMHostsLookup;
            methodParams["WINSHostLookupFile"] = WINSHostLookupFile;
            methodParams["WINSScopeID"] = WINSScopeID;
            ManagementBaseObject result = mgmtClass.InvokeMethod("EnableWINS", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// The option is a raw uint? passed through with no mapping from names to numbers.
        /// </summary>
        public uint? SetTcpipNetbios(uint? TcpipNetbiosOptions) {
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SetTcpipNetbios");
            methodParams["TcpipNetbiosOptions"] = TcpipNetbiosOptions;
            ManagementBaseObject result = ManagementObject.InvokeMethod("SetTcpipNetbios", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// The three permit lists travel together in one call; each array is written as passed, and
        /// null is written as null.
        /// </summary>
        public uint? EnableIPSec(string[] IPSecPermitIPProtocols, string[] IPSecPermitTCPPorts, string[] IPSecPermitUDPPorts) {
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("EnableIPSec");
            methodParams["IPSecPermitIPProtocols"] = IPSecPermitIPProtocols;
            methodParams["IPSecPermitTCPPorts"] = IPSecPermitTCPPorts;
            methodParams["IPSecPermitUDPPorts"] = IPSecPermitUDPPorts;
            ManagementBaseObject result = ManagementObject.InvokeMethod("EnableIPSec", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Takes no arguments; the fetched parameter object is passed on with no field set.
        /// </summary>
        public uint? DisableIPSec() {
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("DisableIPSec");
            ManagementBaseObject result = ManagementObject.InvokeMethod("DisableIPSec", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// The WMI parameter key is IPXVirtualNetNumber, not the method name's wording; the string
        /// goes into the parameter object as passed.
        /// </summary>
        public static uint? SetIPXVirtualNetworkNumber(string IPXVirtualNetNumber, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetIPXVirtualNetworkNumber");
            methodParams["IPXVirtualNetNumber"] = IPXVirtualNetNumber;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetIPXVirtualNetworkNumber", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// The two arrays travel as separate parameters, and no length comparison or pairing
        /// happens here before the call.
        /// </summary>
        public uint? SetIPXFrameTypeNetworkPairs(uint?[] IPXFrameType, string[] IPXNetworkNumber) {
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SetIPXFrameTypeNetworkPairs");
            methodParams["IPXFrameType"] = IPXFrameType;
            methodParams["IPXNetworkNumber"] = IPXNetworkNumber;
            ManagementBaseObject result = ManagementObject.InvokeMethod("SetIPXFrameTypeNetworkPairs", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Class-level call that sends one path string unchanged; nothing here checks that the path
        /// exists.
        /// </summary>
        public static uint? SetDatabasePath(string DatabasePath, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetDatabasePath");
            methodParams["DatabasePath"] = DatabasePath;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetDatabasePath", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// The bool? is written as given, so true, false and null each reach WMI as separate
        /// values.
        /// </summary>
        public static uint? SetIPUseZeroBroadcast(bool? IPUseZeroBroadcast, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetIPUseZeroBroadcast");
            methodParams["IPUseZeroBroadcast"] = IPUseZeroBroadcast;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetIPUseZeroBroadcast", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Same single bool? class-level shape as SetIPUseZeroBroadcast, with its own parameter
        /// name.
        /// </summary>
        public static uint? SetArpAlwaysSourceRoute(bool? ArpAlwaysSourceRoute, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetArpAlwaysSourceRoute");
            methodParams["ArpAlwaysSourceRoute"] = ArpAlwaysSourceRoute;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetArpAlwaysSourceRoute", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Class-level call whose bool? argument is written under the ArpUseEtherSNAP parameter
        /// name.
        /// </summary>
        public static uint? SetArpUseEtherSNAP(bool? ArpUseEtherSNAP, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetArpUseEtherSNAP");
            methodParams["ArpUseEtherSNAP"] = ArpUseEtherSNAP;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetArpUseEtherSNAP", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Takes a non-nullable byte, so a value is always sent: the type keeps it within 0 through
        /// 255 and rules out null, unlike the bool? and uint? setters.
        /// </summary>
        public static uint? SetDefaultTOS(byte DefaultTOS, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetDefaultTOS");
            methodParams["DefaultTOS"] = DefaultTOS;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetDefaultTOS", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Same non-nullable byte shape as SetDefaultTOS, so callers can only pass 0 through 255.
        /// </summary>
        public static uint? SetDefaultTTL(byte DefaultTTL, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetDefaultTTL");
            methodParams["DefaultTTL"] = DefaultTTL;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetDefaultTTL", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Class-level call with one bool? argument written as passed.
        /// </summary>
        public static uint? SetDeadGWDetect(bool? DeadGWDetectEnabled, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetDeadGWDetect");
            methodParams["DeadGWDetectEnabled"] = DeadGWDetectEnabled;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetDeadGWDetect", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Class-level call with one bool? argument written under PMTUBHDetectEnabled.
        /// </summary>
        public static uint? SetPMTUBHDetect(bool? PMTUBHDetectEnabled, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetPMTUBHDetect");
            methodParams["PMTUBHDetectEnabled"] = PMTUBHDetectEnabled;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetPMTUBHDetect", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Class-level call with one bool? argument written under PMTUDiscoveryEnabled.
        /// </summary>
        public static uint? SetPMTUDiscovery(bool? PMTUDiscoveryEnabled, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetPMTUDiscovery");
            methodParams["PMTUDiscoveryEnabled"] = PMTUDiscoveryEnabled;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetPMTUDiscovery", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// The uint? is written as given; there is no range check here, and null is sent as a null
        /// parameter.
        /// </summary>
        public static uint? SetForwardBufferMemory(uint? ForwardBufferMemory, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetForwardBufferMemory");
            methodParams["ForwardBufferMemory"] = ForwardBufferMemory;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetForwardBufferMemory", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Takes a non-nullable byte like SetDefaultTOS and SetDefaultTTL, so a value in 0 through
        /// 255 is always sent.
        /// </summary>
        public static uint? SetIGMPLevel(byte IGMPLevel, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetIGMPLevel");
            methodParams["IGMPLevel"] = IGMPLevel;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetIGMPLevel", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Class-level call that passes the uint? interval through unchanged.
        /// </summary>
        public static uint? SetKeepAliveInterval(uint? KeepAliveInterval, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetKeepAliveInterval");
            methodParams["KeepAliveInterval"] = KeepAliveInterval;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetKeepAliveInterval", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Class-level call that passes the uint? time through unchanged; no unit conversion
        /// happens here.
        /// </summary>
        public static uint? SetKeepAliveTime(uint? KeepAliveTime, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetKeepAliveTime");
            methodParams["KeepAliveTime"] = KeepAliveTime;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetKeepAliveTime", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// The uint? is written as given, with no bounds applied before the call.
        /// </summary>
        public static uint? SetMTU(uint? MTU, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetMTU");
            methodParams["MTU"] = MTU;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetMTU", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Class-level call with one uint? argument written as passed.
        /// </summary>
        public static uint? SetNumForwardPackets(uint? NumForwardPackets, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetNumForwardPackets");
            methodParams["NumForwardPackets"] = NumForwardPackets;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetNumForwardPackets", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Class-level call with one uint? count written under its WMI parameter name.
        /// </summary>
        public static uint? SetTcpMaxConnectRetransmissions(uint? TcpMaxConnectRetransmissions, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetTcpMaxConnectRetransmissions");
            methodParams["TcpMaxConnectRetransmissions"] = TcpMaxConnectRetransmissions;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetTcpMaxConnectRetransmissions", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Same one-uint? class-level shape as SetTcpMaxConnectRetransmissions.
        /// </summary>
        public static uint? SetTcpMaxDataRetransmissions(uint? TcpMaxDataRetransmissions, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetTcpMaxDataRetransmissions");
            methodParams["TcpMaxDataRetransmissions"] = TcpMaxDataRetransmissions;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetTcpMaxDataRetransmissions", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Class-level call with one uint? argument written as passed.
        /// </summary>
        public static uint? SetTcpNumConnections(uint? TcpNumConnections, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetTcpNumConnections");
            methodParams["TcpNumConnections"] = TcpNumConnections;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetTcpNumConnections", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Class-level call with one bool? flag written as passed.
        /// </summary>
        public static uint? SetTcpUseRFC1122UrgentPointer(bool? TcpUseRFC1122UrgentPointer, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetTcpUseRFC1122UrgentPointer");
            methodParams["TcpUseRFC1122UrgentPointer"] = TcpUseRFC1122UrgentPointer;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetTcpUseRFC1122UrgentPointer", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// The uint? parameter is written as given, with no narrowing to the ushort type the
        /// TcpWindowSize getter reads.
        /// </summary>
        public static uint? SetTcpWindowSize(uint? TcpWindowSize, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("SetTcpWindowSize");
            methodParams["TcpWindowSize"] = TcpWindowSize;
            ManagementBaseObject result = mgmtClass.InvokeMethod("SetTcpWindowSize", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// The bool? is written as passed, so true, false and null each reach WMI unchanged through
        /// this one call.
        /// </summary>
        public static uint? EnableIPFilterSec(bool? IPFilterSecurityEnabled, string computerName = ".") {
            ManagementClass mgmtClass = new ManagementClass(("\\\\" 
                            + (computerName + "\\:Win32_NetworkAdapterConfiguration")));
            ManagementBaseObject methodParams = mgmtClass.GetMethodParameters("EnableIPFilterSec");
            methodParams["IPFilterSecurityEnabled"] = IPFilterSecurityEnabled;
            ManagementBaseObject result = mgmtClass.InvokeMethod("EnableIPFilterSec", methodParams, null);
            return (result["ReturnValue"] as uint?);
        }
    }
}
