/*
 * Wraps one WMI instance of the formatted network virtualization performance class and finds such
 * instances on a computer. GetInstances connects to root\cimv2, runs a select over the class with
 * an optional WQL condition, and wraps each returned object. Every property then reads or writes
 * one named value through the held ManagementObject, which is the only state an instance carries.
 * Reads show the values fetched when the query ran. Setters change only that in-memory object,
 * because nothing here calls Put to write it back to WMI.
 */
namespace MelvoTro.root.cimv2
{
    // Win32_PerfFormattedData_WnvCounters_NetworkVirtualization
    public class Win32_PerfFormattedData_WnvCounters_NetworkVirtualization
    {
        /// <summary>
        /// Every property below reads and writes through this object. It is public and settable, so
        /// replacing it redirects all reads and writes. If it is null, every property accessor
        /// throws a NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public uint? Broadcastpacketsreceived
        {
            // The as-cast gives null both when WMI reports no value and when the value is boxed as
            // a type other than uint, so null does not prove the counter is missing. A property
            // name the class lacks makes the indexer throw a ManagementException instead.
            get { return ManagementObject["Broadcastpacketsreceived"] as uint?; }
            // Assigning null clears the value in the local object. The change stays in memory
            // unless Put is later called on ManagementObject.
            set { ManagementObject["Broadcastpacketsreceived"] = value; }
        }
        public uint? Broadcastpacketssent
        {
            get { return ManagementObject["Broadcastpacketssent"] as uint?; }
            set { ManagementObject["Broadcastpacketssent"] = value; }
        }
        public string Caption
        {
            // Strings use the same as-cast, so a value of another type comes back as null rather
            // than throwing.
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        public ulong? Frequency_Object
        {
            // The Frequency and Timestamp values are 64-bit and read as ulong?. A value boxed as
            // uint would read as null here, because unboxing through as does not widen.
            get { return ManagementObject["Frequency_Object"] as ulong?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        public ulong? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        public ulong? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public uint? InboundPacketsdropped
        {
            get { return ManagementObject["InboundPacketsdropped"] as uint?; }
            set { ManagementObject["InboundPacketsdropped"] = value; }
        }
        public uint? Missingpolicyicmperrorsreceived
        {
            get { return ManagementObject["Missingpolicyicmperrorsreceived"] as uint?; }
            set { ManagementObject["Missingpolicyicmperrorsreceived"] = value; }
        }
        public uint? Missingpolicyicmperrorssent
        {
            get { return ManagementObject["Missingpolicyicmperrorssent"] as uint?; }
            set { ManagementObject["Missingpolicyicmperrorssent"] = value; }
        }
        public uint? Missingpolicynotificationsdropped
        {
            get { return ManagementObject["Missingpolicynotificationsdropped"] as uint?; }
            set { ManagementObject["Missingpolicynotificationsdropped"] = value; }
        }
        public uint? Missingpolicynotificationsindicated
        {
            get { return ManagementObject["Missingpolicynotificationsindicated"] as uint?; }
            set { ManagementObject["Missingpolicynotificationsindicated"] = value; }
        }
        public uint? Multicastpacketsreceived
        {
            get { return ManagementObject["Multicastpacketsreceived"] as uint?; }
            set { ManagementObject["Multicastpacketsreceived"] = value; }
        }
        public uint? Multicastpacketssent
        {
            get { return ManagementObject["Multicastpacketssent"] as uint?; }
            set { ManagementObject["Multicastpacketssent"] = value; }
        }
        public string Name
        {
            // Name is a plain string value, so a condition such as Name = 'abc' can be passed as
            // the filter of GetInstances to pick one instance.
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        public uint? OutboundPacketsdropped
        {
            get { return ManagementObject["OutboundPacketsdropped"] as uint?; }
            set { ManagementObject["OutboundPacketsdropped"] = value; }
        }
        public uint? Packetsbuffered
        {
            get { return ManagementObject["Packetsbuffered"] as uint?; }
            set { ManagementObject["Packetsbuffered"] = value; }
        }
        public uint? Packetsforwarded
        {
            get { return ManagementObject["Packetsforwarded"] as uint?; }
            set { ManagementObject["Packetsforwarded"] = value; }
        }
        public uint? Packetsloopedback
        {
            get { return ManagementObject["Packetsloopedback"] as uint?; }
            set { ManagementObject["Packetsloopedback"] = value; }
        }
        public uint? Policycachehits
        {
            get { return ManagementObject["Policycachehits"] as uint?; }
            set { ManagementObject["Policycachehits"] = value; }
        }
        public uint? Policycachemisses
        {
            get { return ManagementObject["Policycachemisses"] as uint?; }
            set { ManagementObject["Policycachemisses"] = value; }
        }
        public uint? Policylookupfailures
        {
            get { return ManagementObject["Policylookupfailures"] as uint?; }
            set { ManagementObject["Policylookupfailures"] = value; }
        }
        public uint? Provideraddressduplicatedetectionfailures
        {
            get { return ManagementObject["Provideraddressduplicatedetectionfailures"] as uint?; }
            set { ManagementObject["Provideraddressduplicatedetectionfailures"] = value; }
        }
        public ulong? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as ulong?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        public ulong? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public ulong? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        public uint? UnicastpacketsreceivedGRE
        {
            get { return ManagementObject["UnicastpacketsreceivedGRE"] as uint?; }
            set { ManagementObject["UnicastpacketsreceivedGRE"] = value; }
        }
        public uint? UnicastpacketssentGRE
        {
            get { return ManagementObject["UnicastpacketssentGRE"] as uint?; }
            set { ManagementObject["UnicastpacketssentGRE"] = value; }
        }
        public uint? UnicastReplicatedPacketsout
        {
            get { return ManagementObject["UnicastReplicatedPacketsout"] as uint?; }
            set { ManagementObject["UnicastReplicatedPacketsout"] = value; }
        }

        /// <summary>
        /// Stores the object as given, without checking it for null or for its class. A wrong
        /// object shows up only when a property is read.
        /// </summary>
        public Win32_PerfFormattedData_WnvCounters_NetworkVirtualization(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns every matching instance, or an empty list when none match. A computerName of "."
        /// targets the local machine. The filter goes verbatim after where, so it must be valid WQL
        /// and any quoting is up to the caller. connectTimeout counts minutes, not seconds.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_PerfFormattedData_WnvCounters_NetworkVirtualization> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new System.Collections.Generic.List<Win32_PerfFormattedData_WnvCounters_NetworkVirtualization>();

            // With computerName srv1 the path becomes \\srv1\root\cimv2.
            var scope = new System.Management.ManagementScope($@"\\{computerName}\root\cimv2");
            // Connect runs before the query is built, so an unreachable host or denied access
            // throws here.
            scope.Connect();

            string queryClause = $"select * from Win32_PerfFormattedData_WnvCounters_NetworkVirtualization";
            // A null or empty filter leaves the query unrestricted. With filter Name = 'a' the
            // query becomes select * from the class where Name = 'a'.
            if (!string.IsNullOrEmpty(filter))
            {
                queryClause += $" where {filter}";
            }
                
            var query = new System.Management.ObjectQuery(queryClause);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // The TimeSpan arguments are hours, minutes and seconds, so the default of 20 gives a
            // 20-minute timeout and 1 gives one minute. This bounds the query's enumeration, not
            // the Connect call above.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // Get runs the query. Each result is wrapped as is, in the order it is returned.
            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                instances.Add(new Win32_PerfFormattedData_WnvCounters_NetworkVirtualization(obj));
            }

            return instances;
        }
    }
}
