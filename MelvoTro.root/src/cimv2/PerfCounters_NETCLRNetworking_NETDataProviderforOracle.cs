/*
 * Wraps five WMI performance-counter classes from the root\cimv2 namespace as typed .NET objects:
 * three for CLR networking counters and two for the Oracle data provider, in raw and formatted
 * forms. Each class holds one live ManagementObject and turns each named counter into a nullable
 * property. The getter reads that object's property of the same name, and the setter writes it
 * back into the same in-memory object. A static GetInstances connects to a machine, runs a select
 * * WQL query over its class with an optional where clause, and wraps every returned object in a
 * new instance. Instances share no state, and nothing in the file calls Put, so property writes
 * stay in memory.
 */
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Typed view over one Win32_PerfRawData_NETCLRNetworking4000_NETCLRNetworking4000 instance.
    /// Besides the byte, connection and datagram counters it shares with the other CLR networking
    /// classes here, it exposes the HttpWebRequests counters and their _Base companions.
    /// </summary>
    public class Win32_PerfRawData_NETCLRNetworking4000_NETCLRNetworking4000
    {

        /// <summary>
        /// Backing object for every property below. Each getter and setter indexes it by name on
        /// every call, so nothing is cached. While this is null, every typed property throws
        /// NullReferenceException, and assigning a new object through this setter retargets all
        /// properties at once.
        /// </summary>
        public ManagementObject ManagementObject { get; set; } // Active WMI Object
        /// <summary>
        /// The as ulong? conversion yields null when WMI reports the property as null, and also
        /// when the boxed value has some other type, such as a boxed uint. The as operator cannot
        /// unbox one numeric type into another, so each declared nullable type must match what WMI
        /// returns.
        /// </summary>
        public ulong? BytesReceived            { get { return ManagementObject["BytesReceived"]            as ulong?; } set { ManagementObject["BytesReceived"]            = value; } }
        public ulong? BytesSent                { get { return ManagementObject["BytesSent"]                as ulong?; } set { ManagementObject["BytesSent"]                = value; } }
        /// <summary>
        /// String properties use as string, so a value of any other type reads as null rather than
        /// throwing.
        /// </summary>
        public string Caption                  { get { return ManagementObject["Caption"]                  as string;} set { ManagementObject["Caption"]                  = value; } }
        /// <summary>
        /// Read as uint?, so these counters come back null if WMI boxes them as anything other than
        /// uint.
        /// </summary>
        public uint?  ConnectionsEstablished   { get { return ManagementObject["ConnectionsEstablished"]   as uint?;  } set { ManagementObject["ConnectionsEstablished"]   = value; } }
        public uint?  DatagramsReceived        { get { return ManagementObject["DatagramsReceived"]        as uint?;  } set { ManagementObject["DatagramsReceived"]        = value; } }
        public uint?  DatagramsSent            { get { return ManagementObject["DatagramsSent"]            as uint?;  } set { ManagementObject["DatagramsSent"]            = value; } }
        public string Description              { get { return ManagementObject["Description"]              as string;} set { ManagementObject["Description"]              = value; } }
        /// <summary>
        /// In raw data the counters are uncooked, and each Frequency_* value gives ticks per second
        /// for its matching Timestamp_* clock. Rates come from two samples: BytesSent rising from
        /// 1000 to 3000 while Timestamp_PerfTime advances 20,000,000 ticks at a Frequency_PerfTime
        /// of 10,000,000 gives 2000 bytes over 2 seconds, or 1000 per second.
        /// </summary>
        public ulong? Frequency_Object         { get { return ManagementObject["Frequency_Object"]         as ulong?; } set { ManagementObject["Frequency_Object"]         = value; } }
        public ulong? Frequency_PerfTime       { get { return ManagementObject["Frequency_PerfTime"]       as ulong?; } set { ManagementObject["Frequency_PerfTime"]       = value; } }
        public ulong? Frequency_Sys100NS       { get { return ManagementObject["Frequency_Sys100NS"]       as ulong?; } set { ManagementObject["Frequency_Sys100NS"]       = value; } }
        /// <summary>
        /// Despite the per-second name, this raw class holds whatever raw number WMI reports.
        /// Nothing in this class converts it to a per-second figure, so that needs two samples and
        /// the timestamp and frequency properties.
        /// </summary>
        public uint?  HttpWebRequestsAbortedPerSec { get { return ManagementObject["HttpWebRequestsAbortedPerSec"]  as uint?; } set { ManagementObject["HttpWebRequestsAbortedPerSec"]  = value; } }
        /// <summary>
        /// The average counters come in pairs: this ulong total, and the uint _Base on the next
        /// line that counts the events the total covers. An average over an interval is the change
        /// in this value divided by the change in _Base. For example, a rise of 600 over a _Base
        /// rise of 3 gives 200 units per request, before any scaling by Frequency_PerfTime.
        /// </summary>
        public ulong? HttpWebRequestsAverageLifetime { get { return ManagementObject["HttpWebRequestsAverageLifetime"]  as ulong?; } set { ManagementObject["HttpWebRequestsAverageLifetime"]  = value; } }
        public uint?  HttpWebRequestsAverageLifetime_Base { get { return ManagementObject["HttpWebRequestsAverageLifetime_Base"]  as uint?; } set { ManagementObject["HttpWebRequestsAverageLifetime_Base"]  = value; } }
        /// <summary>
        /// Paired with HttpWebRequestsAverageQueueTime_Base in the same way as the lifetime pair
        /// above. Both values must come from the same two samples for the division to mean
        /// anything.
        /// </summary>
        public ulong? HttpWebRequestsAverageQueueTime { get { return ManagementObject["HttpWebRequestsAverageQueueTime"]  as ulong?; } set { ManagementObject["HttpWebRequestsAverageQueueTime"]  = value; } }
        public uint?  HttpWebRequestsAverageQueueTime_Base { get { return ManagementObject["HttpWebRequestsAverageQueueTime_Base"]  as uint?; } set { ManagementObject["HttpWebRequestsAverageQueueTime_Base"]  = value; } }
        public uint?  HttpWebRequestsCreatedPerSec { get { return ManagementObject["HttpWebRequestsCreatedPerSec"]  as uint?; } set { ManagementObject["HttpWebRequestsCreatedPerSec"]  = value; } }
        public uint?  HttpWebRequestsFailedPerSec { get { return ManagementObject["HttpWebRequestsFailedPerSec"]  as uint?; } set { ManagementObject["HttpWebRequestsFailedPerSec"]  = value; } }
        public uint?  HttpWebRequestsQueuedPerSec { get { return ManagementObject["HttpWebRequestsQueuedPerSec"]  as uint?; } set { ManagementObject["HttpWebRequestsQueuedPerSec"]  = value; } }
        public string Name                     { get { return ManagementObject["Name"]                     as string;} set { ManagementObject["Name"]                     = value; } }
        /// <summary>
        /// Read the counters and these timestamps from the same wrapped object, so that all of them
        /// come from the one sample the query returned.
        /// </summary>
        public ulong? Timestamp_Object         { get { return ManagementObject["Timestamp_Object"]         as ulong?; } set { ManagementObject["Timestamp_Object"]         = value; } }
        public ulong? Timestamp_PerfTime       { get { return ManagementObject["Timestamp_PerfTime"]       as ulong?; } set { ManagementObject["Timestamp_PerfTime"]       = value; } }
        public ulong? Timestamp_Sys100NS       { get { return ManagementObject["Timestamp_Sys100NS"]       as ulong?; } set { ManagementObject["Timestamp_Sys100NS"]       = value; } }
        /// <summary>
        /// Stores the given object without checking it. A null argument is accepted here and only
        /// fails when a property is first read or written.
        /// </summary>
        public Win32_PerfRawData_NETCLRNetworking4000_NETCLRNetworking4000(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns one wrapper per instance of this WMI class on computerName, where . means the
        /// local machine. The optional filter is a WQL condition without the where keyword.
        /// connectTimeout counts minutes and applies to the query, not to Connect. Nothing here
        /// catches exceptions, so connection and query failures propagate to the caller.
        /// </summary>
        public static IList<Win32_PerfRawData_NETCLRNetworking4000_NETCLRNetworking4000> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            // The list starts empty, so a query that matches nothing returns an empty list, never
            // null.
            var objList = new List<Win32_PerfRawData_NETCLRNetworking4000_NETCLRNetworking4000> { };
            // Builds a path such as \\.\root\cimv2 for the default, or \\host1\root\cimv2 for a
            // named host. computerName is concatenated exactly as given.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connects explicitly before querying, so an unreachable host or refused access fails
            // here, before any query text is built.
            scope.Connect();
            // With no filter the query stays select * from the class. With filter Name = 'x', it
            // becomes the same text followed by where Name = 'x'.
            var queryString = "select * from Win32_PerfRawData_NETCLRNetworking4000_NETCLRNetworking4000";
            // Null and empty filters both skip the where clause. Any other text, including
            // whitespace alone, is appended verbatim after " where ".
            if(!string.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            using(var searcher = new ManagementObjectSearcher(scope, query)) {
                // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot. The
                // default 20 therefore means a 20-minute limit, 1 means one minute, and 0 gives a
                // zero TimeSpan.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // Get runs the query. The returned collection is disposed when this block ends,
                // but the objects already taken from it stay referenced by their wrappers and pass
                // to the caller.
                using(var result = searcher.Get()) {
                    // The collection enumerates ManagementBaseObject items, and the explicit
                    // ManagementObject type in the foreach casts each one.
                    foreach(ManagementObject managementObj in result) {
                        // Each wrapper keeps its own object, so setting a property on one list
                        // entry never affects another.
                        objList.Add(new Win32_PerfRawData_NETCLRNetworking4000_NETCLRNetworking4000(managementObj));
                    }
                }
            }
            // The list keeps the order in which the collection enumerated the instances.
            return objList;
        }
    }

    /// <summary>
    /// Typed view over Win32_PerfFormattedData_NETCLRNetworking_NETCLRNetworking, the formatted
    /// counterpart of the raw class further down. It exposes the same byte, connection and datagram
    /// properties, but WMI supplies these values already calculated, so no timestamp arithmetic is
    /// needed to use them.
    /// </summary>
    public class Win32_PerfFormattedData_NETCLRNetworking_NETCLRNetworking
    {

        /// <summary>
        /// The only state of this class, read and written by name on every property access, as in
        /// the class above.
        /// </summary>
        public ManagementObject ManagementObject { get; set; } // Active WMI Object
        /// <summary>
        /// Formatted values are read with the same nullable types as in the raw classes. A type
        /// mismatch in this WMI class therefore shows up as null, not as an exception.
        /// </summary>
        public ulong? BytesReceived            { get { return ManagementObject["BytesReceived"]            as ulong?; } set { ManagementObject["BytesReceived"]            = value; } }
        public ulong? BytesSent                { get { return ManagementObject["BytesSent"]                as ulong?; } set { ManagementObject["BytesSent"]                = value; } }
        public string Caption                  { get { return ManagementObject["Caption"]                  as string;} set { ManagementObject["Caption"]                  = value; } }
        public uint?  ConnectionsEstablished   { get { return ManagementObject["ConnectionsEstablished"]   as uint?;  } set { ManagementObject["ConnectionsEstablished"]   = value; } }
        public uint?  DatagramsReceived        { get { return ManagementObject["DatagramsReceived"]        as uint?;  } set { ManagementObject["DatagramsReceived"]        = value; } }
        public uint?  DatagramsSent            { get { return ManagementObject["DatagramsSent"]            as uint?;  } set { ManagementObject["DatagramsSent"]            = value; } }
        public string Description              { get { return ManagementObject["Description"]              as string;} set { ManagementObject["Description"]              = value; } }
        /// <summary>
        /// The frequency and timestamp properties are exposed here as well. The counter values of
        /// this formatted class need no calculation with them.
        /// </summary>
        public ulong? Frequency_Object         { get { return ManagementObject["Frequency_Object"]         as ulong?; } set { ManagementObject["Frequency_Object"]         = value; } }
        public ulong? Frequency_PerfTime       { get { return ManagementObject["Frequency_PerfTime"]       as ulong?; } set { ManagementObject["Frequency_PerfTime"]       = value; } }
        public ulong? Frequency_Sys100NS       { get { return ManagementObject["Frequency_Sys100NS"]       as ulong?; } set { ManagementObject["Frequency_Sys100NS"]       = value; } }
        public string Name                     { get { return ManagementObject["Name"]                     as string;} set { ManagementObject["Name"]                     = value; } }
        public ulong? Timestamp_Object         { get { return ManagementObject["Timestamp_Object"]         as ulong?; } set { ManagementObject["Timestamp_Object"]         = value; } }
        public ulong? Timestamp_PerfTime       { get { return ManagementObject["Timestamp_PerfTime"]       as ulong?; } set { ManagementObject["Timestamp_PerfTime"]       = value; } }
        public ulong? Timestamp_Sys100NS       { get { return ManagementObject["Timestamp_Sys100NS"]       as ulong?; } set { ManagementObject["Timestamp_Sys100NS"]       = value; } }
        /// <summary>
        /// Nothing here checks that the object is non-null or belongs to this WMI class.
        /// </summary>
        public Win32_PerfFormattedData_NETCLRNetworking_NETCLRNetworking(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Follows the same connect, query and wrap sequence as the first class's GetInstances.
        /// Only the class name in the query and the wrapper type differ.
        /// </summary>
        public static IList<Win32_PerfFormattedData_NETCLRNetworking_NETCLRNetworking> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var objList = new List<Win32_PerfFormattedData_NETCLRNetworking_NETCLRNetworking> { };
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            // This class name has to match the wrapper type built below. Otherwise the getters
            // would index objects whose property names and types may differ.
            var queryString = "select * from Win32_PerfFormattedData_NETCLRNetworking_NETCLRNetworking";
            if(!string.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            using(var searcher = new ManagementObjectSearcher(scope, query)) {
                // Again counted in minutes, so the default 20 gives the query 20 minutes.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using(var result = searcher.Get()) {
                    foreach(ManagementObject managementObj in result) {
                        // One wrapper per returned instance. None are filtered or deduplicated
                        // here, so any narrowing has to come from filter.
                        objList.Add(new Win32_PerfFormattedData_NETCLRNetworking_NETCLRNetworking(managementObj));
                    }
                }
            }
            // Empty when nothing matched. If Connect or Get throws, the method exits without
            // returning a list.
            return objList;
        }
    }

    /// <summary>
    /// Typed view over Win32_PerfRawData_NETCLRNetworking_NETCLRNetworking. It has the same
    /// properties as the formatted class above, but with raw values, so rates need two samples plus
    /// the timestamp and frequency properties.
    /// </summary>
    public class Win32_PerfRawData_NETCLRNetworking_NETCLRNetworking
    {

        public ManagementObject ManagementObject { get; set; } // Active WMI Object
        /// <summary>
        /// Compare a raw value like this one against an earlier sample of the same instance,
        /// matched by Name, to get its change over an interval.
        /// </summary>
        public ulong? BytesReceived            { get { return ManagementObject["BytesReceived"]            as ulong?; } set { ManagementObject["BytesReceived"]            = value; } }
        public ulong? BytesSent                { get { return ManagementObject["BytesSent"]                as ulong?; } set { ManagementObject["BytesSent"]                = value; } }
        public string Caption                  { get { return ManagementObject["Caption"]                  as string;} set { ManagementObject["Caption"]                  = value; } }
        public uint?  ConnectionsEstablished   { get { return ManagementObject["ConnectionsEstablished"]   as uint?;  } set { ManagementObject["ConnectionsEstablished"]   = value; } }
        public uint?  DatagramsReceived        { get { return ManagementObject["DatagramsReceived"]        as uint?;  } set { ManagementObject["DatagramsReceived"]        = value; } }
        public uint?  DatagramsSent            { get { return ManagementObject["DatagramsSent"]            as uint?;  } set { ManagementObject["DatagramsSent"]            = value; } }
        public string Description              { get { return ManagementObject["Description"]              as string;} set { ManagementObject["Description"]              = value; } }
        /// <summary>
        /// Each frequency pairs with the timestamp of the same suffix: Sys100NS with Sys100NS,
        /// PerfTime with PerfTime, Object with Object. A rate must divide by the frequency from the
        /// same pair as the timestamps being compared.
        /// </summary>
        public ulong? Frequency_Object         { get { return ManagementObject["Frequency_Object"]         as ulong?; } set { ManagementObject["Frequency_Object"]         = value; } }
        public ulong? Frequency_PerfTime       { get { return ManagementObject["Frequency_PerfTime"]       as ulong?; } set { ManagementObject["Frequency_PerfTime"]       = value; } }
        public ulong? Frequency_Sys100NS       { get { return ManagementObject["Frequency_Sys100NS"]       as ulong?; } set { ManagementObject["Frequency_Sys100NS"]       = value; } }
        public string Name                     { get { return ManagementObject["Name"]                     as string;} set { ManagementObject["Name"]                     = value; } }
        public ulong? Timestamp_Object         { get { return ManagementObject["Timestamp_Object"]         as ulong?; } set { ManagementObject["Timestamp_Object"]         = value; } }
        public ulong? Timestamp_PerfTime       { get { return ManagementObject["Timestamp_PerfTime"]       as ulong?; } set { ManagementObject["Timestamp_PerfTime"]       = value; } }
        public ulong? Timestamp_Sys100NS       { get { return ManagementObject["Timestamp_Sys100NS"]       as ulong?; } set { ManagementObject["Timestamp_Sys100NS"]       = value; } }
        /// <summary>
        /// Keeps obj as the wrapper's sole state, unchecked.
        /// </summary>
        public Win32_PerfRawData_NETCLRNetworking_NETCLRNetworking(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Same sequence as the other GetInstances methods. Each call creates and connects a new
        /// scope, so polling in a loop reconnects every time.
        /// </summary>
        public static IList<Win32_PerfRawData_NETCLRNetworking_NETCLRNetworking> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var objList = new List<Win32_PerfRawData_NETCLRNetworking_NETCLRNetworking> { };
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            // Only the class name distinguishes this query from the formatted one above.
            var queryString = "select * from Win32_PerfRawData_NETCLRNetworking_NETCLRNetworking";
            if(!string.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            using(var searcher = new ManagementObjectSearcher(scope, query)) {
                // connectTimeout again fills the minutes slot of the TimeSpan.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using(var result = searcher.Get()) {
                    foreach(ManagementObject managementObj in result) {
                        // The cast in the foreach and this wrap follow the same rules as in the
                        // first class.
                        objList.Add(new Win32_PerfRawData_NETCLRNetworking_NETCLRNetworking(managementObj));
                    }
                }
            }
            // Callers that take two samples get two independent lists. Match entries between them
            // by Name, not by position, because the order is whatever the collection enumerated.
            return objList;
        }
    }

    /// <summary>
    /// Typed view over Win32_PerfFormattedData_NETDataProviderforOracle_NETDataProviderforOracle.
    /// WMI has already calculated its connection-pool counts and its connect and disconnect rates.
    /// It has no byte or datagram properties.
    /// </summary>
    public class Win32_PerfFormattedData_NETDataProviderforOracle_NETDataProviderforOracle
    {

        public ManagementObject ManagementObject { get; set; } // Active WMI Object
        public string Caption                  { get { return ManagementObject["Caption"]                  as string;} set { ManagementObject["Caption"]                  = value; } }
        public string Description              { get { return ManagementObject["Description"]              as string;} set { ManagementObject["Description"]              = value; } }
        public ulong? Frequency_Object         { get { return ManagementObject["Frequency_Object"]         as ulong?; } set { ManagementObject["Frequency_Object"]         = value; } }
        public ulong? Frequency_PerfTime       { get { return ManagementObject["Frequency_PerfTime"]       as ulong?; } set { ManagementObject["Frequency_PerfTime"]       = value; } }
        public ulong? Frequency_Sys100NS       { get { return ManagementObject["Frequency_Sys100NS"]       as ulong?; } set { ManagementObject["Frequency_Sys100NS"]       = value; } }
        /// <summary>
        /// The hard and soft connect and disconnect figures are all read as uint?, so each is null
        /// if WMI supplies another type.
        /// </summary>
        public uint?  HardConnectsPerSecond    { get { return ManagementObject["HardConnectsPerSecond"]    as uint?;  } set { ManagementObject["HardConnectsPerSecond"]    = value; } }
        public uint?  HardDisconnectsPerSecond { get { return ManagementObject["HardDisconnectsPerSecond"] as uint?;  } set { ManagementObject["HardDisconnectsPerSecond"] = value; } }
        public string Name                     { get { return ManagementObject["Name"]                     as string;} set { ManagementObject["Name"]                     = value; } }
        /// <summary>
        /// Each pool, group and connection count is a separate uint? property. Nothing here relates
        /// one to another, for example by checking the active and free counts against the pooled
        /// count.
        /// </summary>
        public uint?  NumberOfActiveConnectionPoolGroups { get { return ManagementObject["NumberOfActiveConnectionPoolGroups"]  as uint?; } set { ManagementObject["NumberOfActiveConnectionPoolGroups"]  = value; } }
        public uint?  NumberOfActiveConnectionPools { get { return ManagementObject["NumberOfActiveConnectionPools"]  as uint?; } set { ManagementObject["NumberOfActiveConnectionPools"]  = value; } }
        public uint?  NumberOfActiveConnections { get { return ManagementObject["NumberOfActiveConnections"]  as uint?; } set { ManagementObject["NumberOfActiveConnections"]  = value; } }
        public uint?  NumberOfFreeConnections  { get { return ManagementObject["NumberOfFreeConnections"]  as uint?; } set { ManagementObject["NumberOfFreeConnections"]  = value; } }
        public uint?  NumberOfInactiveConnectionPoolGroups { get { return ManagementObject["NumberOfInactiveConnectionPoolGroups"]  as uint?; } set { ManagementObject["NumberOfInactiveConnectionPoolGroups"]  = value; } }
        public uint?  NumberOfInactiveConnectionPools { get { return ManagementObject["NumberOfInactiveConnectionPools"]  as uint?; } set { ManagementObject["NumberOfInactiveConnectionPools"]  = value; } }
        public uint?  NumberOfNonPooledConnections { get { return ManagementObject["NumberOfNonPooledConnections"]  as uint?; } set { ManagementObject["NumberOfNonPooledConnections"]  = value; } }
        public uint?  NumberOfPooledConnections { get { return ManagementObject["NumberOfPooledConnections"]  as uint?; } set { ManagementObject["NumberOfPooledConnections"]  = value; } }
        public uint?  NumberOfReclaimedConnections { get { return ManagementObject["NumberOfReclaimedConnections"]  as uint?; } set { ManagementObject["NumberOfReclaimedConnections"]  = value; } }
        public uint?  NumberOfStasisConnections { get { return ManagementObject["NumberOfStasisConnections"]  as uint?; } set { ManagementObject["NumberOfStasisConnections"]  = value; } }
        public uint?  SoftConnectsPerSecond    { get { return ManagementObject["SoftConnectsPerSecond"]    as uint?;  } set { ManagementObject["SoftConnectsPerSecond"]    = value; } }
        public uint?  SoftDisconnectsPerSecond { get { return ManagementObject["SoftDisconnectsPerSecond"] as uint?;  } set { ManagementObject["SoftDisconnectsPerSecond"] = value; } }
        public ulong? Timestamp_Object         { get { return ManagementObject["Timestamp_Object"]         as ulong?; } set { ManagementObject["Timestamp_Object"]         = value; } }
        public ulong? Timestamp_PerfTime       { get { return ManagementObject["Timestamp_PerfTime"]       as ulong?; } set { ManagementObject["Timestamp_PerfTime"]       = value; } }
        public ulong? Timestamp_Sys100NS       { get { return ManagementObject["Timestamp_Sys100NS"]       as ulong?; } set { ManagementObject["Timestamp_Sys100NS"]       = value; } }
        /// <summary>
        /// Stores the object unchecked, like every constructor in this file.
        /// </summary>
        public Win32_PerfFormattedData_NETDataProviderforOracle_NETDataProviderforOracle(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Same connect, query and wrap steps as the other GetInstances methods, returning Oracle
        /// provider wrappers.
        /// </summary>
        public static IList<Win32_PerfFormattedData_NETDataProviderforOracle_NETDataProviderforOracle> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var objList = new List<Win32_PerfFormattedData_NETDataProviderforOracle_NETDataProviderforOracle> { };
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            // A filter such as Name = 'x' is appended after this text, as in the other classes.
            var queryString = "select * from Win32_PerfFormattedData_NETDataProviderforOracle_NETDataProviderforOracle";
            if(!string.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            using(var searcher = new ManagementObjectSearcher(scope, query)) {
                // Minutes again: the default 20 allows a 20-minute query.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using(var result = searcher.Get()) {
                    foreach(ManagementObject managementObj in result) {
                        // Each returned object gets its own wrapper, so writes to one entry stay
                        // local to that entry.
                        objList.Add(new Win32_PerfFormattedData_NETDataProviderforOracle_NETDataProviderforOracle(managementObj));
                    }
                }
            }
            // An empty list means the query matched no instances. Errors come back as exceptions,
            // not as an empty list.
            return objList;
        }
    }

    /// <summary>
    /// Raw counterpart of the Oracle class above, with identical property names and types. Its
    /// per-second properties hold raw values, so turning them into rates needs two samples and the
    /// matching Timestamp_* and Frequency_* values.
    /// </summary>
    public class Win32_PerfRawData_NETDataProviderforOracle_NETDataProviderforOracle
    {

        public ManagementObject ManagementObject { get; set; } // Active WMI Object
        public string Caption                  { get { return ManagementObject["Caption"]                  as string;} set { ManagementObject["Caption"]                  = value; } }
        public string Description              { get { return ManagementObject["Description"]              as string;} set { ManagementObject["Description"]              = value; } }
        public ulong? Frequency_Object         { get { return ManagementObject["Frequency_Object"]         as ulong?; } set { ManagementObject["Frequency_Object"]         = value; } }
        public ulong? Frequency_PerfTime       { get { return ManagementObject["Frequency_PerfTime"]       as ulong?; } set { ManagementObject["Frequency_PerfTime"]       = value; } }
        public ulong? Frequency_Sys100NS       { get { return ManagementObject["Frequency_Sys100NS"]       as ulong?; } set { ManagementObject["Frequency_Sys100NS"]       = value; } }
        /// <summary>
        /// Raw value: to get connects per second, take the change between two samples and divide it
        /// by the change in Timestamp_PerfTime over Frequency_PerfTime.
        /// </summary>
        public uint?  HardConnectsPerSecond    { get { return ManagementObject["HardConnectsPerSecond"]    as uint?;  } set { ManagementObject["HardConnectsPerSecond"]    = value; } }
        public uint?  HardDisconnectsPerSecond { get { return ManagementObject["HardDisconnectsPerSecond"] as uint?;  } set { ManagementObject["HardDisconnectsPerSecond"] = value; } }
        public string Name                     { get { return ManagementObject["Name"]                     as string;} set { ManagementObject["Name"]                     = value; } }
        public uint?  NumberOfActiveConnectionPoolGroups { get { return ManagementObject["NumberOfActiveConnectionPoolGroups"]  as uint?; } set { ManagementObject["NumberOfActiveConnectionPoolGroups"]  = value; } }
        public uint?  NumberOfActiveConnectionPools { get { return ManagementObject["NumberOfActiveConnectionPools"]  as uint?; } set { ManagementObject["NumberOfActiveConnectionPools"]  = value; } }
        public uint?  NumberOfActiveConnections { get { return ManagementObject["NumberOfActiveConnections"]  as uint?; } set { ManagementObject["NumberOfActiveConnections"]  = value; } }
        /// <summary>
        /// Counts like this one are read straight from the object, with the same
        /// null-on-type-mismatch rule as every uint? property here.
        /// </summary>
        public uint?  NumberOfFreeConnections  { get { return ManagementObject["NumberOfFreeConnections"]  as uint?; } set { ManagementObject["NumberOfFreeConnections"]  = value; } }
        public uint?  NumberOfInactiveConnectionPoolGroups { get { return ManagementObject["NumberOfInactiveConnectionPoolGroups"]  as uint?; } set { ManagementObject["NumberOfInactiveConnectionPoolGroups"]  = value; } }
        public uint?  NumberOfInactiveConnectionPools { get { return ManagementObject["NumberOfInactiveConnectionPools"]  as uint?; } set { ManagementObject["NumberOfInactiveConnectionPools"]  = value; } }
        public uint?  NumberOfNonPooledConnections { get { return ManagementObject["NumberOfNonPooledConnections"]  as uint?; } set { ManagementObject["NumberOfNonPooledConnections"]  = value; } }
        public uint?  NumberOfPooledConnections { get { return ManagementObject["NumberOfPooledConnections"]  as uint?; } set { ManagementObject["NumberOfPooledConnections"]  = value; } }
        public uint?  NumberOfReclaimedConnections { get { return ManagementObject["NumberOfReclaimedConnections"]  as uint?; } set { ManagementObject["NumberOfReclaimedConnections"]  = value; } }
        public uint?  NumberOfStasisConnections { get { return ManagementObject["NumberOfStasisConnections"]  as uint?; } set { ManagementObject["NumberOfStasisConnections"]  = value; } }
        public uint?  SoftConnectsPerSecond    { get { return ManagementObject["SoftConnectsPerSecond"]    as uint?;  } set { ManagementObject["SoftConnectsPerSecond"]    = value; } }
        public uint?  SoftDisconnectsPerSecond { get { return ManagementObject["SoftDisconnectsPerSecond"] as uint?;  } set { ManagementObject["SoftDisconnectsPerSecond"] = value; } }
        /// <summary>
        /// Read together with the counters from the same object, so the time base and the values
        /// describe one sample.
        /// </summary>
        public ulong? Timestamp_Object         { get { return ManagementObject["Timestamp_Object"]         as ulong?; } set { ManagementObject["Timestamp_Object"]         = value; } }
        public ulong? Timestamp_PerfTime       { get { return ManagementObject["Timestamp_PerfTime"]       as ulong?; } set { ManagementObject["Timestamp_PerfTime"]       = value; } }
        public ulong? Timestamp_Sys100NS       { get { return ManagementObject["Timestamp_Sys100NS"]       as ulong?; } set { ManagementObject["Timestamp_Sys100NS"]       = value; } }
        /// <summary>
        /// The sole state, assigned without a null check.
        /// </summary>
        public Win32_PerfRawData_NETDataProviderforOracle_NETDataProviderforOracle(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Returns raw Oracle provider wrappers by the same steps as every other GetInstances in
        /// this file.
        /// </summary>
        public static IList<Win32_PerfRawData_NETDataProviderforOracle_NETDataProviderforOracle> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var objList = new List<Win32_PerfRawData_NETDataProviderforOracle_NETDataProviderforOracle> { };
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            // Selects all properties of the raw Oracle class, so every property above has a value
            // to read, possibly null.
            var queryString = "select * from Win32_PerfRawData_NETDataProviderforOracle_NETDataProviderforOracle";
            if(!string.IsNullOrEmpty(filter)) {
                queryString += " where " + filter;
            }
            var query = new ObjectQuery(queryString);
            using(var searcher = new ManagementObjectSearcher(scope, query)) {
                // TimeSpan(0, connectTimeout, 0) sets the limit to connectTimeout minutes.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using(var result = searcher.Get()) {
                    foreach(ManagementObject managementObj in result) {
                        // The wrapper takes over the object from the enumerated collection, which
                        // is disposed when its using block ends.
                        objList.Add(new Win32_PerfRawData_NETDataProviderforOracle_NETDataProviderforOracle(managementObj));
                    }
                }
            }
            // Returns a new list on every call. Wrappers from earlier calls keep their own objects
            // and are not updated.
            return objList;
        }
    }
}
