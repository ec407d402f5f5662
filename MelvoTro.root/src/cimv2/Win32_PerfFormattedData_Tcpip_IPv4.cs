/*
 * Wraps one WMI instance of Win32_PerfFormattedData_Tcpip_IPv4 from root\cimv2, turning
 * string-keyed property lookups on a single held ManagementObject into typed C# properties.
 * GetInstances builds a WQL select for the class, optionally adds a caller's where condition, and
 * wraps each result through the constructor. Counters are exposed as nullable uint, Frequency and
 * Timestamp values as nullable ulong, and text values as string; every accessor depends on the
 * held object being non-null.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Has no parameterless constructor, so every instance must be given a ManagementObject, either
    /// directly or through GetInstances.
    /// </summary>
    public class Win32_PerfFormattedData_Tcpip_IPv4 {
        
        /// <summary>
        /// Underlying <see cref="ManagementObject"/>.
        /// </summary>
        public ManagementObject ManagementObject {
            // Public get and set; each property below looks this object up again on every call, so
            // replacing it changes what all of them return.
            get; set;
        }
        
        /// <summary>
        /// Caption.
        /// </summary>
        public string Caption {
            get {
                // The as cast returns null for a null value and for any value that is not a
                // string, without throwing.
                return ManagementObject["Caption"] as string;
            }
            set {
                // Only the local ManagementObject is changed; nothing in this class calls Put, so
                // WMI itself is not updated by this code.
                ManagementObject["Caption"] = value;
            }
        }
        
        /// <summary>
        /// DatagramsForwardedPersec.
        /// </summary>
        public System.Nullable<uint> DatagramsForwardedPersec {
            get {
                // The value must be a boxed uint for the cast to succeed; a stored uint 12 reads
                // as 12, while null or a value of another type reads as null.
                return ManagementObject["DatagramsForwardedPersec"] as System.Nullable<uint>;
            }
            set {
                // Assigning null stores a null reference, because a null uint? boxes to null.
                ManagementObject["DatagramsForwardedPersec"] = value;
            }
        }
        
        /// <summary>
        /// DatagramsOutboundDiscarded.
        /// </summary>
        public System.Nullable<uint> DatagramsOutboundDiscarded {
            get {
                return ManagementObject["DatagramsOutboundDiscarded"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["DatagramsOutboundDiscarded"] = value;
            }
        }
        
        /// <summary>
        /// DatagramsOutboundNoRoute.
        /// </summary>
        public System.Nullable<uint> DatagramsOutboundNoRoute {
            get {
                return ManagementObject["DatagramsOutboundNoRoute"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["DatagramsOutboundNoRoute"] = value;
            }
        }
        
        /// <summary>
        /// DatagramsPersec.
        /// </summary>
        public System.Nullable<uint> DatagramsPersec {
            get {
                return ManagementObject["DatagramsPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["DatagramsPersec"] = value;
            }
        }
        
        /// <summary>
        /// DatagramsReceivedAddressErrors.
        /// </summary>
        public System.Nullable<uint> DatagramsReceivedAddressErrors {
            get {
                return ManagementObject["DatagramsReceivedAddressErrors"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["DatagramsReceivedAddressErrors"] = value;
            }
        }
        
        /// <summary>
        /// DatagramsReceivedDeliveredPersec.
        /// </summary>
        public System.Nullable<uint> DatagramsReceivedDeliveredPersec {
            get {
                return ManagementObject["DatagramsReceivedDeliveredPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["DatagramsReceivedDeliveredPersec"] = value;
            }
        }
        
        /// <summary>
        /// DatagramsReceivedDiscarded.
        /// </summary>
        public System.Nullable<uint> DatagramsReceivedDiscarded {
            get {
                return ManagementObject["DatagramsReceivedDiscarded"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["DatagramsReceivedDiscarded"] = value;
            }
        }
        
        /// <summary>
        /// DatagramsReceivedHeaderErrors.
        /// </summary>
        public System.Nullable<uint> DatagramsReceivedHeaderErrors {
            get {
                return ManagementObject["DatagramsReceivedHeaderErrors"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["DatagramsReceivedHeaderErrors"] = value;
            }
        }
        
        /// <summary>
        /// DatagramsReceivedPersec.
        /// </summary>
        public System.Nullable<uint> DatagramsReceivedPersec {
            get {
                return ManagementObject["DatagramsReceivedPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["DatagramsReceivedPersec"] = value;
            }
        }
        
        /// <summary>
        /// DatagramsReceivedUnknownProtocol.
        /// </summary>
        public System.Nullable<uint> DatagramsReceivedUnknownProtocol {
            get {
                return ManagementObject["DatagramsReceivedUnknownProtocol"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["DatagramsReceivedUnknownProtocol"] = value;
            }
        }
        
        /// <summary>
        /// DatagramsSentPersec.
        /// </summary>
        public System.Nullable<uint> DatagramsSentPersec {
            get {
                return ManagementObject["DatagramsSentPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["DatagramsSentPersec"] = value;
            }
        }
        
        /// <summary>
        /// Description.
        /// </summary>
        public string Description {
            get {
                return ManagementObject["Description"] as string;
            }
            set {
                ManagementObject["Description"] = value;
            }
        }
        
        /// <summary>
        /// FragmentationFailures.
        /// </summary>
        public System.Nullable<uint> FragmentationFailures {
            get {
                return ManagementObject["FragmentationFailures"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["FragmentationFailures"] = value;
            }
        }
        
        /// <summary>
        /// FragmentedDatagramsPersec.
        /// </summary>
        public System.Nullable<uint> FragmentedDatagramsPersec {
            get {
                return ManagementObject["FragmentedDatagramsPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["FragmentedDatagramsPersec"] = value;
            }
        }
        
        /// <summary>
        /// FragmentReassemblyFailures.
        /// </summary>
        public System.Nullable<uint> FragmentReassemblyFailures {
            get {
                return ManagementObject["FragmentReassemblyFailures"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["FragmentReassemblyFailures"] = value;
            }
        }
        
        /// <summary>
        /// FragmentsCreatedPersec.
        /// </summary>
        public System.Nullable<uint> FragmentsCreatedPersec {
            get {
                return ManagementObject["FragmentsCreatedPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["FragmentsCreatedPersec"] = value;
            }
        }
        
        /// <summary>
        /// FragmentsReassembledPersec.
        /// </summary>
        public System.Nullable<uint> FragmentsReassembledPersec {
            get {
                return ManagementObject["FragmentsReassembledPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["FragmentsReassembledPersec"] = value;
            }
        }
        
        /// <summary>
        /// FragmentsReceivedPersec.
        /// </summary>
        public System.Nullable<uint> FragmentsReceivedPersec {
            get {
                return ManagementObject["FragmentsReceivedPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["FragmentsReceivedPersec"] = value;
            }
        }
        
        /// <summary>
        /// Frequency_Object.
        /// </summary>
        public System.Nullable<ulong> Frequency_Object {
            get {
                // The cast to ulong? gives null whenever the stored object is not a boxed ulong,
                // even if it is some other numeric type.
                return ManagementObject["Frequency_Object"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Frequency_Object"] = value;
            }
        }
        
        /// <summary>
        /// Frequency_PerfTime.
        /// </summary>
        public System.Nullable<ulong> Frequency_PerfTime {
            get {
                return ManagementObject["Frequency_PerfTime"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Frequency_PerfTime"] = value;
            }
        }
        
        /// <summary>
        /// Frequency_Sys100NS.
        /// </summary>
        public System.Nullable<ulong> Frequency_Sys100NS {
            get {
                return ManagementObject["Frequency_Sys100NS"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Frequency_Sys100NS"] = value;
            }
        }
        
        /// <summary>
        /// Name.
        /// </summary>
        public string Name {
            get {
                // No new query is made; the getter returns the name already held in the wrapped
                // object.
                return ManagementObject["Name"] as string;
            }
            set {
                ManagementObject["Name"] = value;
            }
        }
        
        /// <summary>
        /// Timestamp_Object.
        /// </summary>
        public System.Nullable<ulong> Timestamp_Object {
            get {
                return ManagementObject["Timestamp_Object"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Timestamp_Object"] = value;
            }
        }
        
        /// <summary>
        /// Timestamp_PerfTime.
        /// </summary>
        public System.Nullable<ulong> Timestamp_PerfTime {
            get {
                return ManagementObject["Timestamp_PerfTime"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Timestamp_PerfTime"] = value;
            }
        }
        
        /// <summary>
        /// Timestamp_Sys100NS.
        /// </summary>
        public System.Nullable<ulong> Timestamp_Sys100NS {
            get {
                return ManagementObject["Timestamp_Sys100NS"] as System.Nullable<ulong>;
            }
            set {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }
        
        /// <summary>
        /// The argument is stored without checks; a null object only fails when a property is first
        /// read or written.
        /// </summary>
        public Win32_PerfFormattedData_Tcpip_IPv4(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a list of <see cref="Win32_PerfFormattedData_Tcpip_IPv4"/> wrapping <see cref="ManagementObject"/>. Optional WQL filter.
        /// </summary>
        public static IList<Win32_PerfFormattedData_Tcpip_IPv4> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            // The results are gathered eagerly into this list; an empty result set gives an empty
            // list, never null.
            var result = new List<Win32_PerfFormattedData_Tcpip_IPv4>();
            // The default computerName "." targets the local machine; any other name is inserted
            // unchanged, as in \\host1\root\cimv2.
            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            // Connecting before the query makes connection errors surface here; connectTimeout is
            // not applied to this call.
            scope.Connect();
            var wql = $"select * from Win32_PerfFormattedData_Tcpip_IPv4";
            if (!string.IsNullOrEmpty(filter)) {
                // Runs only for a non-empty filter, which is appended verbatim, so "Name = 'x'"
                // yields "select * from Win32_PerfFormattedData_Tcpip_IPv4 where Name = 'x'".
                wql += $" where {filter}";
            }
            var query = new ObjectQuery(wql);
            using (var searcher = new ManagementObjectSearcher(scope, query)) {
                // The TimeSpan arguments are hours, minutes and seconds, so the default 20 means a
                // 20-minute search limit.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The collection is disposed after the loop; the wrappers hold their own
                // references to each ManagementObject.
                using (var collection = searcher.Get()) {
                    foreach (ManagementObject managementObj in collection) {
                        // One wrapper per returned object, added in enumeration order.
                        result.Add(new Win32_PerfFormattedData_Tcpip_IPv4(managementObj));
                    }
                }
            }
            // The caller gets a new list that no other code here keeps.
            return result;
        }
    }
}
