/*
 * Wraps each WMI instance of the formatted Hyper-V virtual switch performance class in a typed
 * object whose properties read and write the underlying ManagementObject by property name.
 * GetInstances is the entry point: it connects to the root\cimv2 namespace of a named machine,
 * runs a WQL select with an optional where clause, and wraps every returned object through the
 * constructor. A wrapper holds no data of its own, and every proxy reads through the single
 * ManagementObject property, so replacing that object retargets them all. Setters only change that
 * in-memory object; nothing here calls Put, so no write reaches WMI.
 */
using System;
using System.Management;
using System.ComponentModel;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfFormattedData_NvspSwitchStats_HyperVVirtualSwitch
    {
        /// <summary>
        /// This is the one backing object for every proxy below. It must be non-null before any
        /// property is touched, or each getter and setter throws NullReferenceException. The
        /// constructor fills it, but it can be reassigned at any time.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        #region Property Proxies
        /// <summary>
        /// The getter uses an as-cast, so it yields null both when WMI reports no value and when
        /// the stored value is boxed as some type other than UInt64; a type mismatch never throws.
        /// The setter boxes the nullable and stores null when it has no value. Every UInt64? proxy
        /// in this class follows this pattern under its own property name.
        /// </summary>
        public UInt64? BroadcastPacketsReceivedPersec
        {
            get { return ManagementObject["BroadcastPacketsReceivedPersec"] as UInt64?; }
            set { ManagementObject["BroadcastPacketsReceivedPersec"] = value; }
        }

        public UInt64? BroadcastPacketsSentPersec
        {
            get { return ManagementObject["BroadcastPacketsSentPersec"] as UInt64?; }
            set { ManagementObject["BroadcastPacketsSentPersec"] = value; }
        }

        public UInt64? BytesPersec
        {
            get { return ManagementObject["BytesPersec"] as UInt64?; }
            set { ManagementObject["BytesPersec"] = value; }
        }

        public UInt64? BytesReceivedPersec
        {
            get { return ManagementObject["BytesReceivedPersec"] as UInt64?; }
            set { ManagementObject["BytesReceivedPersec"] = value; }
        }

        public UInt64? BytesSentPersec
        {
            get { return ManagementObject["BytesSentPersec"] as UInt64?; }
            set { ManagementObject["BytesSentPersec"] = value; }
        }

        /// <summary>
        /// String proxies follow the same rule: a value that is not a string reads back as null
        /// rather than failing.
        /// </summary>
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        public UInt64? DirectedPacketsReceivedPersec
        {
            get { return ManagementObject["DirectedPacketsReceivedPersec"] as UInt64?; }
            set { ManagementObject["DirectedPacketsReceivedPersec"] = value; }
        }

        public UInt64? DirectedPacketsSentPersec
        {
            get { return ManagementObject["DirectedPacketsSentPersec"] as UInt64?; }
            set { ManagementObject["DirectedPacketsSentPersec"] = value; }
        }

        public UInt64? DroppedPacketsIncomingPersec
        {
            get { return ManagementObject["DroppedPacketsIncomingPersec"] as UInt64?; }
            set { ManagementObject["DroppedPacketsIncomingPersec"] = value; }
        }

        public UInt64? DroppedPacketsOutgoingPersec
        {
            get { return ManagementObject["DroppedPacketsOutgoingPersec"] as UInt64?; }
            set { ManagementObject["DroppedPacketsOutgoingPersec"] = value; }
        }

        public UInt64? ExtensionsDroppedPacketsIncomingPersec
        {
            get { return ManagementObject["ExtensionsDroppedPacketsIncomingPersec"] as UInt64?; }
            set { ManagementObject["ExtensionsDroppedPacketsIncomingPersec"] = value; }
        }

        public UInt64? ExtensionsDroppedPacketsOutgoingPersec
        {
            get { return ManagementObject["ExtensionsDroppedPacketsOutgoingPersec"] as UInt64?; }
            set { ManagementObject["ExtensionsDroppedPacketsOutgoingPersec"] = value; }
        }

        /// <summary>
        /// The Frequency_ and Timestamp_ pairs are read like any other counter. Nothing in this
        /// class combines them, because a formatted class already delivers scaled values.
        /// </summary>
        public UInt64? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as UInt64?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        public UInt64? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        public UInt64? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        public UInt64? LearnedMacAddresses
        {
            get { return ManagementObject["LearnedMacAddresses"] as UInt64?; }
            set { ManagementObject["LearnedMacAddresses"] = value; }
        }

        public UInt64? LearnedMacAddressesPersec
        {
            get { return ManagementObject["LearnedMacAddressesPersec"] as UInt64?; }
            set { ManagementObject["LearnedMacAddressesPersec"] = value; }
        }

        public UInt64? MulticastPacketsReceivedPersec
        {
            get { return ManagementObject["MulticastPacketsReceivedPersec"] as UInt64?; }
            set { ManagementObject["MulticastPacketsReceivedPersec"] = value; }
        }

        public UInt64? MulticastPacketsSentPersec
        {
            get { return ManagementObject["MulticastPacketsSentPersec"] as UInt64?; }
            set { ManagementObject["MulticastPacketsSentPersec"] = value; }
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        public UInt64? NumberofSendChannelMovesPersec
        {
            get { return ManagementObject["NumberofSendChannelMovesPersec"] as UInt64?; }
            set { ManagementObject["NumberofSendChannelMovesPersec"] = value; }
        }

        public UInt64? NumberofVMQMovesPersec
        {
            get { return ManagementObject["NumberofVMQMovesPersec"] as UInt64?; }
            set { ManagementObject["NumberofVMQMovesPersec"] = value; }
        }

        public UInt64? PacketsFlooded
        {
            get { return ManagementObject["PacketsFlooded"] as UInt64?; }
            set { ManagementObject["PacketsFlooded"] = value; }
        }

        public UInt64? PacketsFloodedPersec
        {
            get { return ManagementObject["PacketsFloodedPersec"] as UInt64?; }
            set { ManagementObject["PacketsFloodedPersec"] = value; }
        }

        public UInt64? PacketsPersec
        {
            get { return ManagementObject["PacketsPersec"] as UInt64?; }
            set { ManagementObject["PacketsPersec"] = value; }
        }

        public UInt64? PacketsReceivedPersec
        {
            get { return ManagementObject["PacketsReceivedPersec"] as UInt64?; }
            set { ManagementObject["PacketsReceivedPersec"] = value; }
        }

        public UInt64? PacketsSentPersec
        {
            get { return ManagementObject["PacketsSentPersec"] as UInt64?; }
            set { ManagementObject["PacketsSentPersec"] = value; }
        }

        public UInt64? PurgedMacAddresses
        {
            get { return ManagementObject["PurgedMacAddresses"] as UInt64?; }
            set { ManagementObject["PurgedMacAddresses"] = value; }
        }

        public UInt64? PurgedMacAddressesPersec
        {
            get { return ManagementObject["PurgedMacAddressesPersec"] as UInt64?; }
            set { ManagementObject["PurgedMacAddressesPersec"] = value; }
        }

        public UInt64? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as UInt64?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        public UInt64? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        public UInt64? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        #endregion



        /// <summary>
        /// Stores the given object as-is, with no null check. A null argument is accepted here and
        /// only fails on the first property access.
        /// </summary>
        public Win32_PerfFormattedData_NvspSwitchStats_HyperVVirtualSwitch(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Runs a synchronous query and returns a fully built list, which is empty when no instance
        /// matches. computerName "." targets the local machine, filter is raw WQL placed after
        /// "where", and connectTimeout is measured in minutes.
        /// </summary>
        public static IList<Win32_PerfFormattedData_NvspSwitchStats_HyperVVirtualSwitch> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfFormattedData_NvspSwitchStats_HyperVVirtualSwitch> result = new List<Win32_PerfFormattedData_NvspSwitchStats_HyperVVirtualSwitch>();
            // Builds the namespace path: the default "." gives \\.\root\cimv2, and "host1" gives
            // \\host1\root\cimv2.
            var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            // Connecting explicitly makes a failed connection throw here, before any query text is
            // built.
            scope.Connect();
            string queryString = "select * from Win32_PerfFormattedData_NvspSwitchStats_HyperVVirtualSwitch";
            // Null and empty filters both mean no where clause. The text is inserted verbatim:
            // "Name = 'a'" yields "select * from
            // Win32_PerfFormattedData_NvspSwitchStats_HyperVVirtualSwitch where Name = 'a'". Only
            // WMI checks its syntax, when the query runs.
            if (!String.IsNullOrEmpty(filter))
            {
                queryString = queryString + " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(hours, minutes, seconds) receives connectTimeout as the minutes argument,
            // so 5 gives five minutes and 90 gives an hour and a half. It bounds the query only;
            // Connect above has already completed under its own default options.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //20 Minutes
            // Get() runs the query. Each result is wrapped immediately, so the list holds
            // references to the live ManagementObjects, and later reads through the proxies see
            // those objects.
            foreach (ManagementObject mobj in searcher.Get())
            {
                result.Add(new Win32_PerfFormattedData_NvspSwitchStats_HyperVVirtualSwitch(mobj));
            }
            // The concrete List is returned through the IList interface, so callers can still add
            // or remove wrappers.
            return result;
        }
    }
}
