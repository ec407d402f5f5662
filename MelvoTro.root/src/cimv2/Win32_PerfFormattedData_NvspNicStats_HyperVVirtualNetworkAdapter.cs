/*
 * Reads the formatted per-adapter network statistics that WMI publishes for Hyper-V virtual
 * network adapters, with one wrapper object per adapter instance. GetInstances connects to
 * root\cimv2 on the chosen computer, issues select * against the class named like this type, and
 * builds a wrapper around every ManagementObject the searcher yields. All counter properties here
 * are typed ulong?. Each getter and setter goes directly to the wrapped ManagementObject through
 * its string indexer, so a caller sees whatever that object holds at the time of the read. A WQL
 * condition passed to GetInstances, such as one on Name, narrows the result to particular
 * adapters.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Management;
    using System.Collections.Generic;
    
    
    public class Win32_PerfFormattedData_NvspNicStats_HyperVVirtualNetworkAdapter
    {
        /// <summary>
        /// Single reference shared by all the accessors below. It is public and settable, so code
        /// that reassigns it redirects every counter read and write.
        /// </summary>
        public ManagementObject ManagementObject { get; set;}
        
        /// <summary>
        /// Every counter here is ulong?. The as cast gives null both when the WMI value is null and
        /// when the boxed value is not exactly a UInt64.
        /// </summary>
        public System.Nullable<ulong> BroadcastPacketsReceivedPersec {
            get {
                return ManagementObject["BroadcastPacketsReceivedPersec"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["BroadcastPacketsReceivedPersec"] = value;
            }
        }
        
        public System.Nullable<ulong> BroadcastPacketsSentPersec {
            get {
                return ManagementObject["BroadcastPacketsSentPersec"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["BroadcastPacketsSentPersec"] = value;
            }
        }
        
        /// <summary>
        /// BytesPersec, BytesReceivedPersec and BytesSentPersec are separate WMI properties. This
        /// wrapper reads each one on its own and derives none of them from the others.
        /// </summary>
        public System.Nullable<ulong> BytesPersec {
            get {
                return ManagementObject["BytesPersec"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["BytesPersec"] = value;
            }
        }
        
        public System.Nullable<ulong> BytesReceivedPersec {
            get {
                return ManagementObject["BytesReceivedPersec"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["BytesReceivedPersec"] = value;
            }
        }
        
        public System.Nullable<ulong> BytesSentPersec {
            get {
                return ManagementObject["BytesSentPersec"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["BytesSentPersec"] = value;
            }
        }
        
        /// <summary>
        /// Caption, Description and Name use as string, so a null WMI value comes back as null
        /// rather than as an empty string.
        /// </summary>
        public string Caption {
            get {
                return ManagementObject["Caption"] as string;
            }
            set {
                ManagementObject["Caption"] = value;
            }
        }
        
        public string Description {
            get {
                return ManagementObject["Description"] as string;
            }
            set {
                ManagementObject["Description"] = value;
            }
        }
        
        public System.Nullable<ulong> DirectedPacketsReceivedPersec {
            get {
                return ManagementObject["DirectedPacketsReceivedPersec"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["DirectedPacketsReceivedPersec"] = value;
            }
        }
        
        public System.Nullable<ulong> DirectedPacketsSentPersec {
            get {
                return ManagementObject["DirectedPacketsSentPersec"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["DirectedPacketsSentPersec"] = value;
            }
        }
        
        /// <summary>
        /// A null from a dropped-packet counter cannot be told apart from a type mismatch, because
        /// both come out of the as cast as null.
        /// </summary>
        public System.Nullable<ulong> DroppedPacketsIncomingPersec {
            get {
                return ManagementObject["DroppedPacketsIncomingPersec"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["DroppedPacketsIncomingPersec"] = value;
            }
        }
        
        public System.Nullable<ulong> DroppedPacketsOutgoingPersec {
            get {
                return ManagementObject["DroppedPacketsOutgoingPersec"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["DroppedPacketsOutgoingPersec"] = value;
            }
        }
        
        /// <summary>
        /// The Extensions counters are read from their own property names; they are not added into
        /// DroppedPacketsIncomingPersec or DroppedPacketsOutgoingPersec by this class.
        /// </summary>
        public System.Nullable<ulong> ExtensionsDroppedPacketsIncomingPersec {
            get {
                return ManagementObject["ExtensionsDroppedPacketsIncomingPersec"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["ExtensionsDroppedPacketsIncomingPersec"] = value;
            }
        }
        
        public System.Nullable<ulong> ExtensionsDroppedPacketsOutgoingPersec {
            get {
                return ManagementObject["ExtensionsDroppedPacketsOutgoingPersec"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["ExtensionsDroppedPacketsOutgoingPersec"] = value;
            }
        }
        
        /// <summary>
        /// The Frequency_* and Timestamp_* values are exposed as plain numbers; nothing in this
        /// class combines them with the counters.
        /// </summary>
        public System.Nullable<ulong> Frequency_Object {
            get {
                return ManagementObject["Frequency_Object"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Frequency_Object"] = value;
            }
        }
        
        public System.Nullable<ulong> Frequency_PerfTime {
            get {
                return ManagementObject["Frequency_PerfTime"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Frequency_PerfTime"] = value;
            }
        }
        
        public System.Nullable<ulong> Frequency_Sys100NS {
            get {
                return ManagementObject["Frequency_Sys100NS"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Frequency_Sys100NS"] = value;
            }
        }
        
        public System.Nullable<ulong> IPsecoffloadBytesReceivePersec {
            get {
                return ManagementObject["IPsecoffloadBytesReceivePersec"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["IPsecoffloadBytesReceivePersec"] = value;
            }
        }
        
        public System.Nullable<ulong> IPsecoffloadBytesSentPersec {
            get {
                return ManagementObject["IPsecoffloadBytesSentPersec"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["IPsecoffloadBytesSentPersec"] = value;
            }
        }
        
        public System.Nullable<ulong> MulticastPacketsReceivedPersec {
            get {
                return ManagementObject["MulticastPacketsReceivedPersec"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["MulticastPacketsReceivedPersec"] = value;
            }
        }
        
        public System.Nullable<ulong> MulticastPacketsSentPersec {
            get {
                return ManagementObject["MulticastPacketsSentPersec"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["MulticastPacketsSentPersec"] = value;
            }
        }
        
        /// <summary>
        /// Name can be used in the filter argument of GetInstances to pick one adapter: filter Name
        /// = 'x' returns only instances whose Name is x, and a list with no items if there are
        /// none.
        /// </summary>
        public string Name {
            get {
                return ManagementObject["Name"] as string;
            }
            set {
                ManagementObject["Name"] = value;
            }
        }
        
        /// <summary>
        /// Like the byte totals, PacketsPersec is read from its own WMI property, not summed from
        /// PacketsReceivedPersec and PacketsSentPersec.
        /// </summary>
        public System.Nullable<ulong> PacketsPersec {
            get {
                return ManagementObject["PacketsPersec"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["PacketsPersec"] = value;
            }
        }
        
        public System.Nullable<ulong> PacketsReceivedPersec {
            get {
                return ManagementObject["PacketsReceivedPersec"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["PacketsReceivedPersec"] = value;
            }
        }
        
        public System.Nullable<ulong> PacketsSentPersec {
            get {
                return ManagementObject["PacketsSentPersec"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["PacketsSentPersec"] = value;
            }
        }
        
        public System.Nullable<ulong> Timestamp_Object {
            get {
                return ManagementObject["Timestamp_Object"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Timestamp_Object"] = value;
            }
        }
        
        public System.Nullable<ulong> Timestamp_PerfTime {
            get {
                return ManagementObject["Timestamp_PerfTime"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Timestamp_PerfTime"] = value;
            }
        }
        
        public System.Nullable<ulong> Timestamp_Sys100NS {
            get {
                return ManagementObject["Timestamp_Sys100NS"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }
        
        /// <summary>
        /// Keeps the passed object unchanged. GetInstances calls this once per search result, and
        /// any other ManagementObject of this class can be wrapped the same way.
        /// </summary>
        public Win32_PerfFormattedData_NvspNicStats_HyperVVirtualNetworkAdapter(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        
        /// <summary>
        /// Runs one synchronous WMI query and returns an IList backed by a List. The result is
        /// never null; when nothing matches, it is an empty list.
        /// </summary>
        public static IList<Win32_PerfFormattedData_NvspNicStats_HyperVVirtualNetworkAdapter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfFormattedData_NvspNicStats_HyperVVirtualNetworkAdapter> resultCollection = new List<Win32_PerfFormattedData_NvspNicStats_HyperVVirtualNetworkAdapter>();
            // The path is built by plain concatenation, so computerName must be a bare host name
            // or ".": hv01 becomes \\hv01\root\cimv2.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect throws when the machine cannot be reached or the namespace cannot be opened,
            // so the method can fail before any query runs.
            scope.Connect();
            // typeof(...).Name gives the bare class name without the MelvoTro.root.cimv2
            // namespace, which is the form WQL expects after from.
            string query = "select * from " + typeof(Win32_PerfFormattedData_NvspNicStats_HyperVVirtualNetworkAdapter).Name;
            
            if (!string.IsNullOrEmpty(filter)) {
                // The filter text goes into the query unchanged. Quoting and WQL syntax are the
                // caller's responsibility, and a malformed condition fails when the query
                // executes.
                query += " where " + filter ;
            }
            
            var objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery)) {
                // With the default connectTimeout of 20, the span is 0 hours, 20 minutes, 0
                // seconds; passing 1 allows one minute.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get()) {
                    
                    // Enumerating the collection is what pulls each instance; every
                    // ManagementObject is wrapped as it arrives, so an error part-way through
                    // propagates and the partial list is discarded.
                    foreach (ManagementObject result in results) {
                        resultCollection.Add(new Win32_PerfFormattedData_NvspNicStats_HyperVVirtualNetworkAdapter(result));
                    }
                }
            }
            
            // Returned after the using blocks have disposed the searcher and its result
            // collection.
            return resultCollection;
        }
    }
}
