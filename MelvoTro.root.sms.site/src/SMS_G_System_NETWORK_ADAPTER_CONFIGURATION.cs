/*
 * Presents one network-adapter configuration row from the site namespace root\sms\site_<code> as a
 * typed object, and offers a static query that fetches such rows. Every property reads and writes
 * the single ManagementObject by the property's name. Numbers come back through exact-type
 * unboxing to Nullable<uint>, text through `as string`, and DMTF datetime strings are parsed on
 * read. GetInstances fills in a missing site code from SiteServerHelper, connects to the namespace
 * on the given computer, runs select * with an optional caller-written where clause under a
 * timeout counted in minutes, and wraps each returned object. The class itself never writes
 * changes back to the server.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro
{
    namespace root.sms.site
    {
        public class SMS_G_System_NETWORK_ADAPTER_CONFIGURATION
        {
            /// <summary>
            /// This is the single source and sink for all property values, and every accessor
            /// indexes into it by a fixed name string. A null object therefore makes any property
            /// access throw NullReferenceException.
            /// </summary>
            public ManagementObject ManagementObject { get; set; }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION ArpAlwaysSourceRoute
            /// </summary>
            public Nullable<uint> ArpAlwaysSourceRoute
            {
                // Returns a value only when the stored object is exactly a boxed uint: a boxed 1u
                // reads as 1. A null WMI value, or a boxed int or ushort, reads as null without an
                // exception. If the class has no property of this name, the indexer throws
                // ManagementException instead.
                get { return ManagementObject["ArpAlwaysSourceRoute"] as Nullable<uint>; }
                // Stores into the in-memory ManagementObject only, so the server is unchanged
                // unless a caller later commits the object with Put. Assigning null boxes to a
                // null reference, so the property becomes null rather than 0.
                set { ManagementObject["ArpAlwaysSourceRoute"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION ArpUseEtherSNAP
            /// </summary>
            public Nullable<uint> ArpUseEtherSNAP
            {
                get { return ManagementObject["ArpUseEtherSNAP"] as Nullable<uint>; }
                set { ManagementObject["ArpUseEtherSNAP"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION Caption
            /// </summary>
            public string Caption
            {
                // `as string` returns the text only when the stored value is a System.String. A
                // null value, or any other stored type, reads as null.
                get { return ManagementObject["Caption"] as string; }
                set { ManagementObject["Caption"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION DatabasePath
            /// </summary>
            public string DatabasePath
            {
                get { return ManagementObject["DatabasePath"] as string; }
                set { ManagementObject["DatabasePath"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION DeadGWDetectEnabled
            /// </summary>
            public Nullable<uint> DeadGWDetectEnabled
            {
                // The value is typed as a number, not a bool, so a caller wanting yes or no has to
                // compare the value itself. HasValue only tells whether the object held a uint for
                // this property.
                get { return ManagementObject["DeadGWDetectEnabled"] as Nullable<uint>; }
                set { ManagementObject["DeadGWDetectEnabled"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION DefaultIPGateway
            /// </summary>
            public string DefaultIPGateway
            {
                get { return ManagementObject["DefaultIPGateway"] as string; }
                set { ManagementObject["DefaultIPGateway"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION DefaultTOS
            /// </summary>
            public Nullable<uint> DefaultTOS
            {
                // Hands back whatever uint is stored without interpreting it. No constant or enum
                // in this class gives the number a meaning.
                get { return ManagementObject["DefaultTOS"] as Nullable<uint>; }
                set { ManagementObject["DefaultTOS"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION DefaultTTL
            /// </summary>
            public Nullable<uint> DefaultTTL
            {
                get { return ManagementObject["DefaultTTL"] as Nullable<uint>; }
                set { ManagementObject["DefaultTTL"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION Description
            /// </summary>
            public string Description
            {
                get { return ManagementObject["Description"] as string; }
                set { ManagementObject["Description"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION DHCPEnabled
            /// </summary>
            public Nullable<uint> DHCPEnabled
            {
                // Null and 0 differ here: null is an absent or non-uint value, while 0 is a stored
                // zero. Passing a filter such as "DHCPEnabled = 1" to GetInstances narrows the
                // rows on the server instead of testing this on every wrapper.
                get { return ManagementObject["DHCPEnabled"] as Nullable<uint>; }
                set { ManagementObject["DHCPEnabled"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION DHCPLeaseExpires
            /// </summary>
            public Nullable<DateTime> DHCPLeaseExpires
            {
                get
                {
                    // WMI carries datetimes as DMTF strings shaped yyyymmddHHMMSS.mmmmmmsUUU,
                    // where sUUU is the sign and the minutes of offset from UTC. The null check
                    // keeps an absent lease time as null. A present string is parsed by
                    // ManagementDateTimeConverter into a local DateTime, and a malformed string
                    // makes that parse throw.
                    if (ManagementObject["DHCPLeaseExpires"] != null)
                        return ManagementDateTimeConverter.ToDateTime(ManagementObject["DHCPLeaseExpires"] as string);
                    else
                        return null;
                }
                set { ManagementObject["DHCPLeaseExpires"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION DHCPLeaseObtained
            /// </summary>
            public Nullable<DateTime> DHCPLeaseObtained
            {
                get
                {
                    // This is read independently of DHCPLeaseExpires, so either lease time can be
                    // null while the other is set. Neither getter compares or orders the two.
                    if (ManagementObject["DHCPLeaseObtained"] != null)
                        return ManagementDateTimeConverter.ToDateTime(ManagementObject["DHCPLeaseObtained"] as string);
                    else
                        return null;
                }
                set { ManagementObject["DHCPLeaseObtained"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION DHCPServer
            /// </summary>
            public string DHCPServer
            {
                // Returned exactly as stored, with no parsing into an address type. A caller that
                // needs a System.Net.IPAddress has to parse the text itself.
                get { return ManagementObject["DHCPServer"] as string; }
                set { ManagementObject["DHCPServer"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION DNSDomain
            /// </summary>
            public string DNSDomain
            {
                get { return ManagementObject["DNSDomain"] as string; }
                set { ManagementObject["DNSDomain"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION DNSDomainSuffixSearchOrder
            /// </summary>
            public string DNSDomainSuffixSearchOrder
            {
                get { return ManagementObject["DNSDomainSuffixSearchOrder"] as string; }
                set { ManagementObject["DNSDomainSuffixSearchOrder"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION DNSEnabledForWINSResolution
            /// </summary>
            public Nullable<uint> DNSEnabledForWINSResolution
            {
                get { return ManagementObject["DNSEnabledForWINSResolution"] as Nullable<uint>; }
                set { ManagementObject["DNSEnabledForWINSResolution"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION DNSHostName
            /// </summary>
            public string DNSHostName
            {
                // `as string` returns an empty string unchanged, so an empty host name and a
                // missing one stay distinct: "" versus null.
                get { return ManagementObject["DNSHostName"] as string; }
                set { ManagementObject["DNSHostName"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION DNSServerSearchOrder
            /// </summary>
            public string DNSServerSearchOrder
            {
                get { return ManagementObject["DNSServerSearchOrder"] as string; }
                set { ManagementObject["DNSServerSearchOrder"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION DomainDNSRegistrationEnabled
            /// </summary>
            public Nullable<uint> DomainDNSRegistrationEnabled
            {
                get { return ManagementObject["DomainDNSRegistrationEnabled"] as Nullable<uint>; }
                set { ManagementObject["DomainDNSRegistrationEnabled"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION ForwardBufferMemory
            /// </summary>
            public Nullable<uint> ForwardBufferMemory
            {
                get { return ManagementObject["ForwardBufferMemory"] as Nullable<uint>; }
                set { ManagementObject["ForwardBufferMemory"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION FullDNSRegistrationEnabled
            /// </summary>
            public Nullable<uint> FullDNSRegistrationEnabled
            {
                get { return ManagementObject["FullDNSRegistrationEnabled"] as Nullable<uint>; }
                set { ManagementObject["FullDNSRegistrationEnabled"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION GatewayCostMetric
            /// </summary>
            public string GatewayCostMetric
            {
                get { return ManagementObject["GatewayCostMetric"] as string; }
                set { ManagementObject["GatewayCostMetric"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION GroupID
            /// </summary>
            public Nullable<uint> GroupID
            {
                get { return ManagementObject["GroupID"] as Nullable<uint>; }
                set { ManagementObject["GroupID"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION IGMPLevel
            /// </summary>
            public Nullable<uint> IGMPLevel
            {
                get { return ManagementObject["IGMPLevel"] as Nullable<uint>; }
                set { ManagementObject["IGMPLevel"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION Index
            /// </summary>
            public Nullable<uint> Index
            {
                // "Index" is a WMI property name passed to the ManagementObject indexer and has
                // nothing to do with C# indexers. This property is an ordinary uint read like the
                // others.
                get { return ManagementObject["Index"] as Nullable<uint>; }
                set { ManagementObject["Index"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION IPAddress
            /// </summary>
            public string IPAddress
            {
                // Reads the stored text as it is. If anything other than a single string is stored
                // under this name, the getter returns null rather than joining or converting it.
                get { return ManagementObject["IPAddress"] as string; }
                set { ManagementObject["IPAddress"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION IPConnectionMetric
            /// </summary>
            public Nullable<uint> IPConnectionMetric
            {
                get { return ManagementObject["IPConnectionMetric"] as Nullable<uint>; }
                set { ManagementObject["IPConnectionMetric"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION IPEnabled
            /// </summary>
            public Nullable<uint> IPEnabled
            {
                get { return ManagementObject["IPEnabled"] as Nullable<uint>; }
                set { ManagementObject["IPEnabled"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION IPFilterSecurityEnabled
            /// </summary>
            public Nullable<uint> IPFilterSecurityEnabled
            {
                get { return ManagementObject["IPFilterSecurityEnabled"] as Nullable<uint>; }
                set { ManagementObject["IPFilterSecurityEnabled"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION IPPortSecurityEnabled
            /// </summary>
            public Nullable<uint> IPPortSecurityEnabled
            {
                get { return ManagementObject["IPPortSecurityEnabled"] as Nullable<uint>; }
                set { ManagementObject["IPPortSecurityEnabled"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION IPSecPermitIPProtocols
            /// </summary>
            public string IPSecPermitIPProtocols
            {
                get { return ManagementObject["IPSecPermitIPProtocols"] as string; }
                set { ManagementObject["IPSecPermitIPProtocols"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION IPSecPermitTCPPorts
            /// </summary>
            public string IPSecPermitTCPPorts
            {
                get { return ManagementObject["IPSecPermitTCPPorts"] as string; }
                set { ManagementObject["IPSecPermitTCPPorts"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION IPSecPermitUDPPorts
            /// </summary>
            public string IPSecPermitUDPPorts
            {
                get { return ManagementObject["IPSecPermitUDPPorts"] as string; }
                set { ManagementObject["IPSecPermitUDPPorts"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION IPSubnet
            /// </summary>
            public string IPSubnet
            {
                get { return ManagementObject["IPSubnet"] as string; }
                set { ManagementObject["IPSubnet"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION IPUseZeroBroadcast
            /// </summary>
            public Nullable<uint> IPUseZeroBroadcast
            {
                get { return ManagementObject["IPUseZeroBroadcast"] as Nullable<uint>; }
                set { ManagementObject["IPUseZeroBroadcast"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION IPXAddress
            /// </summary>
            public string IPXAddress
            {
                get { return ManagementObject["IPXAddress"] as string; }
                set { ManagementObject["IPXAddress"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION IPXEnabled
            /// </summary>
            public Nullable<uint> IPXEnabled
            {
                // Setting this changes only the wrapper's object. Reading it back through this
                // instance shows the new value, while a fresh GetInstances call returns what the
                // server holds.
                get { return ManagementObject["IPXEnabled"] as Nullable<uint>; }
                set { ManagementObject["IPXEnabled"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION IPXFrameType
            /// </summary>
            public string IPXFrameType
            {
                get { return ManagementObject["IPXFrameType"] as string; }
                set { ManagementObject["IPXFrameType"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION IPXMediaType
            /// </summary>
            public Nullable<uint> IPXMediaType
            {
                get { return ManagementObject["IPXMediaType"] as Nullable<uint>; }
                set { ManagementObject["IPXMediaType"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION IPXNetworkNumber
            /// </summary>
            public string IPXNetworkNumber
            {
                get { return ManagementObject["IPXNetworkNumber"] as string; }
                set { ManagementObject["IPXNetworkNumber"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION IPXVirtualNetNumber
            /// </summary>
            public string IPXVirtualNetNumber
            {
                get { return ManagementObject["IPXVirtualNetNumber"] as string; }
                set { ManagementObject["IPXVirtualNetNumber"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION KeepAliveInterval
            /// </summary>
            public Nullable<uint> KeepAliveInterval
            {
                get { return ManagementObject["KeepAliveInterval"] as Nullable<uint>; }
                set { ManagementObject["KeepAliveInterval"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION KeepAliveTime
            /// </summary>
            public Nullable<uint> KeepAliveTime
            {
                // No unit conversion takes place: the getter passes the stored number through, so
                // it is in whatever unit the server reports.
                get { return ManagementObject["KeepAliveTime"] as Nullable<uint>; }
                set { ManagementObject["KeepAliveTime"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION MACAddress
            /// </summary>
            public string MACAddress
            {
                // No normalisation is applied, so separator style and letter case are whatever the
                // stored string holds. Compare MAC text with that in mind.
                get { return ManagementObject["MACAddress"] as string; }
                set { ManagementObject["MACAddress"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION MTU
            /// </summary>
            public Nullable<uint> MTU
            {
                // Neither side checks the range. The getter returns whatever uint is stored, and
                // the setter accepts any value, including 0 and uint.MaxValue.
                get { return ManagementObject["MTU"] as Nullable<uint>; }
                set { ManagementObject["MTU"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION NumForwardPackets
            /// </summary>
            public Nullable<uint> NumForwardPackets
            {
                get { return ManagementObject["NumForwardPackets"] as Nullable<uint>; }
                set { ManagementObject["NumForwardPackets"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION PMTUBHDetectEnabled
            /// </summary>
            public Nullable<uint> PMTUBHDetectEnabled
            {
                get { return ManagementObject["PMTUBHDetectEnabled"] as Nullable<uint>; }
                set { ManagementObject["PMTUBHDetectEnabled"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION PMTUDiscoveryEnabled
            /// </summary>
            public Nullable<uint> PMTUDiscoveryEnabled
            {
                get { return ManagementObject["PMTUDiscoveryEnabled"] as Nullable<uint>; }
                set { ManagementObject["PMTUDiscoveryEnabled"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION ResourceID
            /// </summary>
            public Nullable<uint> ResourceID
            {
                // The lookup key is the literal "ResourceID". Renaming the C# property is
                // harmless, but the string must keep naming a property of the queried class, or
                // every read and write throws from the indexer.
                get { return ManagementObject["ResourceID"] as Nullable<uint>; }
                set { ManagementObject["ResourceID"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION RevisionID
            /// </summary>
            public Nullable<uint> RevisionID
            {
                get { return ManagementObject["RevisionID"] as Nullable<uint>; }
                set { ManagementObject["RevisionID"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION ServiceName
            /// </summary>
            public string ServiceName
            {
                get { return ManagementObject["ServiceName"] as string; }
                set { ManagementObject["ServiceName"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION SettingID
            /// </summary>
            public string SettingID
            {
                // The wrapper keeps no map or index of rows. Finding a row by this value means
                // passing a where clause on SettingID to GetInstances.
                get { return ManagementObject["SettingID"] as string; }
                set { ManagementObject["SettingID"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION TcpipNetbiosOptions
            /// </summary>
            public Nullable<uint> TcpipNetbiosOptions
            {
                get { return ManagementObject["TcpipNetbiosOptions"] as Nullable<uint>; }
                set { ManagementObject["TcpipNetbiosOptions"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION TcpMaxConnectRetransmissions
            /// </summary>
            public Nullable<uint> TcpMaxConnectRetransmissions
            {
                get { return ManagementObject["TcpMaxConnectRetransmissions"] as Nullable<uint>; }
                set { ManagementObject["TcpMaxConnectRetransmissions"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION TcpMaxDataRetransmissions
            /// </summary>
            public Nullable<uint> TcpMaxDataRetransmissions
            {
                get { return ManagementObject["TcpMaxDataRetransmissions"] as Nullable<uint>; }
                set { ManagementObject["TcpMaxDataRetransmissions"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION TcpNumConnections
            /// </summary>
            public Nullable<uint> TcpNumConnections
            {
                get { return ManagementObject["TcpNumConnections"] as Nullable<uint>; }
                set { ManagementObject["TcpNumConnections"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION TcpUseRFC1122UrgentPointer
            /// </summary>
            public Nullable<uint> TcpUseRFC1122UrgentPointer
            {
                get { return ManagementObject["TcpUseRFC1122UrgentPointer"] as Nullable<uint>; }
                set { ManagementObject["TcpUseRFC1122UrgentPointer"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION TcpWindowSize
            /// </summary>
            public Nullable<uint> TcpWindowSize
            {
                get { return ManagementObject["TcpWindowSize"] as Nullable<uint>; }
                set { ManagementObject["TcpWindowSize"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION TimeStamp
            /// </summary>
            public Nullable<DateTime> TimeStamp
            {
                get
                {
                    // Follows the same null-then-parse path as the lease times. A row with no
                    // timestamp yields null, and any non-null value is treated as a DMTF string.
                    if (ManagementObject["TimeStamp"] != null)
                        return ManagementDateTimeConverter.ToDateTime(ManagementObject["TimeStamp"] as string);
                    else
                        return null;
                }
                set { ManagementObject["TimeStamp"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION WINSEnableLMHostsLookup
            /// </summary>
            public Nullable<uint> WINSEnableLMHostsLookup
            {
                get { return ManagementObject["WINSEnableLMHostsLookup"] as Nullable<uint>; }
                set { ManagementObject["WINSEnableLMHostsLookup"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION WINSHostLookupFile
            /// </summary>
            public string WINSHostLookupFile
            {
                get { return ManagementObject["WINSHostLookupFile"] as string; }
                set { ManagementObject["WINSHostLookupFile"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION WINSPrimaryServer
            /// </summary>
            public string WINSPrimaryServer
            {
                get { return ManagementObject["WINSPrimaryServer"] as string; }
                set { ManagementObject["WINSPrimaryServer"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION WINSScopeID
            /// </summary>
            public string WINSScopeID
            {
                get { return ManagementObject["WINSScopeID"] as string; }
                set { ManagementObject["WINSScopeID"] = value; }
            }
            /// <summary>
            /// SMS_G_System_NETWORK_ADAPTER_CONFIGURATION WINSSecondaryServer
            /// </summary>
            public string WINSSecondaryServer
            {
                // The last wrapped property. Each property follows the same pattern: a fixed name
                // string, a cast matching the declared type on read, and a store into the same
                // object on write.
                get { return ManagementObject["WINSSecondaryServer"] as string; }
                set { ManagementObject["WINSSecondaryServer"] = value; }
            }
            /// <summary>
            /// Takes the object as it is, without copying it or checking its type or null.
            /// GetInstances builds one per search result, and a caller may wrap any
            /// ManagementObject it already holds.
            /// </summary>
            public SMS_G_System_NETWORK_ADAPTER_CONFIGURATION(ManagementObject obj)
            {
                ManagementObject = obj;
            }
            /// <summary>
            /// Retrieve instances of SMS_G_System_NETWORK_ADAPTER_CONFIGURATION
            /// </summary>
            /// <param name="siteCode">
            /// Site code to be specified within string, for example: "CON". If not provided, it will attempt to detect site code from provider on specified server.
            /// </param>
            /// <param name="computerName">
            /// Server name within string, for example "."
            /// </param>
            /// <param name="filter">
            /// WQL filter, for example: "SerialNumber is not null"
            /// </param>
            /// <param name="connectTimeout">
            /// Number of minutes before timeout.
            /// </param>
            public static IList<SMS_G_System_NETWORK_ADAPTER_CONFIGURATION> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
            {
                List<SMS_G_System_NETWORK_ADAPTER_CONFIGURATION> results = new List<SMS_G_System_NETWORK_ADAPTER_CONFIGURATION>();
                // A null or empty site code is resolved against the same computerName that the
                // query then targets. The namespace path therefore gets either the caller's code
                // or the helper's result.
                if (string.IsNullOrEmpty(siteCode))
                {
                    siteCode = SiteServerHelper.GetSiteCode(computerName);
                }
                // Yields \\<computer>\root\sms\site_<code>. For computerName "srv" and siteCode
                // "P01" that is \\srv\root\sms\site_P01, and the default "." targets the local
                // machine.
                ManagementScope scope = new ManagementScope((@"\\" + computerName) + ("\\" + ("root\\sms\\site_" + siteCode)));
                // Connecting here, before the query is built, means an unreachable server, a wrong
                // site code or missing rights end the call with an exception, and no list is
                // returned.
                scope.Connect();
                // select * asks for every property of the class, which every getter relies on. A
                // narrower column list would leave unselected properties missing from the returned
                // objects, so their getters would throw.
                string query = "select * from SMS_G_System_NETWORK_ADAPTER_CONFIGURATION";
                if (!(string.IsNullOrEmpty(filter)))
                {
                    // The filter is appended verbatim after " where ": "IPEnabled = 1" gives
                    // select * from SMS_G_System_NETWORK_ADAPTER_CONFIGURATION where IPEnabled =
                    // 1. Nothing escapes or checks the text, so string literals inside it need
                    // their own quotes, and an invalid clause fails when the searcher runs.
                    query = query + " where " + filter;
                }
                ObjectQuery objectQuery = new ObjectQuery(query);
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
                {
                    // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes:
                    // the default 20 is twenty minutes, and 1 is one minute. The limit applies to
                    // the search, not to the Connect call above, which has already completed.
                    searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                    // The searcher and the collection are both disposed when their using blocks
                    // end. That happens only after the loop below has wrapped every object.
                    using (ManagementObjectCollection collection = searcher.Get())
                    {
                        foreach (ManagementObject queryObj in collection)
                        {
                            // Adds one wrapper per returned object, in the order the collection
                            // yields them. A query matching nothing leaves the list empty rather
                            // than null.
                            results.Add(new SMS_G_System_NETWORK_ADAPTER_CONFIGURATION(queryObj));
                        }
                    }
                }
                // Returned as IList, backed by a List that the caller may add to or remove from
                // without touching the server.
                return results;
            }
        }
    }
}
