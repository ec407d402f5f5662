/*
 * Wraps one WMI Win32_NetworkAdapterConfiguration object so callers can read its properties as
 * typed values and call its WMI methods as ordinary C# methods. GetInstances connects to
 * root\cimv2 on the named machine, runs a WQL select with an optional where clause, and wraps each
 * returned ManagementObject. The properties and instance methods of each wrapper then read, write
 * or invoke against that held object. Static methods need no wrapper: they bind a ManagementClass
 * for the same class name and call class-level methods on it. Every method returns the WMI
 * ReturnValue as uint? and leaves its meaning to the caller.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro
{
    /// <summary>
    /// The only state is the wrapped ManagementObject. Two wrappers built around the same object
    /// reference therefore see each other's property writes.
    /// </summary>
    public class Win32_NetworkAdapterConfiguration
    {
        /// <summary>
        /// The WMI instance that every property and instance method reads, writes or invokes
        /// through. If it is null, those members throw NullReferenceException. The static methods
        /// never touch it, and the public setter lets a caller swap it for another instance at any
        /// time.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Getters use an 'as' cast, so a missing value and a value boxed as some other type both
        /// come back as null, with no numeric conversion. Setters only change the in-memory object.
        /// Nothing in this class calls Put, so this code never writes a property change back to
        /// WMI.
        /// </summary>
        public bool? ArpAlwaysSourceRoute
        {
            get => this.ManagementObject["ArpAlwaysSourceRoute"] as bool?;
            set => this.ManagementObject["ArpAlwaysSourceRoute"] = value;
        }

        public bool? ArpUseEtherSNAP
        {
            get => this.ManagementObject["ArpUseEtherSNAP"] as bool?;
            set => this.ManagementObject["ArpUseEtherSNAP"] = value;
        }

        /// <summary>
        /// String properties come back through 'as string', so a non-string value reads as null
        /// rather than throwing.
        /// </summary>
        public string Caption
        {
            get => this.ManagementObject["Caption"] as string;
            set => this.ManagementObject["Caption"] = value;
        }

        public string DatabasePath
        {
            get => this.ManagementObject["DatabasePath"] as string;
            set => this.ManagementObject["DatabasePath"] = value;
        }

        public bool? DeadGWDetectEnabled
        {
            get => this.ManagementObject["DeadGWDetectEnabled"] as bool?;
            set => this.ManagementObject["DeadGWDetectEnabled"] = value;
        }

        /// <summary>
        /// The array is whatever object WMI handed back. The 'as string[]' cast gives null when the
        /// property holds no value, so callers must check for null before indexing.
        /// </summary>
        public string[] DefaultIPGateway
        {
            get => this.ManagementObject["DefaultIPGateway"] as string[];
            set => this.ManagementObject["DefaultIPGateway"] = value;
        }

        /// <summary>
        /// Read as byte?. If the value were boxed as a wider integer type, the cast would give null
        /// rather than a truncated number.
        /// </summary>
        public byte? DefaultTOS
        {
            get => this.ManagementObject["DefaultTOS"] as byte?;
            set => this.ManagementObject["DefaultTOS"] = value;
        }

        public byte? DefaultTTL
        {
            get => this.ManagementObject["DefaultTTL"] as byte?;
            set => this.ManagementObject["DefaultTTL"] = value;
        }

        public string Description
        {
            get => this.ManagementObject["Description"] as string;
            set => this.ManagementObject["Description"] = value;
        }

        /// <summary>
        /// A three-way result: true, false, or null when the value is absent. A caller testing
        /// 'DHCPEnabled == true' treats null as false.
        /// </summary>
        public bool? DHCPEnabled
        {
            get => this.ManagementObject["DHCPEnabled"] as bool?;
            set => this.ManagementObject["DHCPEnabled"] = value;
        }

        /// <summary>
        /// The stored value is a DMTF datetime string, which ManagementDateTimeConverter.ToDateTime
        /// turns into a DateTime. The null check comes first so that an absent lease time reads as
        /// null and is never handed to the converter.
        /// </summary>
        public DateTime? DHCPLeaseExpires
        {
            get
            {
                if (this.ManagementObject["DHCPLeaseExpires"] is object)
                {
                    return ManagementDateTimeConverter.ToDateTime(this.ManagementObject["DHCPLeaseExpires"] as string);
                }
                return null;
            }
            set => this.ManagementObject["DHCPLeaseExpires"] = value;
        }

        /// <summary>
        /// Same null-then-convert path as DHCPLeaseExpires, applied to the time the lease was
        /// obtained.
        /// </summary>
        public DateTime? DHCPLeaseObtained
        {
            get
            {
                if (this.ManagementObject["DHCPLeaseObtained"] is object)
                {
                    return ManagementDateTimeConverter.ToDateTime(this.ManagementObject["DHCPLeaseObtained"] as string);
                }
                return null;
            }
            set => this.ManagementObject["DHCPLeaseObtained"] = value;
        }

        public string DHCPServer
        {
            get => this.ManagementObject["DHCPServer"] as string;
            set => this.ManagementObject["DHCPServer"] = value;
        }

        public string DNSDomain
        {
            get => this.ManagementObject["DNSDomain"] as string;
            set => this.ManagementObject["DNSDomain"] = value;
        }

        public string[] DNSDomainSuffixSearchOrder
        {
            get => this.ManagementObject["DNSDomainSuffixSearchOrder"] as string[];
            set => this.ManagementObject["DNSDomainSuffixSearchOrder"] = value;
        }

        public bool? DNSEnabledForWINSResolution
        {
            get => this.ManagementObject["DNSEnabledForWINSResolution"] as bool?;
            set => this.ManagementObject["DNSEnabledForWINSResolution"] = value;
        }

        public string DNSHostName
        {
            get => this.ManagementObject["DNSHostName"] as string;
            set => this.ManagementObject["DNSHostName"] = value;
        }

        /// <summary>
        /// The array order is the order WMI reported. To change the servers in WMI, call
        /// SetDNSServerSearchOrder; this setter only alters the local object.
        /// </summary>
        public string[] DNSServerSearchOrder
        {
            get => this.ManagementObject["DNSServerSearchOrder"] as string[];
            set => this.ManagementObject["DNSServerSearchOrder"] = value;
        }

        public bool? DomainDNSRegistrationEnabled
        {
            get => this.ManagementObject["DomainDNSRegistrationEnabled"] as bool?;
            set => this.ManagementObject["DomainDNSRegistrationEnabled"] = value;
        }

        public uint? ForwardBufferMemory
        {
            get => this.ManagementObject["ForwardBufferMemory"] as uint?;
            set => this.ManagementObject["ForwardBufferMemory"] = value;
        }

        public bool? FullDNSRegistrationEnabled
        {
            get => this.ManagementObject["FullDNSRegistrationEnabled"] as bool?;
            set => this.ManagementObject["FullDNSRegistrationEnabled"] = value;
        }

        /// <summary>
        /// This getter goes through CIM_VolatileStorage.ToNullableUIntArray instead of an 'as'
        /// cast. An 'as' cast to uint?[] yields null for a boxed uint[], because array covariance
        /// does not cover value types. The setter stores the uint?[] unchanged.
        /// </summary>
        public uint?[] GatewayCostMetric
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(this.ManagementObject["GatewayCostMetric"]);
            set => this.ManagementObject["GatewayCostMetric"] = value;
        }

        public byte? IGMPLevel
        {
            get => this.ManagementObject["IGMPLevel"] as byte?;
            set => this.ManagementObject["IGMPLevel"] = value;
        }

        /// <summary>
        /// Read as uint?. To fetch one adapter, pass GetInstances a filter such as "Index = 7",
        /// which is appended after ' where ' exactly as given.
        /// </summary>
        public uint? Index
        {
            get => this.ManagementObject["Index"] as uint?;
            set => this.ManagementObject["Index"] = value;
        }

        public uint? InterfaceIndex
        {
            get => this.ManagementObject["InterfaceIndex"] as uint?;
            set => this.ManagementObject["InterfaceIndex"] = value;
        }

        /// <summary>
        /// Holds the addresses as fetched. The method that actually asks WMI to assign addresses is
        /// EnableStatic, since this setter changes only the held object.
        /// </summary>
        public string[] IPAddress
        {
            get => this.ManagementObject["IPAddress"] as string[];
            set => this.ManagementObject["IPAddress"] = value;
        }

        public uint? IPConnectionMetric
        {
            get => this.ManagementObject["IPConnectionMetric"] as uint?;
            set => this.ManagementObject["IPConnectionMetric"] = value;
        }

        /// <summary>
        /// A common GetInstances filter is "IPEnabled = TRUE", which yields 'select * from
        /// Win32_NetworkAdapterConfiguration where IPEnabled = TRUE'.
        /// </summary>
        public bool? IPEnabled
        {
            get => this.ManagementObject["IPEnabled"] as bool?;
            set => this.ManagementObject["IPEnabled"] = value;
        }

        public bool? IPFilterSecurityEnabled
        {
            get => this.ManagementObject["IPFilterSecurityEnabled"] as bool?;
            set => this.ManagementObject["IPFilterSecurityEnabled"] = value;
        }

        public bool? IPPortSecurityEnabled
        {
            get => this.ManagementObject["IPPortSecurityEnabled"] as bool?;
            set => this.ManagementObject["IPPortSecurityEnabled"] = value;
        }

        public string[] IPSecPermitIPProtocols
        {
            get => this.ManagementObject["IPSecPermitIPProtocols"] as string[];
            set => this.ManagementObject["IPSecPermitIPProtocols"] = value;
        }

        public string[] IPSecPermitTCPPorts
        {
            get => this.ManagementObject["IPSecPermitTCPPorts"] as string[];
            set => this.ManagementObject["IPSecPermitTCPPorts"] = value;
        }

        public string[] IPSecPermitUDPPorts
        {
            get => this.ManagementObject["IPSecPermitUDPPorts"] as string[];
            set => this.ManagementObject["IPSecPermitUDPPorts"] = value;
        }

        public string[] IPSubnet
        {
            get => this.ManagementObject["IPSubnet"] as string[];
            set => this.ManagementObject["IPSubnet"] = value;
        }

        public bool? IPUseZeroBroadcast
        {
            get => this.ManagementObject["IPUseZeroBroadcast"] as bool?;
            set => this.ManagementObject["IPUseZeroBroadcast"] = value;
        }

        public string IPXAddress
        {
            get => this.ManagementObject["IPXAddress"] as string;
            set => this.ManagementObject["IPXAddress"] = value;
        }

        public bool? IPXEnabled
        {
            get => this.ManagementObject["IPXEnabled"] as bool?;
            set => this.ManagementObject["IPXEnabled"] = value;
        }

        /// <summary>
        /// Uses the same array helper as GatewayCostMetric, for the same reason: the value is an
        /// array of a value type, which an 'as' cast to uint?[] cannot convert.
        /// </summary>
        public uint?[] IPXFrameType
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(this.ManagementObject["IPXFrameType"]);
            set => this.ManagementObject["IPXFrameType"] = value;
        }

        public uint? IPXMediaType
        {
            get => this.ManagementObject["IPXMediaType"] as uint?;
            set => this.ManagementObject["IPXMediaType"] = value;
        }

        public string[] IPXNetworkNumber
        {
            get => this.ManagementObject["IPXNetworkNumber"] as string[];
            set => this.ManagementObject["IPXNetworkNumber"] = value;
        }

        public string IPXVirtualNetNumber
        {
            get => this.ManagementObject["IPXVirtualNetNumber"] as string;
            set => this.ManagementObject["IPXVirtualNetNumber"] = value;
        }

        public uint? KeepAliveInterval
        {
            get => this.ManagementObject["KeepAliveInterval"] as uint?;
            set => this.ManagementObject["KeepAliveInterval"] = value;
        }

        public uint? KeepAliveTime
        {
            get => this.ManagementObject["KeepAliveTime"] as uint?;
            set => this.ManagementObject["KeepAliveTime"] = value;
        }

        public string MACAddress
        {
            get => this.ManagementObject["MACAddress"] as string;
            set => this.ManagementObject["MACAddress"] = value;
        }

        public uint? MTU
        {
            get => this.ManagementObject["MTU"] as uint?;
            set => this.ManagementObject["MTU"] = value;
        }

        public uint? NumForwardPackets
        {
            get => this.ManagementObject["NumForwardPackets"] as uint?;
            set => this.ManagementObject["NumForwardPackets"] = value;
        }

        public bool? PMTUBHDetectEnabled
        {
            get => this.ManagementObject["PMTUBHDetectEnabled"] as bool?;
            set => this.ManagementObject["PMTUBHDetectEnabled"] = value;
        }

        public bool? PMTUDiscoveryEnabled
        {
            get => this.ManagementObject["PMTUDiscoveryEnabled"] as bool?;
            set => this.ManagementObject["PMTUDiscoveryEnabled"] = value;
        }

        public string ServiceName
        {
            get => this.ManagementObject["ServiceName"] as string;
            set => this.ManagementObject["ServiceName"] = value;
        }

        public string SettingID
        {
            get => this.ManagementObject["SettingID"] as string;
            set => this.ManagementObject["SettingID"] = value;
        }

        /// <summary>
        /// The numeric option code is not decoded here. It is returned as uint?, and
        /// SetTcpipNetbios sends a value back unchanged.
        /// </summary>
        public uint? TcpipNetbiosOptions
        {
            get => this.ManagementObject["TcpipNetbiosOptions"] as uint?;
            set => this.ManagementObject["TcpipNetbiosOptions"] = value;
        }

        public uint? TcpMaxConnectRetransmissions
        {
            get => this.ManagementObject["TcpMaxConnectRetransmissions"] as uint?;
            set => this.ManagementObject["TcpMaxConnectRetransmissions"] = value;
        }

        public uint? TcpMaxDataRetransmissions
        {
            get => this.ManagementObject["TcpMaxDataRetransmissions"] as uint?;
            set => this.ManagementObject["TcpMaxDataRetransmissions"] = value;
        }

        public uint? TcpNumConnections
        {
            get => this.ManagementObject["TcpNumConnections"] as uint?;
            set => this.ManagementObject["TcpNumConnections"] = value;
        }

        public bool? TcpUseRFC1122UrgentPointer
        {
            get => this.ManagementObject["TcpUseRFC1122UrgentPointer"] as bool?;
            set => this.ManagementObject["TcpUseRFC1122UrgentPointer"] = value;
        }

        public uint? TcpWindowSize
        {
            get => this.ManagementObject["TcpWindowSize"] as uint?;
            set => this.ManagementObject["TcpWindowSize"] = value;
        }

        public bool? WINSEnableLMHostsLookup
        {
            get => this.ManagementObject["WINSEnableLMHostsLookup"] as bool?;
            set => this.ManagementObject["WINSEnableLMHostsLookup"] = value;
        }

        public string WINSHostLookupFile
        {
            get => this.ManagementObject["WINSHostLookupFile"] as string;
            set => this.ManagementObject["WINSHostLookupFile"] = value;
        }

        public string WINSPrimaryServer
        {
            get => this.ManagementObject["WINSPrimaryServer"] as string;
            set => this.ManagementObject["WINSPrimaryServer"] = value;
        }

        public string WINSScopeID
        {
            get => this.ManagementObject["WINSScopeID"] as string;
            set => this.ManagementObject["WINSScopeID"] = value;
        }

        public string WINSSecondaryServer
        {
            get => this.ManagementObject["WINSSecondaryServer"] as string;
            set => this.ManagementObject["WINSSecondaryServer"] = value;
        }

        /// <summary>
        /// Stores the reference without validating it. A null obj is accepted here and fails only
        /// when a property or instance method is used.
        /// </summary>
        public Win32_NetworkAdapterConfiguration(ManagementObject obj) => this.ManagementObject = obj;

        /// <summary>
        /// The only way this class produces wrappers from WMI data. computerName selects the
        /// machine, filter is an optional WQL condition, and connectTimeout is a count of minutes
        /// (see below). Returns one wrapper per matching configuration.
        /// </summary>
        public static IList<Win32_NetworkAdapterConfiguration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_NetworkAdapterConfiguration> list = new List<Win32_NetworkAdapterConfiguration>();
            // "." names the local machine, so the default scope path is \\.\root\cimv2. A
            // computerName of "host1" gives \\host1\root\cimv2.
            ManagementScope networkScope = new ManagementScope($@"\\{computerName}\root\cimv2");
            // Connect runs before any query is built, so an unreachable machine or a missing
            // namespace throws here.
            networkScope.Connect();
            string queryString = @"select * from Win32_NetworkAdapterConfiguration";
            // The filter is appended verbatim after ' where ', with no escaping, so it must be
            // valid WQL by itself. A null or empty filter skips the clause and returns every
            // configuration.
            if (!string.IsNullOrEmpty(filter))
            {
                queryString = queryString + " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(networkScope, objectQuery);
            // TimeSpan(0, connectTimeout, 0) reads as hours, minutes, seconds, so the default of
            // 20 means twenty minutes, not seconds. The value sets the searcher's timeout; it does
            // not apply to the Connect call above, which has already run.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // searcher.Get runs the query, and each result is wrapped in the order the enumeration
            // yields it. No matches give an empty list, never null.
            foreach (ManagementObject queryObj in searcher.Get())
            {
                list.Add(new Win32_NetworkAdapterConfiguration(queryObj));
            }

            return list;
        }

        /// <summary>
        /// Instance methods share one shape: fetch the named WMI method's in-parameter object from
        /// the held instance, fill it, invoke the method on that instance, then read ReturnValue
        /// from the out-parameters. Here nothing is filled, and the fetched parameter object is
        /// passed as it came.
        /// </summary>
        public uint? EnableDHCP()
        {
            ManagementBaseObject methodParams = this.ManagementObject.GetMethodParameters("EnableDHCP");
            ManagementBaseObject managementBaseObject = this.ManagementObject.InvokeMethod("EnableDHCP", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            // The 'as uint?' cast gives null when ReturnValue is missing or boxed as another type.
            // Null therefore means no usable code, not success.
            return obj as uint?;
        }

        /// <summary>
        /// Acts only on the wrapped adapter's instance. RenewDHCPLeaseAll is the class-level
        /// counterpart and needs no instance.
        /// </summary>
        public uint? RenewDHCPLease()
        {
            ManagementBaseObject methodParams = this.ManagementObject.GetMethodParameters("RenewDHCPLease");
            ManagementBaseObject managementBaseObject = this.ManagementObject.InvokeMethod("RenewDHCPLease", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Static methods share a second shape: bind a ManagementClass by path, then invoke the
        /// method on the class rather than on an instance. The path names no namespace, so it
        /// resolves against the library's default namespace, not the explicit root\cimv2 used by
        /// GetInstances. No Connect call is made; the class binds when first used.
        /// </summary>
        public static uint? RenewDHCPLeaseAll(string computerName = ".")
        {
            // With the default ".", the path becomes \\.\:Win32_NetworkAdapterConfiguration, that
            // is, the server, then a colon and the class name.
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("RenewDHCPLeaseAll");
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("RenewDHCPLeaseAll", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Same instance shape as EnableDHCP, with no parameters set. The result code comes from
        /// the single adapter's object.
        /// </summary>
        public uint? ReleaseDHCPLease()
        {
            ManagementBaseObject methodParams = this.ManagementObject.GetMethodParameters("ReleaseDHCPLease");
            ManagementBaseObject managementBaseObject = this.ManagementObject.InvokeMethod("ReleaseDHCPLease", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Builds a new ManagementClass on every call. Nothing is cached between static calls, so
        /// each call binds again to the named machine.
        /// </summary>
        public static uint? ReleaseDHCPLeaseAll(string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("ReleaseDHCPLeaseAll");
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("ReleaseDHCPLeaseAll", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// The IPAddress and SubnetMask parameters shadow the properties of the same names, so
        /// inside this method those names mean the arguments. The string keys name the WMI
        /// in-parameters. Both arrays are forwarded as given, with no check here that they are
        /// non-null or equal in length.
        /// </summary>
        public uint? EnableStatic(string[] IPAddress, string[] SubnetMask)
        {
            ManagementBaseObject methodParams = this.ManagementObject.GetMethodParameters("EnableStatic");
            methodParams["IPAddress"] = IPAddress;
            methodParams["SubnetMask"] = SubnetMask;
            ManagementBaseObject managementBaseObject = this.ManagementObject.InvokeMethod("EnableStatic", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Also shadows two properties by parameter name. Both arrays, including any null entries
        /// in the uint?[], are forwarded without length or content checks; only the returned code
        /// reports the outcome.
        /// </summary>
        public uint? SetGateways(string[] DefaultIPGateway, uint?[] GatewayCostMetric)
        {
            ManagementBaseObject methodParams = this.ManagementObject.GetMethodParameters("SetGateways");
            methodParams["DefaultIPGateway"] = DefaultIPGateway;
            methodParams["GatewayCostMetric"] = GatewayCostMetric;
            ManagementBaseObject managementBaseObject = this.ManagementObject.InvokeMethod("SetGateways", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Static, so it works through the class rather than the wrapped adapter. Each of the four
        /// arguments is assigned to its in-parameter, nulls included, before the single invoke.
        /// </summary>
        public static uint? EnableDNS(string DNSDomain, string[] DNSDomainSuffixSearchOrder, string DNSHostName, string[] DNSServerSearchOrder, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("EnableDNS");
            methodParams["DNSDomain"] = DNSDomain;
            methodParams["DNSDomainSuffixSearchOrder"] = DNSDomainSuffixSearchOrder;
            methodParams["DNSHostName"] = DNSHostName;
            methodParams["DNSServerSearchOrder"] = DNSServerSearchOrder;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("EnableDNS", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// The single-adapter counterpart to the DNSDomain argument of EnableDNS. Only the held
        /// instance is targeted.
        /// </summary>
        public uint? SetDNSDomain(string DNSDomain)
        {
            ManagementBaseObject methodParams = this.ManagementObject.GetMethodParameters("SetDNSDomain");
            methodParams["DNSDomain"] = DNSDomain;
            ManagementBaseObject managementBaseObject = this.ManagementObject.InvokeMethod("SetDNSDomain", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// The array order is kept as passed. Nothing here refreshes the held object, so the
        /// DNSServerSearchOrder getter still shows the values from the original fetch. Calling
        /// GetInstances again returns current data.
        /// </summary>
        public uint? SetDNSServerSearchOrder(string[] DNSServerSearchOrder)
        {
            ManagementBaseObject methodParams = this.ManagementObject.GetMethodParameters("SetDNSServerSearchOrder");
            methodParams["DNSServerSearchOrder"] = DNSServerSearchOrder;
            ManagementBaseObject managementBaseObject = this.ManagementObject.InvokeMethod("SetDNSServerSearchOrder", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Static, and takes the array under the DNSDomainSuffixSearchOrder key, the same key
        /// EnableDNS fills. The array is forwarded in the order passed.
        /// </summary>
        public static uint? SetDNSSuffixSearchOrder(string[] DNSDomainSuffixSearchOrder, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetDNSSuffixSearchOrder");
            methodParams["DNSDomainSuffixSearchOrder"] = DNSDomainSuffixSearchOrder;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetDNSSuffixSearchOrder", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Both flags are nullable. A null argument is assigned to the in-parameter as null, not
        /// left out, and WMI decides what that means.
        /// </summary>
        public uint? SetDynamicDNSRegistration(bool? DomainDNSRegistrationEnabled, bool? FullDNSRegistrationEnabled)
        {
            ManagementBaseObject methodParams = this.ManagementObject.GetMethodParameters("SetDynamicDNSRegistration");
            methodParams["DomainDNSRegistrationEnabled"] = DomainDNSRegistrationEnabled;
            methodParams["FullDNSRegistrationEnabled"] = FullDNSRegistrationEnabled;
            ManagementBaseObject managementBaseObject = this.ManagementObject.InvokeMethod("SetDynamicDNSRegistration", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// The metric is forwarded unchanged. No range is checked here, so any uint value, or null,
        /// reaches WMI.
        /// </summary>
        public uint? SetIPConnectionMetric(uint? IPConnectionMetric)
        {
            ManagementBaseObject methodParams = this.ManagementObject.GetMethodParameters("SetIPConnectionMetric");
            methodParams["IPConnectionMetric"] = IPConnectionMetric;
            ManagementBaseObject managementBaseObject = this.ManagementObject.InvokeMethod("SetIPConnectionMetric", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Sends both servers in one call. Passing null for one of them still assigns that
        /// in-parameter, as null.
        /// </summary>
        public uint? SetWINSServer(string WINSPrimaryServer, string WINSSecondaryServer)
        {
            ManagementBaseObject methodParams = this.ManagementObject.GetMethodParameters("SetWINSServer");
            methodParams["WINSPrimaryServer"] = WINSPrimaryServer;
            methodParams["WINSSecondaryServer"] = WINSSecondaryServer;
            ManagementBaseObject managementBaseObject = this.ManagementObject.InvokeMethod("SetWINSServer", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Static, so it does not use the wrapped adapter. All four arguments, including a null
        /// WINSHostLookupFile or WINSScopeID, are set before the invoke.
        /// </summary>
        public static uint? EnableWINS(bool? DNSEnabledForWINSResolution, bool? WINSEnableLMHostsLookup, string WINSHostLookupFile, string WINSScopeID, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("EnableWINS");
            methodParams["DNSEnabledForWINSResolution"] = DNSEnabledForWINSResolution;
            methodParams["WINSEnableLMHostsLookup"] = WINSEnableLMHostsLookup;
            methodParams["WINSHostLookupFile"] = WINSHostLookupFile;
            methodParams["WINSScopeID"] = WINSScopeID;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("EnableWINS", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// The option code is passed through undecoded. Any uint value, or null, is sent as given.
        /// </summary>
        public uint? SetTcpipNetbios(uint? TcpipNetbiosOptions)
        {
            ManagementBaseObject methodParams = this.ManagementObject.GetMethodParameters("SetTcpipNetbios");
            methodParams["TcpipNetbiosOptions"] = TcpipNetbiosOptions;
            ManagementBaseObject managementBaseObject = this.ManagementObject.InvokeMethod("SetTcpipNetbios", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Forwards the three permit lists unchanged. Their contents and lengths are not inspected
        /// here.
        /// </summary>
        public uint? EnableIPSec(string[] IPSecPermitIPProtocols, string[] IPSecPermitTCPPorts, string[] IPSecPermitUDPPorts)
        {
            ManagementBaseObject methodParams = this.ManagementObject.GetMethodParameters("EnableIPSec");
            methodParams["IPSecPermitIPProtocols"] = IPSecPermitIPProtocols;
            methodParams["IPSecPermitTCPPorts"] = IPSecPermitTCPPorts;
            methodParams["IPSecPermitUDPPorts"] = IPSecPermitUDPPorts;
            ManagementBaseObject managementBaseObject = this.ManagementObject.InvokeMethod("EnableIPSec", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Takes no arguments. The fetched in-parameter object is passed to InvokeMethod untouched,
        /// as in EnableDHCP.
        /// </summary>
        public uint? DisableIPSec()
        {
            ManagementBaseObject methodParams = this.ManagementObject.GetMethodParameters("DisableIPSec");
            ManagementBaseObject managementBaseObject = this.ManagementObject.InvokeMethod("DisableIPSec", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Static. The string is stored under the IPXVirtualNetNumber key, and its format is not
        /// checked here.
        /// </summary>
        public static uint? SetIPXVirtualNetworkNumber(string IPXVirtualNetNumber, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetIPXVirtualNetworkNumber");
            methodParams["IPXVirtualNetNumber"] = IPXVirtualNetNumber;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetIPXVirtualNetworkNumber", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// The frame types come in as uint?[], the same type the IPXFrameType getter returns, so a
        /// value read there can be passed straight back. The network numbers are forwarded as a
        /// separate array, and the two lengths are not compared.
        /// </summary>
        public uint? SetIPXFrameTypeNetworkPairs(uint?[] IPXFrameType, string[] IPXNetworkNumber)
        {
            ManagementBaseObject methodParams = this.ManagementObject.GetMethodParameters("SetIPXFrameTypeNetworkPairs");
            methodParams["IPXFrameType"] = IPXFrameType;
            methodParams["IPXNetworkNumber"] = IPXNetworkNumber;
            ManagementBaseObject managementBaseObject = this.ManagementObject.InvokeMethod("SetIPXFrameTypeNetworkPairs", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Static. The path string is forwarded as is, and the code neither expands nor checks it.
        /// </summary>
        public static uint? SetDatabasePath(string DatabasePath, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetDatabasePath");
            methodParams["DatabasePath"] = DatabasePath;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetDatabasePath", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Static, taking a nullable flag. As with the other bool? setters, null is assigned rather
        /// than omitted.
        /// </summary>
        public static uint? SetIPUseZeroBroadcast(bool? IPUseZeroBroadcast, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetIPUseZeroBroadcast");
            methodParams["IPUseZeroBroadcast"] = IPUseZeroBroadcast;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetIPUseZeroBroadcast", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Same static class-level invoke as SetIPUseZeroBroadcast, using its own method name and
        /// parameter key.
        /// </summary>
        public static uint? SetArpAlwaysSourceRoute(bool? ArpAlwaysSourceRoute, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetArpAlwaysSourceRoute");
            methodParams["ArpAlwaysSourceRoute"] = ArpAlwaysSourceRoute;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetArpAlwaysSourceRoute", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        public static uint? SetArpUseEtherSNAP(bool? ArpUseEtherSNAP, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetArpUseEtherSNAP");
            methodParams["ArpUseEtherSNAP"] = ArpUseEtherSNAP;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetArpUseEtherSNAP", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Takes a plain byte, unlike most neighbouring setters, so a caller cannot send null. The
        /// C# type allows 0 to 255; any narrower limit is left to WMI.
        /// </summary>
        public static uint? SetDefaultTOS(byte DefaultTOS, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetDefaultTOS");
            methodParams["DefaultTOS"] = DefaultTOS;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetDefaultTOS", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Also a plain byte, so SetDefaultTTL(128) sends 128, and values above 255 are rejected by
        /// the compiler before any WMI call.
        /// </summary>
        public static uint? SetDefaultTTL(byte DefaultTTL, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetDefaultTTL");
            methodParams["DefaultTTL"] = DefaultTTL;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetDefaultTTL", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Static. The nullable flag is forwarded and the result is read back as uint?.
        /// </summary>
        public static uint? SetDeadGWDetect(bool? DeadGWDetectEnabled, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetDeadGWDetect");
            methodParams["DeadGWDetectEnabled"] = DeadGWDetectEnabled;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetDeadGWDetect", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Static. Uses the same pattern as SetDeadGWDetect under a different method name and key.
        /// </summary>
        public static uint? SetPMTUBHDetect(bool? PMTUBHDetectEnabled, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetPMTUBHDetect");
            methodParams["PMTUBHDetectEnabled"] = PMTUBHDetectEnabled;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetPMTUBHDetect", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        public static uint? SetPMTUDiscovery(bool? PMTUDiscoveryEnabled, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetPMTUDiscovery");
            methodParams["PMTUDiscoveryEnabled"] = PMTUDiscoveryEnabled;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetPMTUDiscovery", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// The amount is sent as uint? with no bounds checked, so null reaches WMI as a null
        /// in-parameter.
        /// </summary>
        public static uint? SetForwardBufferMemory(uint? ForwardBufferMemory, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetForwardBufferMemory");
            methodParams["ForwardBufferMemory"] = ForwardBufferMemory;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetForwardBufferMemory", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// The third method that takes a non-nullable byte, alongside SetDefaultTOS and
        /// SetDefaultTTL.
        /// </summary>
        public static uint? SetIGMPLevel(byte IGMPLevel, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetIGMPLevel");
            methodParams["IGMPLevel"] = IGMPLevel;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetIGMPLevel", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Static. The interval value is forwarded unchanged; no unit conversion happens here.
        /// </summary>
        public static uint? SetKeepAliveInterval(uint? KeepAliveInterval, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetKeepAliveInterval");
            methodParams["KeepAliveInterval"] = KeepAliveInterval;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetKeepAliveInterval", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Companion to SetKeepAliveInterval with the same forwarding. Each call binds its own
        /// ManagementClass.
        /// </summary>
        public static uint? SetKeepAliveTime(uint? KeepAliveTime, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetKeepAliveTime");
            methodParams["KeepAliveTime"] = KeepAliveTime;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetKeepAliveTime", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// The value is forwarded as given; for example, SetMTU(1500) sends the uint 1500. Nothing
        /// here checks it against any limit.
        /// </summary>
        public static uint? SetMTU(uint? MTU, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetMTU");
            methodParams["MTU"] = MTU;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetMTU", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        public static uint? SetNumForwardPackets(uint? NumForwardPackets, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetNumForwardPackets");
            methodParams["NumForwardPackets"] = NumForwardPackets;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetNumForwardPackets", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Static. The retransmission count is forwarded without validation.
        /// </summary>
        public static uint? SetTcpMaxConnectRetransmissions(uint? TcpMaxConnectRetransmissions, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetTcpMaxConnectRetransmissions");
            methodParams["TcpMaxConnectRetransmissions"] = TcpMaxConnectRetransmissions;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetTcpMaxConnectRetransmissions", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        public static uint? SetTcpMaxDataRetransmissions(uint? TcpMaxDataRetransmissions, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetTcpMaxDataRetransmissions");
            methodParams["TcpMaxDataRetransmissions"] = TcpMaxDataRetransmissions;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetTcpMaxDataRetransmissions", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        public static uint? SetTcpNumConnections(uint? TcpNumConnections, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetTcpNumConnections");
            methodParams["TcpNumConnections"] = TcpNumConnections;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetTcpNumConnections", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Static. The nullable flag goes to the in-parameter named TcpUseRFC1122UrgentPointer.
        /// </summary>
        public static uint? SetTcpUseRFC1122UrgentPointer(bool? TcpUseRFC1122UrgentPointer, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetTcpUseRFC1122UrgentPointer");
            methodParams["TcpUseRFC1122UrgentPointer"] = TcpUseRFC1122UrgentPointer;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetTcpUseRFC1122UrgentPointer", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// Static. The window size is sent as uint? with no checks, and the returned code is the
        /// only result.
        /// </summary>
        public static uint? SetTcpWindowSize(uint? TcpWindowSize, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("SetTcpWindowSize");
            methodParams["TcpWindowSize"] = TcpWindowSize;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("SetTcpWindowSize", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }

        /// <summary>
        /// The final static method, built the same way as the others: bind the class, fill one
        /// nullable flag, invoke, and read ReturnValue as uint?.
        /// </summary>
        public static uint? EnableIPFilterSec(bool? IPFilterSecurityEnabled, string computerName = ".")
        {
            ManagementClass scopeObject = new ManagementClass($@"\\{computerName}\:Win32_NetworkAdapterConfiguration");
            ManagementBaseObject methodParams = scopeObject.GetMethodParameters("EnableIPFilterSec");
            methodParams["IPFilterSecurityEnabled"] = IPFilterSecurityEnabled;
            ManagementBaseObject managementBaseObject = scopeObject.InvokeMethod("EnableIPFilterSec", methodParams, null);
            object obj = managementBaseObject["ReturnValue"];
            return obj as uint?;
        }
    }
}
