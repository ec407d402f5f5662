/*
 * Wraps one WMI instance of the Win32_PerfFormattedData_Tcpip_ICMPv6 class from the root\cimv2
 * namespace and exposes its values as typed C# properties. Every typed property reads and writes
 * through the string-keyed indexer of the single ManagementObject held by the instance, so that
 * object is the only shared state and must be set before any property is used. The static
 * GetInstances method is the usual entry point: it connects to a machine, runs a WQL select over
 * the class and passes each returned object to the constructor. Text values come back as string,
 * the Frequency and Timestamp values as nullable ulong, and the counters as nullable uint.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// ICMPv6 stats for IPv6.
    /// </summary>
    public class Win32_PerfFormattedData_Tcpip_ICMPv6 {
        
        /// <summary>
        /// Underlying <see cref="ManagementObject"/>.
        /// </summary>
        public ManagementObject ManagementObject {
            // Auto-property with a public setter, so a caller can replace the wrapped object after
            // construction; every accessor below looks it up again on each call, and if it is null
            // every one of them throws NullReferenceException.
            get; set;
        }
        
        /// <summary>
        /// Caption.
        /// </summary>
        public string Caption {
            get {
                // The as cast yields null both when the WMI property holds null and when its value
                // is not a string, so a null result alone does not show which of the two happened.
                return ManagementObject["Caption"] as string;
            }
            set {
                // Writes only into the in-memory ManagementObject; nothing in this class calls
                // Put, so this code does not send the change back to WMI.
                ManagementObject["Caption"] = value;
            }
        }
        
        /// <summary>
        /// Description.
        /// </summary>
        public string Description {
            get {
                // Read the same way as Caption: a missing or non-string value gives null rather
                // than an exception.
                return ManagementObject["Description"] as string;
            }
            set {
                ManagementObject["Description"] = value;
            }
        }
        
        /// <summary>
        /// Frequency_Object.
        /// </summary>
        public System.Nullable<ulong> Frequency_Object {
            get {
                // The as cast to ulong? succeeds only when the stored object is a boxed ulong; a
                // value boxed as another integer type, such as uint, comes back as null instead of
                // being converted.
                return ManagementObject["Frequency_Object"] as System.Nullable<ulong>;
            }
            set {
                // A null ulong? boxes to a null reference, so assigning null clears the value on
                // the local object, while a non-null value is stored boxed as ulong.
                ManagementObject["Frequency_Object"] = value;
            }
        }
        
        /// <summary>
        /// Frequency_PerfTime.
        /// </summary>
        public System.Nullable<ulong> Frequency_PerfTime {
            get {
                // Uses the same ulong? cast as Frequency_Object, so the same null-on-type-mismatch
                // rule applies.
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
        /// MessagesOutboundErrors.
        /// </summary>
        public System.Nullable<uint> MessagesOutboundErrors {
            get {
                // The counters in this class are read as uint?; for example, a stored boxed uint 7
                // returns 7, and a null property value returns null.
                return ManagementObject["MessagesOutboundErrors"] as System.Nullable<uint>;
            }
            set {
                // Like every setter here, this changes only the local copy; assigning null stores
                // a null reference.
                ManagementObject["MessagesOutboundErrors"] = value;
            }
        }
        
        /// <summary>
        /// MessagesPersec.
        /// </summary>
        public System.Nullable<uint> MessagesPersec {
            get {
                // No getter makes a new WMI query; each reads the value already held in the
                // wrapped object, so repeated reads return the same number until that
                // ManagementObject itself changes.
                return ManagementObject["MessagesPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["MessagesPersec"] = value;
            }
        }
        
        /// <summary>
        /// MessagesReceivedErrors.
        /// </summary>
        public System.Nullable<uint> MessagesReceivedErrors {
            get {
                return ManagementObject["MessagesReceivedErrors"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["MessagesReceivedErrors"] = value;
            }
        }
        
        /// <summary>
        /// MessagesReceivedPersec.
        /// </summary>
        public System.Nullable<uint> MessagesReceivedPersec {
            get {
                return ManagementObject["MessagesReceivedPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["MessagesReceivedPersec"] = value;
            }
        }
        
        /// <summary>
        /// MessagesSentPersec.
        /// </summary>
        public System.Nullable<uint> MessagesSentPersec {
            get {
                return ManagementObject["MessagesSentPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["MessagesSentPersec"] = value;
            }
        }
        
        /// <summary>
        /// Name.
        /// </summary>
        public string Name {
            get {
                // Read as a string like Caption; because GetInstances appends its filter
                // unchanged, a condition such as Name = 'x' can narrow the query to the instances
                // whose Name matches.
                return ManagementObject["Name"] as string;
            }
            set {
                ManagementObject["Name"] = value;
            }
        }
        
        /// <summary>
        /// ReceivedDestUnreachable.
        /// </summary>
        public System.Nullable<uint> ReceivedDestUnreachable {
            get {
                return ManagementObject["ReceivedDestUnreachable"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ReceivedDestUnreachable"] = value;
            }
        }
        
        /// <summary>
        /// ReceivedEchoPersec.
        /// </summary>
        public System.Nullable<uint> ReceivedEchoPersec {
            get {
                return ManagementObject["ReceivedEchoPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ReceivedEchoPersec"] = value;
            }
        }
        
        /// <summary>
        /// ReceivedEchoReplyPersec.
        /// </summary>
        public System.Nullable<uint> ReceivedEchoReplyPersec {
            get {
                return ManagementObject["ReceivedEchoReplyPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ReceivedEchoReplyPersec"] = value;
            }
        }
        
        /// <summary>
        /// ReceivedMembershipQuery.
        /// </summary>
        public System.Nullable<uint> ReceivedMembershipQuery {
            get {
                return ManagementObject["ReceivedMembershipQuery"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ReceivedMembershipQuery"] = value;
            }
        }
        
        /// <summary>
        /// ReceivedMembershipReduction.
        /// </summary>
        public System.Nullable<uint> ReceivedMembershipReduction {
            get {
                return ManagementObject["ReceivedMembershipReduction"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ReceivedMembershipReduction"] = value;
            }
        }
        
        /// <summary>
        /// ReceivedMembershipReport.
        /// </summary>
        public System.Nullable<uint> ReceivedMembershipReport {
            get {
                return ManagementObject["ReceivedMembershipReport"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ReceivedMembershipReport"] = value;
            }
        }
        
        /// <summary>
        /// ReceivedNeighborAdvert.
        /// </summary>
        public System.Nullable<uint> ReceivedNeighborAdvert {
            get {
                return ManagementObject["ReceivedNeighborAdvert"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ReceivedNeighborAdvert"] = value;
            }
        }
        
        /// <summary>
        /// ReceivedNeighborSolicit.
        /// </summary>
        public System.Nullable<uint> ReceivedNeighborSolicit {
            get {
                return ManagementObject["ReceivedNeighborSolicit"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ReceivedNeighborSolicit"] = value;
            }
        }
        
        /// <summary>
        /// ReceivedPacketTooBig.
        /// </summary>
        public System.Nullable<uint> ReceivedPacketTooBig {
            get {
                return ManagementObject["ReceivedPacketTooBig"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ReceivedPacketTooBig"] = value;
            }
        }
        
        /// <summary>
        /// ReceivedParameterProblem.
        /// </summary>
        public System.Nullable<uint> ReceivedParameterProblem {
            get {
                return ManagementObject["ReceivedParameterProblem"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ReceivedParameterProblem"] = value;
            }
        }
        
        /// <summary>
        /// ReceivedRedirectPersec.
        /// </summary>
        public System.Nullable<uint> ReceivedRedirectPersec {
            get {
                return ManagementObject["ReceivedRedirectPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ReceivedRedirectPersec"] = value;
            }
        }
        
        /// <summary>
        /// ReceivedRouterAdvert.
        /// </summary>
        public System.Nullable<uint> ReceivedRouterAdvert {
            get {
                return ManagementObject["ReceivedRouterAdvert"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ReceivedRouterAdvert"] = value;
            }
        }
        
        /// <summary>
        /// ReceivedRouterSolicit.
        /// </summary>
        public System.Nullable<uint> ReceivedRouterSolicit {
            get {
                return ManagementObject["ReceivedRouterSolicit"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ReceivedRouterSolicit"] = value;
            }
        }
        
        /// <summary>
        /// ReceivedTimeExceeded.
        /// </summary>
        public System.Nullable<uint> ReceivedTimeExceeded {
            get {
                return ManagementObject["ReceivedTimeExceeded"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ReceivedTimeExceeded"] = value;
            }
        }
        
        /// <summary>
        /// SentDestinationUnreachable.
        /// </summary>
        public System.Nullable<uint> SentDestinationUnreachable {
            get {
                return ManagementObject["SentDestinationUnreachable"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["SentDestinationUnreachable"] = value;
            }
        }
        
        /// <summary>
        /// SentEchoPersec.
        /// </summary>
        public System.Nullable<uint> SentEchoPersec {
            get {
                return ManagementObject["SentEchoPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["SentEchoPersec"] = value;
            }
        }
        
        /// <summary>
        /// SentEchoReplyPersec.
        /// </summary>
        public System.Nullable<uint> SentEchoReplyPersec {
            get {
                return ManagementObject["SentEchoReplyPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["SentEchoReplyPersec"] = value;
            }
        }
        
        /// <summary>
        /// SentMembershipQuery.
        /// </summary>
        public System.Nullable<uint> SentMembershipQuery {
            get {
                return ManagementObject["SentMembershipQuery"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["SentMembershipQuery"] = value;
            }
        }
        
        /// <summary>
        /// SentMembershipReduction.
        /// </summary>
        public System.Nullable<uint> SentMembershipReduction {
            get {
                return ManagementObject["SentMembershipReduction"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["SentMembershipReduction"] = value;
            }
        }
        
        /// <summary>
        /// SentMembershipReport.
        /// </summary>
        public System.Nullable<uint> SentMembershipReport {
            get {
                return ManagementObject["SentMembershipReport"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["SentMembershipReport"] = value;
            }
        }
        
        /// <summary>
        /// SentNeighborAdvert.
        /// </summary>
        public System.Nullable<uint> SentNeighborAdvert {
            get {
                return ManagementObject["SentNeighborAdvert"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["SentNeighborAdvert"] = value;
            }
        }
        
        /// <summary>
        /// SentNeighborSolicit.
        /// </summary>
        public System.Nullable<uint> SentNeighborSolicit {
            get {
                return ManagementObject["SentNeighborSolicit"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["SentNeighborSolicit"] = value;
            }
        }
        
        /// <summary>
        /// SentPacketTooBig.
        /// </summary>
        public System.Nullable<uint> SentPacketTooBig {
            get {
                return ManagementObject["SentPacketTooBig"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["SentPacketTooBig"] = value;
            }
        }
        
        /// <summary>
        /// SentParameterProblem.
        /// </summary>
        public System.Nullable<uint> SentParameterProblem {
            get {
                return ManagementObject["SentParameterProblem"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["SentParameterProblem"] = value;
            }
        }
        
        /// <summary>
        /// SentRedirectPersec.
        /// </summary>
        public System.Nullable<uint> SentRedirectPersec {
            get {
                return ManagementObject["SentRedirectPersec"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["SentRedirectPersec"] = value;
            }
        }
        
        /// <summary>
        /// SentRouterAdvert.
        /// </summary>
        public System.Nullable<uint> SentRouterAdvert {
            get {
                return ManagementObject["SentRouterAdvert"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["SentRouterAdvert"] = value;
            }
        }
        
        /// <summary>
        /// SentRouterSolicit.
        /// </summary>
        public System.Nullable<uint> SentRouterSolicit {
            get {
                return ManagementObject["SentRouterSolicit"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["SentRouterSolicit"] = value;
            }
        }
        
        /// <summary>
        /// SentTimeExceeded.
        /// </summary>
        public System.Nullable<uint> SentTimeExceeded {
            get {
                return ManagementObject["SentTimeExceeded"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["SentTimeExceeded"] = value;
            }
        }
        
        /// <summary>
        /// Timestamp_Object.
        /// </summary>
        public System.Nullable<ulong> Timestamp_Object {
            get {
                // Read with the same ulong? cast as the Frequency values, so any stored type other
                // than ulong gives null.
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
        /// Stores the object without a null check, so passing null does not fail here; the failure
        /// comes at the first property access.
        /// </summary>
        public Win32_PerfFormattedData_Tcpip_ICMPv6(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a list of <see cref="Win32_PerfFormattedData_Tcpip_ICMPv6"/> wrapping <see cref="ManagementObject"/>. Optional WQL filter.
        /// </summary>
        public static IList<Win32_PerfFormattedData_Tcpip_ICMPv6> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            // The list is filled completely before the method returns; a query that matches
            // nothing gives an empty list, never null.
            var result = new List<Win32_PerfFormattedData_Tcpip_ICMPv6>();
            // computerName goes into the path unchanged: the default "." gives \\.\root\cimv2, the
            // local machine, and "host1" gives \\host1\root\cimv2.
            var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
            // Connecting here makes an unreachable machine or a bad namespace throw before any
            // query is built; the scope keeps its default connection options, so connectTimeout
            // plays no part in this step.
            scope.Connect();
            var wql = $"select * from Win32_PerfFormattedData_Tcpip_ICMPv6";
            // A null filter and an empty one both skip the where clause, so every instance of the
            // class is selected.
            if (!string.IsNullOrEmpty(filter)) {
                // The filter is appended verbatim and must be a valid WQL condition; for example,
                // "Name = 'x'" gives "select * from Win32_PerfFormattedData_Tcpip_ICMPv6 where
                // Name = 'x'".
                wql += $" where {filter}";
            }
            var query = new ObjectQuery(wql);
            using (var searcher = new ManagementObjectSearcher(scope, query)) {
                // TimeSpan takes hours, minutes and seconds, so connectTimeout counts minutes: the
                // default 20 becomes TimeSpan(0, 20, 0), a 20-minute limit on the search.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The collection is disposed once the loop ends; each wrapper keeps its own
                // reference to the ManagementObject it was given.
                using (var collection = searcher.Get()) {
                    // The foreach casts each item to ManagementObject and makes one wrapper per
                    // item, in the order the enumeration yields them.
                    foreach (ManagementObject managementObj in collection) {
                        result.Add(new Win32_PerfFormattedData_Tcpip_ICMPv6(managementObj));
                    }
                }
            }
            // Returned as IList, so callers receive a mutable list that they own and that no other
            // code here keeps.
            return result;
        }
    }
}
