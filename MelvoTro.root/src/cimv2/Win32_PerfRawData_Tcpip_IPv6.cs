/*
 * Presents one WMI instance of the raw IPv6 performance class through typed properties, and
 * retrieves every instance that matches an optional condition. GetInstances opens root\cimv2 on
 * the requested machine, builds and runs a select over the class, and wraps each ManagementObject
 * returned. Both the searcher and its result collection are released by using blocks. Every
 * property accesses the stored object by its own name each time, so that object has to be assigned
 * before use.
 */
using System;
using System.Management;
using System.Collections.Generic;//For IList
using System.Linq;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Easy management access to root\cimv2 Win32_PerfRawData_Tcpip_IPv6 for C# projects.
    /// Full intellisense, property validation, and object browsing capabilities.
    /// </summary>
    public class Win32_PerfRawData_Tcpip_IPv6
    {
        /// <summary>
        /// Every accessor depends on this reference; if it is null, any property read or write
        /// throws NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            // Through 'as string', both a null value and a value of another type come back as
            // null.
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        public uint? DatagramsForwardedPersec
        {
            // Only a boxed uint unboxes. A stored 3 returns 3, while a null counter or a value
            // held as a different type such as ulong returns null without an exception. All later
            // uint? properties follow this.
            get { return ManagementObject["DatagramsForwardedPersec"] as Nullable<uint>; }
            // Assigning updates just the in-memory property of the wrapped object; nothing in this
            // class calls Put, so WMI is left unchanged. A null uint? is stored as null.
            set { ManagementObject["DatagramsForwardedPersec"] = value; }
        }

        public uint? DatagramsOutboundDiscarded
        {
            get { return ManagementObject["DatagramsOutboundDiscarded"] as Nullable<uint>; }
            set { ManagementObject["DatagramsOutboundDiscarded"] = value; }
        }

        public uint? DatagramsOutboundNoRoute
        {
            get { return ManagementObject["DatagramsOutboundNoRoute"] as Nullable<uint>; }
            set { ManagementObject["DatagramsOutboundNoRoute"] = value; }
        }

        public uint? DatagramsPersec
        {
            get { return ManagementObject["DatagramsPersec"] as Nullable<uint>; }
            set { ManagementObject["DatagramsPersec"] = value; }
        }

        public uint? DatagramsReceivedAddressErrors
        {
            get { return ManagementObject["DatagramsReceivedAddressErrors"] as Nullable<uint>; }
            set { ManagementObject["DatagramsReceivedAddressErrors"] = value; }
        }

        public uint? DatagramsReceivedDeliveredPersec
        {
            get { return ManagementObject["DatagramsReceivedDeliveredPersec"] as Nullable<uint>; }
            set { ManagementObject["DatagramsReceivedDeliveredPersec"] = value; }
        }

        public uint? DatagramsReceivedDiscarded
        {
            get { return ManagementObject["DatagramsReceivedDiscarded"] as Nullable<uint>; }
            set { ManagementObject["DatagramsReceivedDiscarded"] = value; }
        }

        public uint? DatagramsReceivedHeaderErrors
        {
            get { return ManagementObject["DatagramsReceivedHeaderErrors"] as Nullable<uint>; }
            set { ManagementObject["DatagramsReceivedHeaderErrors"] = value; }
        }

        public uint? DatagramsReceivedPersec
        {
            get { return ManagementObject["DatagramsReceivedPersec"] as Nullable<uint>; }
            set { ManagementObject["DatagramsReceivedPersec"] = value; }
        }

        public uint? DatagramsReceivedUnknownProtocol
        {
            get { return ManagementObject["DatagramsReceivedUnknownProtocol"] as Nullable<uint>; }
            set { ManagementObject["DatagramsReceivedUnknownProtocol"] = value; }
        }

        public uint? DatagramsSentPersec
        {
            get { return ManagementObject["DatagramsSentPersec"] as Nullable<uint>; }
            set { ManagementObject["DatagramsSentPersec"] = value; }
        }

        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        public uint? FragmentationFailures
        {
            get { return ManagementObject["FragmentationFailures"] as Nullable<uint>; }
            set { ManagementObject["FragmentationFailures"] = value; }
        }

        public uint? FragmentedDatagramsPersec
        {
            get { return ManagementObject["FragmentedDatagramsPersec"] as Nullable<uint>; }
            set { ManagementObject["FragmentedDatagramsPersec"] = value; }
        }

        public uint? FragmentReassemblyFailures
        {
            get { return ManagementObject["FragmentReassemblyFailures"] as Nullable<uint>; }
            set { ManagementObject["FragmentReassemblyFailures"] = value; }
        }

        public uint? FragmentsCreatedPersec
        {
            get { return ManagementObject["FragmentsCreatedPersec"] as Nullable<uint>; }
            set { ManagementObject["FragmentsCreatedPersec"] = value; }
        }

        public uint? FragmentsReassembledPersec
        {
            get { return ManagementObject["FragmentsReassembledPersec"] as Nullable<uint>; }
            set { ManagementObject["FragmentsReassembledPersec"] = value; }
        }

        public uint? FragmentsReceivedPersec
        {
            get { return ManagementObject["FragmentsReceivedPersec"] as Nullable<uint>; }
            set { ManagementObject["FragmentsReceivedPersec"] = value; }
        }

        public ulong? Frequency_Object
        {
            // Frequency and timestamp values unbox only from a boxed ulong; other types and
            // missing values give null.
            get { return ManagementObject["Frequency_Object"] as Nullable<ulong>; }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        public ulong? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as Nullable<ulong>; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        public ulong? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as Nullable<ulong>; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        public ulong? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as Nullable<ulong>; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        public ulong? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as Nullable<ulong>; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        public ulong? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as Nullable<ulong>; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }


        /// <summary>
        /// Takes the object as passed without any check, so a wrong or null object fails only on
        /// later property access.
        /// </summary>
        public Win32_PerfRawData_Tcpip_IPv6(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// A new list comes back on every call, empty rather than null when nothing matches; "." as
        /// computerName targets the local machine.
        /// </summary>
        public static IList<Win32_PerfRawData_Tcpip_IPv6> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<Win32_PerfRawData_Tcpip_IPv6>();

            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            // An explicit connect makes a failed connection raise its exception here, ahead of
            // building the query.
            scope.Connect();

            var query = "select * from Win32_PerfRawData_Tcpip_IPv6";
            // The filter is copied verbatim as the WQL condition. For example, "Name = 'x'" gives
            // "select * from Win32_PerfRawData_Tcpip_IPv6 where Name = 'x'", while a null or empty
            // filter adds no clause.
            if (!string.IsNullOrEmpty(filter))
                query = $"{query} where {filter}";

            var objectQuery = new ObjectQuery(query);
            // The using block releases the searcher on leaving the block, including when an
            // exception is thrown inside it.
            using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // The value is passed as minutes to TimeSpan, so the default 20 gives twenty
                // minutes. The limit is on the searcher's query, not on Connect.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // The results collection is disposed after enumeration; each returned object is
                // wrapped as is, in enumeration order.
                using (var results = searcher.Get())
                    foreach (ManagementObject obj in results)
                        retList.Add(new Win32_PerfRawData_Tcpip_IPv6(obj));
            }

            return retList;
        }

    }
}
