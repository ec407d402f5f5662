/*
 * Wraps one WMI object of class Win32_PerfRawData_Tcpip_NetworkInterface and lists every instance
 * of that class on a machine. GetInstances connects to root\cimv2, runs a select-all WQL query
 * with an optional where condition and wraps each ManagementObject returned. Each property then
 * forwards to the indexer of the wrapped object on every access, reading with an as cast and
 * writing the value straight back into that object, so no state is held apart from it.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfRawData_Tcpip_NetworkInterface
    {
        /// <summary>
        /// Every property indexes into this object; when it is null, any property read or write
        /// throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public ulong? BytesReceivedPersec
        {
            // Every counter in this class is typed ulong?; the as cast returns the number only
            // when WMI boxed it as ulong, and null for a missing value or any other boxed type,
            // without throwing.
            get => ManagementObject["BytesReceivedPersec"] as ulong?; set => ManagementObject["BytesReceivedPersec"] = value;
        }

        public ulong? BytesSentPersec
        {
            get => ManagementObject["BytesSentPersec"] as ulong?; set => ManagementObject["BytesSentPersec"] = value;
        }

        public ulong? BytesTotalPersec
        {
            get => ManagementObject["BytesTotalPersec"] as ulong?; set => ManagementObject["BytesTotalPersec"] = value;
        }

        public string Caption
        {
            // Strings follow the same rule: a non-string value reads as null.
            get => ManagementObject["Caption"] as string; set => ManagementObject["Caption"] = value;
        }

        public ulong? CurrentBandwidth
        {
            // Assigning any property changes only the in-memory wrapped object; nothing in this
            // class sends the change back to WMI.
            get => ManagementObject["CurrentBandwidth"] as ulong?; set => ManagementObject["CurrentBandwidth"] = value;
        }

        public string Description
        {
            get => ManagementObject["Description"] as string; set => ManagementObject["Description"] = value;
        }

        public ulong? Frequency_Object
        {
            get => ManagementObject["Frequency_Object"] as ulong?; set => ManagementObject["Frequency_Object"] = value;
        }

        public ulong? Frequency_PerfTime
        {
            get => ManagementObject["Frequency_PerfTime"] as ulong?; set => ManagementObject["Frequency_PerfTime"] = value;
        }

        public ulong? Frequency_Sys100NS
        {
            get => ManagementObject["Frequency_Sys100NS"] as ulong?; set => ManagementObject["Frequency_Sys100NS"] = value;
        }

        public string Name
        {
            get => ManagementObject["Name"] as string; set => ManagementObject["Name"] = value;
        }

        public ulong? OffloadedConnections
        {
            get => ManagementObject["OffloadedConnections"] as ulong?; set => ManagementObject["OffloadedConnections"] = value;
        }

        public ulong? OutputQueueLength
        {
            get => ManagementObject["OutputQueueLength"] as ulong?; set => ManagementObject["OutputQueueLength"] = value;
        }

        public ulong? PacketsOutboundDiscarded
        {
            get => ManagementObject["PacketsOutboundDiscarded"] as ulong?; set => ManagementObject["PacketsOutboundDiscarded"] = value;
        }

        public ulong? PacketsOutboundErrors
        {
            get => ManagementObject["PacketsOutboundErrors"] as ulong?; set => ManagementObject["PacketsOutboundErrors"] = value;
        }

        public ulong? PacketsPersec
        {
            get => ManagementObject["PacketsPersec"] as ulong?; set => ManagementObject["PacketsPersec"] = value;
        }

        public ulong? PacketsReceivedDiscarded
        {
            get => ManagementObject["PacketsReceivedDiscarded"] as ulong?; set => ManagementObject["PacketsReceivedDiscarded"] = value;
        }

        public ulong? PacketsReceivedErrors
        {
            get => ManagementObject["PacketsReceivedErrors"] as ulong?; set => ManagementObject["PacketsReceivedErrors"] = value;
        }

        public ulong? PacketsReceivedNonUnicastPersec
        {
            get => ManagementObject["PacketsReceivedNonUnicastPersec"] as ulong?; set => ManagementObject["PacketsReceivedNonUnicastPersec"] = value;
        }

        public ulong? PacketsReceivedPersec
        {
            get => ManagementObject["PacketsReceivedPersec"] as ulong?; set => ManagementObject["PacketsReceivedPersec"] = value;
        }

        public ulong? PacketsReceivedUnicastPersec
        {
            get => ManagementObject["PacketsReceivedUnicastPersec"] as ulong?; set => ManagementObject["PacketsReceivedUnicastPersec"] = value;
        }

        public ulong? PacketsReceivedUnknown
        {
            get => ManagementObject["PacketsReceivedUnknown"] as ulong?; set => ManagementObject["PacketsReceivedUnknown"] = value;
        }

        public ulong? PacketsSentNonUnicastPersec
        {
            get => ManagementObject["PacketsSentNonUnicastPersec"] as ulong?; set => ManagementObject["PacketsSentNonUnicastPersec"] = value;
        }

        public ulong? PacketsSentPersec
        {
            get => ManagementObject["PacketsSentPersec"] as ulong?; set => ManagementObject["PacketsSentPersec"] = value;
        }

        public ulong? PacketsSentUnicastPersec
        {
            get => ManagementObject["PacketsSentUnicastPersec"] as ulong?; set => ManagementObject["PacketsSentUnicastPersec"] = value;
        }

        public ulong? TCPActiveRSCConnections
        {
            get => ManagementObject["TCPActiveRSCConnections"] as ulong?; set => ManagementObject["TCPActiveRSCConnections"] = value;
        }

        public ulong? TCPRSCAveragePacketSize
        {
            get => ManagementObject["TCPRSCAveragePacketSize"] as ulong?; set => ManagementObject["TCPRSCAveragePacketSize"] = value;
        }

        public ulong? TCPRSCCoalescedPacketsPersec
        {
            get => ManagementObject["TCPRSCCoalescedPacketsPersec"] as ulong?; set => ManagementObject["TCPRSCCoalescedPacketsPersec"] = value;
        }

        public ulong? TCPRSCExceptionsPersec
        {
            get => ManagementObject["TCPRSCExceptionsPersec"] as ulong?; set => ManagementObject["TCPRSCExceptionsPersec"] = value;
        }

        public ulong? Timestamp_Object
        {
            get => ManagementObject["Timestamp_Object"] as ulong?; set => ManagementObject["Timestamp_Object"] = value;
        }

        public ulong? Timestamp_PerfTime
        {
            get => ManagementObject["Timestamp_PerfTime"] as ulong?; set => ManagementObject["Timestamp_PerfTime"] = value;
        }

        public ulong? Timestamp_Sys100NS
        {
            get => ManagementObject["Timestamp_Sys100NS"] as ulong?; set => ManagementObject["Timestamp_Sys100NS"] = value;
        }

        /// <summary>
        /// The argument is stored without checks, so a null object only fails once a property is
        /// used.
        /// </summary>
        public Win32_PerfRawData_Tcpip_NetworkInterface(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_PerfRawData_Tcpip_NetworkInterface> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_PerfRawData_Tcpip_NetworkInterface>();
            // computerName is inserted between \\ and \root\cimv2; the default "." yields
            // \\.\root\cimv2, the local machine.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect runs first, so a connection failure throws from here before any query is
            // built.
            scope.Connect();
            var queryString = "select * from Win32_PerfRawData_Tcpip_NetworkInterface";

            // A null or empty filter leaves the plain select-all query; any other text is appended
            // after " where " exactly as given and must be valid WQL, e.g. "Name = 'x'" gives
            // select * from Win32_PerfRawData_Tcpip_NetworkInterface where Name = 'x'.
            if (!string.IsNullOrEmpty(filter))
            {
                queryString = queryString + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(0, connectTimeout, 0) is hours, minutes, seconds, so connectTimeout counts
            // minutes: the default 20 is 20 minutes, and 0 gives TimeSpan.Zero. It is set on the
            // searcher, so it limits the query, not the Connect call above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Each object in the result collection is wrapped and added in the order enumerated;
            // the whole set is gathered before returning.
            foreach (ManagementObject obj in searcher.Get()) 
                instances.Add(new Win32_PerfRawData_Tcpip_NetworkInterface(obj));

            // The list is empty, not null, when nothing matched.
            return instances;
        }
    }
}
