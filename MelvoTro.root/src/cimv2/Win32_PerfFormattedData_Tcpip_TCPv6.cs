/*
 * Wraps one WMI object of the Win32_PerfFormattedData_Tcpip_TCPv6 class and retrieves every
 * instance of that class from a given machine. GetInstances connects to root\cimv2, builds a
 * select-all WQL query, optionally narrowed by a caller-supplied where condition, and wraps each
 * ManagementObject it returns. Each property of the wrapper is a pass-through to the indexer of
 * that object, read or written afresh on each access.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfFormattedData_Tcpip_TCPv6
    {
        /// <summary>
        /// All properties below go through this object; it must be set before any of them is
        /// touched, and swapping it redirects them all at once.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public string Caption
        {
            get => ManagementObject["Caption"] as string; set => ManagementObject["Caption"] = value;
        }

        public uint? ConnectionFailures
        {
            // Returns null when the stored value is null or is boxed as a type other than uint,
            // because as never throws; writing only updates the in-memory object, with no call
            // here to save it.
            get => ManagementObject["ConnectionFailures"] as uint?; set => ManagementObject["ConnectionFailures"] = value;
        }

        public uint? ConnectionsActive
        {
            get => ManagementObject["ConnectionsActive"] as uint?; set => ManagementObject["ConnectionsActive"] = value;
        }

        public uint? ConnectionsEstablished
        {
            get => ManagementObject["ConnectionsEstablished"] as uint?; set => ManagementObject["ConnectionsEstablished"] = value;
        }

        public uint? ConnectionsPassive
        {
            get => ManagementObject["ConnectionsPassive"] as uint?; set => ManagementObject["ConnectionsPassive"] = value;
        }

        public uint? ConnectionsReset
        {
            get => ManagementObject["ConnectionsReset"] as uint?; set => ManagementObject["ConnectionsReset"] = value;
        }

        public string Description
        {
            get => ManagementObject["Description"] as string; set => ManagementObject["Description"] = value;
        }

        public ulong? Frequency_Object
        {
            // The Frequency_ and Timestamp_ values are read as ulong?, so for these a value boxed
            // as uint would come back null.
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

        public uint? SegmentsPersec
        {
            get => ManagementObject["SegmentsPersec"] as uint?; set => ManagementObject["SegmentsPersec"] = value;
        }

        public uint? SegmentsReceivedPersec
        {
            get => ManagementObject["SegmentsReceivedPersec"] as uint?; set => ManagementObject["SegmentsReceivedPersec"] = value;
        }

        public uint? SegmentsRetransmittedPersec
        {
            get => ManagementObject["SegmentsRetransmittedPersec"] as uint?; set => ManagementObject["SegmentsRetransmittedPersec"] = value;
        }

        public uint? SegmentsSentPersec
        {
            get => ManagementObject["SegmentsSentPersec"] as uint?; set => ManagementObject["SegmentsSentPersec"] = value;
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

        public Win32_PerfFormattedData_Tcpip_TCPv6(ManagementObject obj)
        {
            // Stored as given; a null object only throws once a property is used.
            ManagementObject = obj;
        }

        public static IList<Win32_PerfFormattedData_Tcpip_TCPv6> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_PerfFormattedData_Tcpip_TCPv6>();
            // With the default computerName "." the path is \\.\root\cimv2, the local machine.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var queryString = "select * from Win32_PerfFormattedData_Tcpip_TCPv6";

            // Null or empty filter means no where clause; otherwise the text follows " where "
            // unchanged, e.g. "ConnectionsReset > 0".
            if (!string.IsNullOrEmpty(filter))
            {
                queryString = queryString + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is taken as minutes by this TimeSpan constructor, 20 minutes by
            // default, and applies to the search rather than to Connect above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // The collection is drained into a list before returning, which is empty if nothing
            // matched.
            foreach (ManagementObject obj in searcher.Get()) 
                instances.Add(new Win32_PerfFormattedData_Tcpip_TCPv6(obj));

            return instances;
        }
    }
}
