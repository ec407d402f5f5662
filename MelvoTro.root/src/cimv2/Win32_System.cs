/*
 * Gives typed access to five WMI performance classes in the root\cimv2 namespace, one C# wrapper
 * class per WMI class, so callers read and write counter values as properties instead of indexing
 * a ManagementObject by name. Each wrapper's static GetInstances builds a WQL select over its WMI
 * class, optionally appends a where clause, runs it against the local or a named machine and wraps
 * every returned ManagementObject. The only state a wrapper holds is its ManagementObject
 * property, and every getter and setter goes through that object's indexer with a fixed property
 * name. The five classes repeat the same pattern and differ only in the WMI class queried and the
 * properties they expose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Typed view over one Win32_PerfRawData_PerfOS_System instance; instances come from
    /// GetInstances, or from the constructor when a ManagementObject is already at hand.
    /// </summary>
    public class Win32_PerfRawData_PerfOS_System
    {
        /// <summary>
        /// Backing object for every property of this class; because it is public and settable,
        /// reassigning it redirects all later reads and writes to the new instance, and while it is
        /// null any property access throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The getter uses an as-cast, so it returns null both when WMI reports no value and when
        /// the boxed value is not exactly a uint; a value boxed as ulong, for example, reads as
        /// null rather than being converted.
        /// </summary>
        public uint? AlignmentFixupsPersec
        {
            get =>
                ManagementObject["AlignmentFixupsPersec"] as uint?;
            // Assigns through the ManagementObject indexer, which changes the value held on that
            // local object; no code here calls Put, so the change is not written back to WMI by
            // this class.
            set =>
                ManagementObject["AlignmentFixupsPersec"] = value;
        }
        /// <summary>
        /// String properties use as string, so a missing value or a value of another type gives
        /// null instead of throwing.
        /// </summary>
        public string Caption
        {
            get =>
                ManagementObject["Caption"] as string;
            set =>
                ManagementObject["Caption"] = value;
        }
        public uint? ContextSwitchesPersec
        {
            get =>
                ManagementObject["ContextSwitchesPersec"] as uint?;
            set =>
                ManagementObject["ContextSwitchesPersec"] = value;
        }
        public string Description
        {
            get =>
                ManagementObject["Description"] as string;
            set =>
                ManagementObject["Description"] = value;
        }
        public uint? ExceptionDispatchesPersec
        {
            get =>
                ManagementObject["ExceptionDispatchesPersec"] as uint?;
            set =>
                ManagementObject["ExceptionDispatchesPersec"] = value;
        }
        /// <summary>
        /// The byte counters are declared ulong?, so they are returned only when the boxed value is
        /// a ulong; a value boxed as uint would read as null.
        /// </summary>
        public ulong? FileControlBytesPersec
        {
            get =>
                ManagementObject["FileControlBytesPersec"] as ulong?;
            set =>
                ManagementObject["FileControlBytesPersec"] = value;
        }
        public uint? FileControlOperationsPersec
        {
            get =>
                ManagementObject["FileControlOperationsPersec"] as uint?;
            set =>
                ManagementObject["FileControlOperationsPersec"] = value;
        }
        public uint? FileDataOperationsPersec
        {
            get =>
                ManagementObject["FileDataOperationsPersec"] as uint?;
            set =>
                ManagementObject["FileDataOperationsPersec"] = value;
        }
        public ulong? FileReadBytesPersec
        {
            get =>
                ManagementObject["FileReadBytesPersec"] as ulong?;
            set =>
                ManagementObject["FileReadBytesPersec"] = value;
        }
        public uint? FileReadOperationsPersec
        {
            get =>
                ManagementObject["FileReadOperationsPersec"] as uint?;
            set =>
                ManagementObject["FileReadOperationsPersec"] = value;
        }
        public ulong? FileWriteBytesPersec
        {
            get =>
                ManagementObject["FileWriteBytesPersec"] as ulong?;
            set =>
                ManagementObject["FileWriteBytesPersec"] = value;
        }
        public uint? FileWriteOperationsPersec
        {
            get =>
                ManagementObject["FileWriteOperationsPersec"] as uint?;
            set =>
                ManagementObject["FileWriteOperationsPersec"] = value;
        }
        public uint? FloatingEmulationsPersec
        {
            get =>
                ManagementObject["FloatingEmulationsPersec"] as uint?;
            set =>
                ManagementObject["FloatingEmulationsPersec"] = value;
        }
        /// <summary>
        /// The Frequency and Timestamp values are returned as stored on the instance; this class
        /// performs no conversion or arithmetic between them.
        /// </summary>
        public ulong? Frequency_Object
        {
            get =>
                ManagementObject["Frequency_Object"] as ulong?;
            set =>
                ManagementObject["Frequency_Object"] = value;
        }
        public ulong? Frequency_PerfTime
        {
            get =>
                ManagementObject["Frequency_PerfTime"] as ulong?;
            set =>
                ManagementObject["Frequency_PerfTime"] = value;
        }
        public ulong? Frequency_Sys100NS
        {
            get =>
                ManagementObject["Frequency_Sys100NS"] as ulong?;
            set =>
                ManagementObject["Frequency_Sys100NS"] = value;
        }
        public string Name
        {
            get =>
                ManagementObject["Name"] as string;
            set =>
                ManagementObject["Name"] = value;
        }
        /// <summary>
        /// This value and PercentRegistryQuotaInUse_Base are exposed as two separate raw numbers,
        /// and this class combines neither of them.
        /// </summary>
        public uint? PercentRegistryQuotaInUse
        {
            get =>
                ManagementObject["PercentRegistryQuotaInUse"] as uint?;
            set =>
                ManagementObject["PercentRegistryQuotaInUse"] = value;
        }
        public uint? PercentRegistryQuotaInUse_Base
        {
            get =>
                ManagementObject["PercentRegistryQuotaInUse_Base"] as uint?;
            set =>
                ManagementObject["PercentRegistryQuotaInUse_Base"] = value;
        }
        public uint? Processes
        {
            get =>
                ManagementObject["Processes"] as uint?;
            set =>
                ManagementObject["Processes"] = value;
        }
        public uint? ProcessorQueueLength
        {
            get =>
                ManagementObject["ProcessorQueueLength"] as uint?;
            set =>
                ManagementObject["ProcessorQueueLength"] = value;
        }
        public uint? SystemCallsPersec
        {
            get =>
                ManagementObject["SystemCallsPersec"] as uint?;
            set =>
                ManagementObject["SystemCallsPersec"] = value;
        }
        /// <summary>
        /// SystemUpTime is returned as the raw ulong stored on the instance, with no conversion to
        /// a TimeSpan or date.
        /// </summary>
        public ulong? SystemUpTime
        {
            get =>
                ManagementObject["SystemUpTime"] as ulong?;
            set =>
                ManagementObject["SystemUpTime"] = value;
        }
        public uint? Threads
        {
            get =>
                ManagementObject["Threads"] as uint?;
            set =>
                ManagementObject["Threads"] = value;
        }
        public ulong? Timestamp_Object
        {
            get =>
                ManagementObject["Timestamp_Object"] as ulong?;
            set =>
                ManagementObject["Timestamp_Object"] = value;
        }
        public ulong? Timestamp_PerfTime
        {
            get =>
                ManagementObject["Timestamp_PerfTime"] as ulong?;
            set =>
                ManagementObject["Timestamp_PerfTime"] = value;
        }
        public ulong? Timestamp_Sys100NS
        {
            get =>
                ManagementObject["Timestamp_Sys100NS"] as ulong?;
            set =>
                ManagementObject["Timestamp_Sys100NS"] = value;
        }

        /// <summary>
        /// Stores obj without checking it, so a null argument is accepted here and only fails
        /// later, when a property is read or written.
        /// </summary>
        public Win32_PerfRawData_PerfOS_System(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a new list holding one wrapper per instance the query yields, in the searcher's
        /// enumeration order; no match gives an empty list, not null. The defaults target the local
        /// machine ("."), apply no filter and set a 20-minute search timeout.
        /// </summary>
        public static IList<Win32_PerfRawData_PerfOS_System> GetInstances(string computerName = ".",
            string filter = "", int connectTimeout = 20)
        {
            var list = new List<Win32_PerfRawData_PerfOS_System>();
            // With computerName "." the scope path is \\.\root\cimv2, the local machine; "host1"
            // would give \\host1\root\cimv2. Connect runs before the query, so an unreachable host
            // or refused access raises its exception here.
            var connection = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            connection.Connect();
            // The select * asks WMI for every property of the class, which is what lets each
            // getter find its name on the returned objects.
            var query = @"select * from Win32_PerfRawData_PerfOS_System";
            // A null or empty filter leaves the query unrestricted; otherwise the text is appended
            // verbatim after " where ", so filter "Name = 'x'" yields "select * from
            // Win32_PerfRawData_PerfOS_System where Name = 'x'".
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            var oq = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(connection, oq))
            {
                // TimeSpan(hours, minutes, seconds) places connectTimeout in the minutes slot, so
                // the default 20 means a 20-minute timeout and 1 means one minute; it applies to
                // this search only, not to the Connect call made earlier.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The using blocks dispose the result collection and then the searcher once the
                // loop ends; the wrapped ManagementObject instances are still referenced by the
                // list after that.
                using (var results = searcher.Get())
                {
                    // The foreach casts each enumerated item to ManagementObject; an item of
                    // another type would throw InvalidCastException at this point.
                    foreach (ManagementObject obj in results)
                    {
                        list.Add(new Win32_PerfRawData_PerfOS_System(obj));
                    }
                }
            }
            return list;
        }
    }

    /// <summary>
    /// Typed view over one Win32_PerfFormattedData_PerfProc_FullImage_Costly instance; it exposes
    /// the same property names and types as the raw FullImage class further down and differs only
    /// in the WMI class it queries.
    /// </summary>
    public class Win32_PerfFormattedData_PerfProc_FullImage_Costly
    {
        /// <summary>
        /// Every property below reads and writes through this object, so it must be set, by the
        /// constructor or directly, before any of them is used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            get =>
                ManagementObject["Caption"] as string;
            set =>
                ManagementObject["Caption"] = value;
        }
        public string Description
        {
            get =>
                ManagementObject["Description"] as string;
            set =>
                ManagementObject["Description"] = value;
        }
        /// <summary>
        /// All counter properties of this class are ulong?; an absent value, or one boxed as any
        /// type other than ulong, reads as null.
        /// </summary>
        public ulong? ExecReadOnly
        {
            get =>
                ManagementObject["ExecReadOnly"] as ulong?;
            // The setter changes only the value held on the local ManagementObject; nothing in
            // this class commits it to WMI.
            set =>
                ManagementObject["ExecReadOnly"] = value;
        }
        public ulong? ExecReadPerWrite
        {
            get =>
                ManagementObject["ExecReadPerWrite"] as ulong?;
            set =>
                ManagementObject["ExecReadPerWrite"] = value;
        }
        public ulong? Executable
        {
            get =>
                ManagementObject["Executable"] as ulong?;
            set =>
                ManagementObject["Executable"] = value;
        }
        public ulong? ExecWriteCopy
        {
            get =>
                ManagementObject["ExecWriteCopy"] as ulong?;
            set =>
                ManagementObject["ExecWriteCopy"] = value;
        }
        public ulong? Frequency_Object
        {
            get =>
                ManagementObject["Frequency_Object"] as ulong?;
            set =>
                ManagementObject["Frequency_Object"] = value;
        }
        public ulong? Frequency_PerfTime
        {
            get =>
                ManagementObject["Frequency_PerfTime"] as ulong?;
            set =>
                ManagementObject["Frequency_PerfTime"] = value;
        }
        public ulong? Frequency_Sys100NS
        {
            get =>
                ManagementObject["Frequency_Sys100NS"] as ulong?;
            set =>
                ManagementObject["Frequency_Sys100NS"] = value;
        }
        /// <summary>
        /// Name is read like the other string properties, so a missing value gives null; a filter
        /// passed to GetInstances can test it, as in "Name = 'x'".
        /// </summary>
        public string Name
        {
            get =>
                ManagementObject["Name"] as string;
            set =>
                ManagementObject["Name"] = value;
        }
        public ulong? NoAccess
        {
            get =>
                ManagementObject["NoAccess"] as ulong?;
            set =>
                ManagementObject["NoAccess"] = value;
        }
        public ulong? ReadOnly
        {
            get =>
                ManagementObject["ReadOnly"] as ulong?;
            set =>
                ManagementObject["ReadOnly"] = value;
        }
        public ulong? ReadPerWrite
        {
            get =>
                ManagementObject["ReadPerWrite"] as ulong?;
            set =>
                ManagementObject["ReadPerWrite"] = value;
        }
        public ulong? Timestamp_Object
        {
            get =>
                ManagementObject["Timestamp_Object"] as ulong?;
            set =>
                ManagementObject["Timestamp_Object"] = value;
        }
        public ulong? Timestamp_PerfTime
        {
            get =>
                ManagementObject["Timestamp_PerfTime"] as ulong?;
            set =>
                ManagementObject["Timestamp_PerfTime"] = value;
        }
        public ulong? Timestamp_Sys100NS
        {
            get =>
                ManagementObject["Timestamp_Sys100NS"] as ulong?;
            set =>
                ManagementObject["Timestamp_Sys100NS"] = value;
        }
        public ulong? WriteCopy
        {
            get =>
                ManagementObject["WriteCopy"] as ulong?;
            set =>
                ManagementObject["WriteCopy"] = value;
        }

        /// <summary>
        /// Keeps the given ManagementObject as is; no properties are copied, so later reads always
        /// reflect that object's current values.
        /// </summary>
        public Win32_PerfFormattedData_PerfProc_FullImage_Costly(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Works the same way as the other GetInstances methods: connect, build the query, run it
        /// with the timeout and wrap each result into a new list.
        /// </summary>
        public static IList<Win32_PerfFormattedData_PerfProc_FullImage_Costly> GetInstances(string computerName = ".",
            string filter = "", int connectTimeout = 20)
        {
            var list = new List<Win32_PerfFormattedData_PerfProc_FullImage_Costly>();
            // The computer name is concatenated into the scope path unchanged, so "." selects the
            // local machine and any other text is used as the host part.
            var connection = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            connection.Connect();
            var query = @"select * from Win32_PerfFormattedData_PerfProc_FullImage_Costly";
            // The filter must be a WQL condition over this class's properties; it is appended
            // after " where " without any checking or escaping.
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            var oq = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(connection, oq))
            {
                // connectTimeout is counted in minutes here as well: the default 20 gives TimeSpan
                // 00:20:00.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        // Each wrapper keeps its own ManagementObject, so changing a property on
                        // one list entry does not affect the others.
                        list.Add(new Win32_PerfFormattedData_PerfProc_FullImage_Costly(obj));
                    }
                }
            }
            return list;
        }
    }

    /// <summary>
    /// Typed view over one Win32_PerfRawData_PerfProc_FullImage_Costly instance, with the same
    /// properties as the formatted FullImage wrapper above.
    /// </summary>
    public class Win32_PerfRawData_PerfProc_FullImage_Costly
    {
        /// <summary>
        /// Shared backing object for every property below; replacing it switches all later reads
        /// and writes to the new instance.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            get =>
                ManagementObject["Caption"] as string;
            set =>
                ManagementObject["Caption"] = value;
        }
        public string Description
        {
            get =>
                ManagementObject["Description"] as string;
            set =>
                ManagementObject["Description"] = value;
        }
        /// <summary>
        /// As elsewhere, the as ulong? cast yields null rather than throwing when the stored value
        /// is absent or boxed as another numeric type.
        /// </summary>
        public ulong? ExecReadOnly
        {
            get =>
                ManagementObject["ExecReadOnly"] as ulong?;
            set =>
                ManagementObject["ExecReadOnly"] = value;
        }
        public ulong? ExecReadPerWrite
        {
            get =>
                ManagementObject["ExecReadPerWrite"] as ulong?;
            set =>
                ManagementObject["ExecReadPerWrite"] = value;
        }
        public ulong? Executable
        {
            get =>
                ManagementObject["Executable"] as ulong?;
            set =>
                ManagementObject["Executable"] = value;
        }
        public ulong? ExecWriteCopy
        {
            get =>
                ManagementObject["ExecWriteCopy"] as ulong?;
            set =>
                ManagementObject["ExecWriteCopy"] = value;
        }
        /// <summary>
        /// The Frequency_ and Timestamp_ values are returned as stored, and nothing in this class
        /// relates them to the counters.
        /// </summary>
        public ulong? Frequency_Object
        {
            get =>
                ManagementObject["Frequency_Object"] as ulong?;
            set =>
                ManagementObject["Frequency_Object"] = value;
        }
        public ulong? Frequency_PerfTime
        {
            get =>
                ManagementObject["Frequency_PerfTime"] as ulong?;
            set =>
                ManagementObject["Frequency_PerfTime"] = value;
        }
        public ulong? Frequency_Sys100NS
        {
            get =>
                ManagementObject["Frequency_Sys100NS"] as ulong?;
            set =>
                ManagementObject["Frequency_Sys100NS"] = value;
        }
        public string Name
        {
            get =>
                ManagementObject["Name"] as string;
            set =>
                ManagementObject["Name"] = value;
        }
        public ulong? NoAccess
        {
            get =>
                ManagementObject["NoAccess"] as ulong?;
            set =>
                ManagementObject["NoAccess"] = value;
        }
        public ulong? ReadOnly
        {
            get =>
                ManagementObject["ReadOnly"] as ulong?;
            set =>
                ManagementObject["ReadOnly"] = value;
        }
        public ulong? ReadPerWrite
        {
            get =>
                ManagementObject["ReadPerWrite"] as ulong?;
            set =>
                ManagementObject["ReadPerWrite"] = value;
        }
        public ulong? Timestamp_Object
        {
            get =>
                ManagementObject["Timestamp_Object"] as ulong?;
            set =>
                ManagementObject["Timestamp_Object"] = value;
        }
        public ulong? Timestamp_PerfTime
        {
            get =>
                ManagementObject["Timestamp_PerfTime"] as ulong?;
            set =>
                ManagementObject["Timestamp_PerfTime"] = value;
        }
        public ulong? Timestamp_Sys100NS
        {
            get =>
                ManagementObject["Timestamp_Sys100NS"] as ulong?;
            set =>
                ManagementObject["Timestamp_Sys100NS"] = value;
        }
        public ulong? WriteCopy
        {
            get =>
                ManagementObject["WriteCopy"] as ulong?;
            set =>
                ManagementObject["WriteCopy"] = value;
        }

        /// <summary>
        /// Wraps obj without a null check; a null only surfaces when a property is read or written.
        /// </summary>
        public Win32_PerfRawData_PerfProc_FullImage_Costly(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Same sequence as the other GetInstances methods, querying
        /// Win32_PerfRawData_PerfProc_FullImage_Costly; the result is a new list every call, so
        /// callers never share one.
        /// </summary>
        public static IList<Win32_PerfRawData_PerfProc_FullImage_Costly> GetInstances(string computerName = ".",
            string filter = "", int connectTimeout = 20)
        {
            var list = new List<Win32_PerfRawData_PerfProc_FullImage_Costly>();
            // Connect runs before the search is built, so a connection failure throws before any
            // query text is used.
            var connection = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            connection.Connect();
            var query = @"select * from Win32_PerfRawData_PerfProc_FullImage_Costly";
            // An empty filter selects every instance; a non-empty one is pasted after " where ",
            // e.g. "Name = 'x'" gives "select * from Win32_PerfRawData_PerfProc_FullImage_Costly
            // where Name = 'x'".
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            var oq = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(connection, oq))
            {
                // A connectTimeout of 0 gives a zero TimeSpan, and a value of 90 gives one hour
                // and thirty minutes, because the argument fills the minutes slot.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        list.Add(new Win32_PerfRawData_PerfProc_FullImage_Costly(obj));
                    }
                }
            }
            return list;
        }
    }

    /// <summary>
    /// Typed view over one Win32_PerfFormattedData_PerfProc_Image_Costly instance; its properties
    /// match the FullImage wrappers above, only the queried WMI class differs.
    /// </summary>
    public class Win32_PerfFormattedData_PerfProc_Image_Costly
    {
        /// <summary>
        /// Holds the instance that every property indexes into; while it is null, each access
        /// throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            get =>
                ManagementObject["Caption"] as string;
            set =>
                ManagementObject["Caption"] = value;
        }
        public string Description
        {
            get =>
                ManagementObject["Description"] as string;
            set =>
                ManagementObject["Description"] = value;
        }
        /// <summary>
        /// Counters are read with as ulong?, so the property returns null when the value is missing
        /// or boxed as any type other than ulong.
        /// </summary>
        public ulong? ExecReadOnly
        {
            get =>
                ManagementObject["ExecReadOnly"] as ulong?;
            set =>
                ManagementObject["ExecReadOnly"] = value;
        }
        public ulong? ExecReadPerWrite
        {
            get =>
                ManagementObject["ExecReadPerWrite"] as ulong?;
            set =>
                ManagementObject["ExecReadPerWrite"] = value;
        }
        public ulong? Executable
        {
            get =>
                ManagementObject["Executable"] as ulong?;
            set =>
                ManagementObject["Executable"] = value;
        }
        public ulong? ExecWriteCopy
        {
            get =>
                ManagementObject["ExecWriteCopy"] as ulong?;
            set =>
                ManagementObject["ExecWriteCopy"] = value;
        }
        public ulong? Frequency_Object
        {
            get =>
                ManagementObject["Frequency_Object"] as ulong?;
            set =>
                ManagementObject["Frequency_Object"] = value;
        }
        public ulong? Frequency_PerfTime
        {
            get =>
                ManagementObject["Frequency_PerfTime"] as ulong?;
            set =>
                ManagementObject["Frequency_PerfTime"] = value;
        }
        public ulong? Frequency_Sys100NS
        {
            get =>
                ManagementObject["Frequency_Sys100NS"] as ulong?;
            set =>
                ManagementObject["Frequency_Sys100NS"] = value;
        }
        /// <summary>
        /// A missing or non-string Name value reads as null because of the as string cast.
        /// </summary>
        public string Name
        {
            get =>
                ManagementObject["Name"] as string;
            set =>
                ManagementObject["Name"] = value;
        }
        public ulong? NoAccess
        {
            get =>
                ManagementObject["NoAccess"] as ulong?;
            set =>
                ManagementObject["NoAccess"] = value;
        }
        public ulong? ReadOnly
        {
            get =>
                ManagementObject["ReadOnly"] as ulong?;
            set =>
                ManagementObject["ReadOnly"] = value;
        }
        public ulong? ReadPerWrite
        {
            get =>
                ManagementObject["ReadPerWrite"] as ulong?;
            set =>
                ManagementObject["ReadPerWrite"] = value;
        }
        public ulong? Timestamp_Object
        {
            get =>
                ManagementObject["Timestamp_Object"] as ulong?;
            set =>
                ManagementObject["Timestamp_Object"] = value;
        }
        public ulong? Timestamp_PerfTime
        {
            get =>
                ManagementObject["Timestamp_PerfTime"] as ulong?;
            set =>
                ManagementObject["Timestamp_PerfTime"] = value;
        }
        public ulong? Timestamp_Sys100NS
        {
            get =>
                ManagementObject["Timestamp_Sys100NS"] as ulong?;
            set =>
                ManagementObject["Timestamp_Sys100NS"] = value;
        }
        public ulong? WriteCopy
        {
            get =>
                ManagementObject["WriteCopy"] as ulong?;
            set =>
                ManagementObject["WriteCopy"] = value;
        }

        /// <summary>
        /// Stores the reference unchanged, so the wrapper and any other holder of obj see the same
        /// values and the same changes.
        /// </summary>
        public Win32_PerfFormattedData_PerfProc_Image_Costly(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a fresh list of wrappers for every Win32_PerfFormattedData_PerfProc_Image_Costly
        /// instance matching the optional filter, with the same defaults as the other GetInstances
        /// methods.
        /// </summary>
        public static IList<Win32_PerfFormattedData_PerfProc_Image_Costly> GetInstances(string computerName = ".",
            string filter = "", int connectTimeout = 20)
        {
            var list = new List<Win32_PerfFormattedData_PerfProc_Image_Costly>();
            // "." produces \\.\root\cimv2 for the local machine; any other name is inserted as the
            // host part of the path.
            var connection = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            connection.Connect();
            var query = @"select * from Win32_PerfFormattedData_PerfProc_Image_Costly";
            // Null and empty filters both skip the where clause, since string.IsNullOrEmpty is
            // true for both.
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            var oq = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(connection, oq))
            {
                // The searcher's timeout is connectTimeout minutes, so the default 20 allows up to
                // 20 minutes for this search.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        // Each returned object is wrapped directly, with no filtering or sorting
                        // after the query.
                        list.Add(new Win32_PerfFormattedData_PerfProc_Image_Costly(obj));
                    }
                }
            }
            return list;
        }
    }

    /// <summary>
    /// Typed view over one Win32_PerfRawData_PerfProc_Image_Costly instance, mirroring the
    /// formatted Image wrapper above property for property.
    /// </summary>
    public class Win32_PerfRawData_PerfProc_Image_Costly
    {
        /// <summary>
        /// Every getter and setter below goes through this object's indexer, so it must be non-null
        /// before any of them is used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            get =>
                ManagementObject["Caption"] as string;
            set =>
                ManagementObject["Caption"] = value;
        }
        public string Description
        {
            get =>
                ManagementObject["Description"] as string;
            set =>
                ManagementObject["Description"] = value;
        }
        /// <summary>
        /// The as ulong? cast turns an absent value or a value of another boxed type into null
        /// instead of throwing.
        /// </summary>
        public ulong? ExecReadOnly
        {
            get =>
                ManagementObject["ExecReadOnly"] as ulong?;
            // Assigning changes only the local ManagementObject's value; this class never sends it
            // back to WMI.
            set =>
                ManagementObject["ExecReadOnly"] = value;
        }
        public ulong? ExecReadPerWrite
        {
            get =>
                ManagementObject["ExecReadPerWrite"] as ulong?;
            set =>
                ManagementObject["ExecReadPerWrite"] = value;
        }
        public ulong? Executable
        {
            get =>
                ManagementObject["Executable"] as ulong?;
            set =>
                ManagementObject["Executable"] = value;
        }
        public ulong? ExecWriteCopy
        {
            get =>
                ManagementObject["ExecWriteCopy"] as ulong?;
            set =>
                ManagementObject["ExecWriteCopy"] = value;
        }
        public ulong? Frequency_Object
        {
            get =>
                ManagementObject["Frequency_Object"] as ulong?;
            set =>
                ManagementObject["Frequency_Object"] = value;
        }
        public ulong? Frequency_PerfTime
        {
            get =>
                ManagementObject["Frequency_PerfTime"] as ulong?;
            set =>
                ManagementObject["Frequency_PerfTime"] = value;
        }
        public ulong? Frequency_Sys100NS
        {
            get =>
                ManagementObject["Frequency_Sys100NS"] as ulong?;
            set =>
                ManagementObject["Frequency_Sys100NS"] = value;
        }
        public string Name
        {
            get =>
                ManagementObject["Name"] as string;
            set =>
                ManagementObject["Name"] = value;
        }
        public ulong? NoAccess
        {
            get =>
                ManagementObject["NoAccess"] as ulong?;
            set =>
                ManagementObject["NoAccess"] = value;
        }
        public ulong? ReadOnly
        {
            get =>
                ManagementObject["ReadOnly"] as ulong?;
            set =>
                ManagementObject["ReadOnly"] = value;
        }
        public ulong? ReadPerWrite
        {
            get =>
                ManagementObject["ReadPerWrite"] as ulong?;
            set =>
                ManagementObject["ReadPerWrite"] = value;
        }
        public ulong? Timestamp_Object
        {
            get =>
                ManagementObject["Timestamp_Object"] as ulong?;
            set =>
                ManagementObject["Timestamp_Object"] = value;
        }
        public ulong? Timestamp_PerfTime
        {
            get =>
                ManagementObject["Timestamp_PerfTime"] as ulong?;
            set =>
                ManagementObject["Timestamp_PerfTime"] = value;
        }
        public ulong? Timestamp_Sys100NS
        {
            get =>
                ManagementObject["Timestamp_Sys100NS"] as ulong?;
            set =>
                ManagementObject["Timestamp_Sys100NS"] = value;
        }
        public ulong? WriteCopy
        {
            get =>
                ManagementObject["WriteCopy"] as ulong?;
            set =>
                ManagementObject["WriteCopy"] = value;
        }

        /// <summary>
        /// Accepts any ManagementObject, including null, and keeps it as the backing object without
        /// inspecting it.
        /// </summary>
        public Win32_PerfRawData_PerfProc_Image_Costly(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Last of the GetInstances methods; it connects, queries
        /// Win32_PerfRawData_PerfProc_Image_Costly, applies the timeout and wraps each result in
        /// order.
        /// </summary>
        public static IList<Win32_PerfRawData_PerfProc_Image_Costly> GetInstances(string computerName = ".",
            string filter = "", int connectTimeout = 20)
        {
            var list = new List<Win32_PerfRawData_PerfProc_Image_Costly>();
            // Connecting to a named remote host can throw here, before any query is built or run.
            var connection = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            connection.Connect();
            // select * requests every property, so each getter of this class can find its value on
            // the returned objects.
            var query = @"select * from Win32_PerfRawData_PerfProc_Image_Costly";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text follows " where " verbatim, e.g. "Name = 'x'" gives "select *
                // from Win32_PerfRawData_PerfProc_Image_Costly where Name = 'x'".
                query += " where " + filter;
            }
            var oq = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(connection, oq))
            {
                // As in the other methods, connectTimeout is a number of minutes: 20 becomes
                // TimeSpan 00:20:00.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    // The foreach casts each result to ManagementObject before it is wrapped.
                    foreach (ManagementObject obj in results)
                    {
                        list.Add(new Win32_PerfRawData_PerfProc_Image_Costly(obj));
                    }
                }
            }
            // The list has one entry per returned instance and is empty, not null, when nothing
            // matches.
            return list;
        }
    }

}
