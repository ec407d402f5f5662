/*
 * Maps WMI classes in the Root\WMI namespace onto thin C# wrappers, one wrapper per WMI class,
 * each holding a ManagementObject and exposing its fields as nullable UInt64 values. Each
 * wrapper's static GetInstances builds a scope path from a computer name, connects, runs a WQL
 * select for its one WMI class with an optional caller-supplied where clause, and wraps every
 * returned object in a new list. No state is shared between wrappers or between calls: each
 * GetInstances call opens its own scope and searcher. The getters and setters go straight to the
 * ManagementObject indexer, so no value is ever cached on a wrapper.
 */
using System;
using System.Management;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// Wraps one HvInvlpgInstruction WMI object; GuestRip and GuestVa are read and written through
    /// the held ManagementObject, and the other wrappers below follow this same shape.
    /// </summary>
    public class HvInvlpgInstruction
    {
        /// <summary>
        /// Backing object for every property below; it is public and settable, so replacing it
        /// redirects all later reads and writes, and setting it to null makes each of them throw
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public UInt64? GuestRip
        {
            // The as-cast yields null both when the WMI value is null and when it is boxed as
            // another type: a boxed UInt32 of 7 gives null rather than 7, because as performs no
            // numeric conversion.
            get { return ManagementObject["GuestRip"] as UInt64?; }
            // Assigning a number or null changes only the in-memory object held by
            // ManagementObject; nothing in this class calls Put, so the change is not sent back
            // through WMI here.
            set { ManagementObject["GuestRip"] = value; }
        }
        public UInt64? GuestVa
        {
            get { return ManagementObject["GuestVa"] as UInt64?; }
            set { ManagementObject["GuestVa"] = value; }
        }

        /// <summary>
        /// Stores obj without any check; a null obj is accepted here and fails only on the first
        /// property access.
        /// </summary>
        public HvInvlpgInstruction(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a new list, empty when nothing matches and never null; exceptions from
        /// connecting or querying are not caught and reach the caller.
        /// </summary>
        public static IList<HvInvlpgInstruction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<HvInvlpgInstruction>();

            // With the default computerName of "." the path is \\.\Root\WMI, the local machine;
            // passing "host1" gives \\host1\Root\WMI.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect runs before the searcher exists and uses the scope's default options, so the
            // connectTimeout argument has no effect on this step.
            scope.Connect();

            var query = "select * from HvInvlpgInstruction";
            // A null or empty filter leaves a select of every instance; any other text is appended
            // verbatim, so it must already be WQL condition syntax, for example "GuestRip = 0"
            // gives select * from HvInvlpgInstruction where GuestRip = 0.
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var options = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, options);
            // TimeSpan(hours, minutes, seconds) takes connectTimeout as minutes: the default 20
            // becomes 00:20:00, and 1 means one minute, not one second.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            // Get executes the query; foreach casts each result to ManagementObject and wraps it
            // in the order returned, reading the whole set before the method returns.
            foreach (ManagementObject instance in searcher.Get())
            {
                collection.Add(new HvInvlpgInstruction(instance));
            }

            return collection;
        }
    }

    /// <summary>
    /// Wrapper over the HvSetCapTimer WMI class with ExpirationTime as its only field, built the
    /// same way as HvInvlpgInstruction.
    /// </summary>
    public class HvSetCapTimer
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Reads null when the stored value is missing or not boxed as UInt64; writing updates only
        /// the local object.
        /// </summary>
        public UInt64? ExpirationTime
        {
            get { return ManagementObject["ExpirationTime"] as UInt64?; }
            set { ManagementObject["ExpirationTime"] = value; }
        }

        public HvSetCapTimer(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Each call repeats the whole connect-and-query sequence; nothing from an earlier call, of
        /// this or any other wrapper, is reused.
        /// </summary>
        public static IList<HvSetCapTimer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<HvSetCapTimer>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            // The class name in the query is fixed, so filter can narrow the HvSetCapTimer
            // instances but cannot select another class's objects through this wrapper.
            var query = "select * from HvSetCapTimer";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var options = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, options);
            // connectTimeout is in minutes here as well, so passing 30 gives the query half an
            // hour.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            foreach (ManagementObject instance in searcher.Get())
            {
                collection.Add(new HvSetCapTimer(instance));
            }

            return collection;
        }
    }

    /// <summary>
    /// Wraps HvLpsetIntMapping objects, exposing the six fields TargetLpset2 through TargetLpset7,
    /// each read and written on its own through the indexer.
    /// </summary>
    public class HvLpsetIntMapping
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Each property's C# name and its string key are the same text; the key, not the C# name,
        /// is what the indexer looks up, so renaming one of these properties leaves the WMI field
        /// it reads unchanged.
        /// </summary>
        public UInt64? TargetLpset2
        {
            get { return ManagementObject["TargetLpset2"] as UInt64?; }
            set { ManagementObject["TargetLpset2"] = value; }
        }
        public UInt64? TargetLpset3
        {
            get { return ManagementObject["TargetLpset3"] as UInt64?; }
            set { ManagementObject["TargetLpset3"] = value; }
        }
        public UInt64? TargetLpset4
        {
            get { return ManagementObject["TargetLpset4"] as UInt64?; }
            set { ManagementObject["TargetLpset4"] = value; }
        }
        public UInt64? TargetLpset5
        {
            get { return ManagementObject["TargetLpset5"] as UInt64?; }
            set { ManagementObject["TargetLpset5"] = value; }
        }
        public UInt64? TargetLpset6
        {
            get { return ManagementObject["TargetLpset6"] as UInt64?; }
            set { ManagementObject["TargetLpset6"] = value; }
        }
        public UInt64? TargetLpset7
        {
            get { return ManagementObject["TargetLpset7"] as UInt64?; }
            set { ManagementObject["TargetLpset7"] = value; }
        }

        public HvLpsetIntMapping(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Lists HvLpsetIntMapping instances from the given machine; the default "." targets the
        /// local one.
        /// </summary>
        public static IList<HvLpsetIntMapping> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<HvLpsetIntMapping>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from HvLpsetIntMapping";
            // IsNullOrEmpty covers null and "" only; a filter of a single space passes this test
            // and is appended, leaving a where keyword with no condition.
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var options = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, options);
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            // An empty result set ends the loop at once and the empty list is returned.
            foreach (ManagementObject instance in searcher.Get())
            {
                collection.Add(new HvLpsetIntMapping(instance));
            }

            return collection;
        }
    }

    /// <summary>
    /// Wraps HvPpmCapEvent objects with four nullable fields: LpIndex plus the PStateCap,
    /// ThermalCap and TStateCap values.
    /// </summary>
    public class HvPpmCapEvent
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Each getter reads the object anew, so two reads can differ if ManagementObject is
        /// replaced or a setter runs between them.
        /// </summary>
        public UInt64? LpIndex
        {
            get { return ManagementObject["LpIndex"] as UInt64?; }
            set { ManagementObject["LpIndex"] = value; }
        }
        public UInt64? PStateCap
        {
            get { return ManagementObject["PStateCap"] as UInt64?; }
            set { ManagementObject["PStateCap"] = value; }
        }
        public UInt64? ThermalCap
        {
            get { return ManagementObject["ThermalCap"] as UInt64?; }
            set { ManagementObject["ThermalCap"] = value; }
        }
        public UInt64? TStateCap
        {
            get { return ManagementObject["TStateCap"] as UInt64?; }
            set { ManagementObject["TStateCap"] = value; }
        }

        public HvPpmCapEvent(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Connects to Root\WMI on computerName and returns one HvPpmCapEvent per object the query
        /// yields.
        /// </summary>
        public static IList<HvPpmCapEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<HvPpmCapEvent>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from HvPpmCapEvent";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var options = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, options);
            // A connectTimeout of 0 gives TimeSpan.Zero; the value is passed through with no range
            // check, negative numbers included.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            foreach (ManagementObject instance in searcher.Get())
            {
                collection.Add(new HvPpmCapEvent(instance));
            }

            return collection;
        }
    }

    /// <summary>
    /// Wraps HvCrRead objects with the GuestRip, Index and Value fields.
    /// </summary>
    public class HvCrRead
    {
        public ManagementObject ManagementObject { get; set; }

        public UInt64? GuestRip
        {
            get { return ManagementObject["GuestRip"] as UInt64?; }
            set { ManagementObject["GuestRip"] = value; }
        }
        public UInt64? Index
        {
            get { return ManagementObject["Index"] as UInt64?; }
            set { ManagementObject["Index"] = value; }
        }
        /// <summary>
        /// Inside the setter, value is the C# keyword for the assigned argument; it is written to
        /// the WMI field whose key is also "Value".
        /// </summary>
        public UInt64? Value
        {
            get { return ManagementObject["Value"] as UInt64?; }
            set { ManagementObject["Value"] = value; }
        }

        public HvCrRead(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Same connect, query and wrap sequence, producing HvCrRead wrappers.
        /// </summary>
        public static IList<HvCrRead> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<HvCrRead>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            // The query is built by concatenation, so a filter of "Index = 3" yields select * from
            // HvCrRead where Index = 3.
            var query = "select * from HvCrRead";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var options = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, options);
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            // Every returned object becomes one HvCrRead; none is skipped or merged, so duplicates
            // from WMI stay duplicates in the list.
            foreach (ManagementObject instance in searcher.Get())
            {
                collection.Add(new HvCrRead(instance));
            }

            return collection;
        }
    }

    /// <summary>
    /// Wraps HvDeletePartition objects with the HvStatus and PartitionId fields.
    /// </summary>
    public class HvDeletePartition
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// HvStatus reads as null unless the WMI value is stored as a 64-bit unsigned integer,
        /// since the getter does no numeric conversion.
        /// </summary>
        public UInt64? HvStatus
        {
            get { return ManagementObject["HvStatus"] as UInt64?; }
            set { ManagementObject["HvStatus"] = value; }
        }
        public UInt64? PartitionId
        {
            get { return ManagementObject["PartitionId"] as UInt64?; }
            set { ManagementObject["PartitionId"] = value; }
        }

        public HvDeletePartition(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns the HvDeletePartition instances on computerName that match the optional filter.
        /// </summary>
        public static IList<HvDeletePartition> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<HvDeletePartition>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connection failures, such as an unreachable computerName or denied access, surface
            // here as exceptions before any query is built.
            scope.Connect();

            var query = "select * from HvDeletePartition";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var options = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, options);
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            foreach (ManagementObject instance in searcher.Get())
            {
                collection.Add(new HvDeletePartition(instance));
            }

            return collection;
        }
    }

    /// <summary>
    /// Wraps HvMwaitInstruction objects with GuestRip, MwaitExtension and MwaitHint fields.
    /// </summary>
    public class HvMwaitInstruction
    {
        public ManagementObject ManagementObject { get; set; }

        public UInt64? GuestRip
        {
            get { return ManagementObject["GuestRip"] as UInt64?; }
            set { ManagementObject["GuestRip"] = value; }
        }
        public UInt64? MwaitExtension
        {
            get { return ManagementObject["MwaitExtension"] as UInt64?; }
            set { ManagementObject["MwaitExtension"] = value; }
        }
        public UInt64? MwaitHint
        {
            get { return ManagementObject["MwaitHint"] as UInt64?; }
            set { ManagementObject["MwaitHint"] = value; }
        }

        public HvMwaitInstruction(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Same sequence as the other GetInstances methods, querying HvMwaitInstruction.
        /// </summary>
        public static IList<HvMwaitInstruction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<HvMwaitInstruction>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from HvMwaitInstruction";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var options = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, options);
            // Minutes again: the default 20 allows the searcher twenty minutes for this query.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            foreach (ManagementObject instance in searcher.Get())
            {
                collection.Add(new HvMwaitInstruction(instance));
            }

            return collection;
        }
    }

    /// <summary>
    /// Wraps HvThreadRunnableDefer objects with CpuIndex, CpuReserves, ProcessId and ThreadId
    /// fields.
    /// </summary>
    public class HvThreadRunnableDefer
    {
        public ManagementObject ManagementObject { get; set; }

        public UInt64? CpuIndex
        {
            get { return ManagementObject["CpuIndex"] as UInt64?; }
            set { ManagementObject["CpuIndex"] = value; }
        }
        public UInt64? CpuReserves
        {
            get { return ManagementObject["CpuReserves"] as UInt64?; }
            set { ManagementObject["CpuReserves"] = value; }
        }
        public UInt64? ProcessId
        {
            get { return ManagementObject["ProcessId"] as UInt64?; }
            set { ManagementObject["ProcessId"] = value; }
        }
        public UInt64? ThreadId
        {
            get { return ManagementObject["ThreadId"] as UInt64?; }
            set { ManagementObject["ThreadId"] = value; }
        }

        public HvThreadRunnableDefer(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns HvThreadRunnableDefer wrappers for every matching object on computerName.
        /// </summary>
        public static IList<HvThreadRunnableDefer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<HvThreadRunnableDefer>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from HvThreadRunnableDefer";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var options = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, options);
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            foreach (ManagementObject instance in searcher.Get())
            {
                // Each wrapper keeps a reference to the ManagementObject the searcher returned, so
                // later property reads go through that same object.
                collection.Add(new HvThreadRunnableDefer(instance));
            }

            return collection;
        }
    }

    /// <summary>
    /// Wraps HvThreadRunnableLocal objects; its fields are CpuReserves, ProcessId and ThreadId, the
    /// HvThreadRunnableDefer set without CpuIndex.
    /// </summary>
    public class HvThreadRunnableLocal
    {
        public ManagementObject ManagementObject { get; set; }

        public UInt64? CpuReserves
        {
            get { return ManagementObject["CpuReserves"] as UInt64?; }
            set { ManagementObject["CpuReserves"] = value; }
        }
        public UInt64? ProcessId
        {
            get { return ManagementObject["ProcessId"] as UInt64?; }
            set { ManagementObject["ProcessId"] = value; }
        }
        public UInt64? ThreadId
        {
            get { return ManagementObject["ThreadId"] as UInt64?; }
            set { ManagementObject["ThreadId"] = value; }
        }

        public HvThreadRunnableLocal(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns HvThreadRunnableLocal wrappers using the same scope, query and timeout handling
        /// as the others.
        /// </summary>
        public static IList<HvThreadRunnableLocal> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<HvThreadRunnableLocal>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from HvThreadRunnableLocal";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended after a single " where ", so it should hold only the
                // condition, without its own where keyword.
                query += " where " + filter;
            }

            var options = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, options);
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            foreach (ManagementObject instance in searcher.Get())
            {
                collection.Add(new HvThreadRunnableLocal(instance));
            }

            return collection;
        }
    }

    /// <summary>
    /// Wraps HvTaskSwitch objects, whose only exposed field is GuestRip.
    /// </summary>
    public class HvTaskSwitch
    {
        public ManagementObject ManagementObject { get; set; }

        public UInt64? GuestRip
        {
            get { return ManagementObject["GuestRip"] as UInt64?; }
            set { ManagementObject["GuestRip"] = value; }
        }

        public HvTaskSwitch(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns the HvTaskSwitch instances on computerName that match the optional filter.
        /// </summary>
        public static IList<HvTaskSwitch> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<HvTaskSwitch>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from HvTaskSwitch";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var options = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, options);
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            foreach (ManagementObject instance in searcher.Get())
            {
                // The list grows by one wrapper per object the query yields.
                collection.Add(new HvTaskSwitch(instance));
            }

            return collection;
        }
    }

    /// <summary>
    /// Wraps HvSample objects with six fields: Cr3, Ip, PartitionId, ProfileSource, VpId and VpTsc.
    /// </summary>
    public class HvSample
    {
        public ManagementObject ManagementObject { get; set; }

        public UInt64? Cr3
        {
            get { return ManagementObject["Cr3"] as UInt64?; }
            set { ManagementObject["Cr3"] = value; }
        }
        public UInt64? Ip
        {
            get { return ManagementObject["Ip"] as UInt64?; }
            set { ManagementObject["Ip"] = value; }
        }
        public UInt64? PartitionId
        {
            get { return ManagementObject["PartitionId"] as UInt64?; }
            set { ManagementObject["PartitionId"] = value; }
        }
        public UInt64? ProfileSource
        {
            get { return ManagementObject["ProfileSource"] as UInt64?; }
            set { ManagementObject["ProfileSource"] = value; }
        }
        public UInt64? VpId
        {
            get { return ManagementObject["VpId"] as UInt64?; }
            set { ManagementObject["VpId"] = value; }
        }
        public UInt64? VpTsc
        {
            get { return ManagementObject["VpTsc"] as UInt64?; }
            set { ManagementObject["VpTsc"] = value; }
        }

        public HvSample(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns HvSample wrappers; filter can narrow on any of the fields above, for example
        /// "VpId = 0".
        /// </summary>
        public static IList<HvSample> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<HvSample>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from HvSample";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var options = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, options);
            // The searcher timeout is set after the searcher is built and before Get runs, so it
            // applies to this query.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            foreach (ManagementObject instance in searcher.Get())
            {
                collection.Add(new HvSample(instance));
            }

            return collection;
        }
    }

    /// <summary>
    /// Wraps HvRundownPartition objects with PartitionId, ReferenceTimeOffset and TscOffset fields.
    /// </summary>
    public class HvRundownPartition
    {
        public ManagementObject ManagementObject { get; set; }

        public UInt64? PartitionId
        {
            get { return ManagementObject["PartitionId"] as UInt64?; }
            set { ManagementObject["PartitionId"] = value; }
        }
        public UInt64? ReferenceTimeOffset
        {
            get { return ManagementObject["ReferenceTimeOffset"] as UInt64?; }
            set { ManagementObject["ReferenceTimeOffset"] = value; }
        }
        /// <summary>
        /// Like every getter here, TscOffset reads as null unless the stored value is boxed as
        /// UInt64.
        /// </summary>
        public UInt64? TscOffset
        {
            get { return ManagementObject["TscOffset"] as UInt64?; }
            set { ManagementObject["TscOffset"] = value; }
        }

        public HvRundownPartition(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns HvRundownPartition wrappers from Root\WMI on computerName.
        /// </summary>
        public static IList<HvRundownPartition> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<HvRundownPartition>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from HvRundownPartition";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var options = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, options);
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            foreach (ManagementObject instance in searcher.Get())
            {
                collection.Add(new HvRundownPartition(instance));
            }

            return collection;
        }
    }

    /// <summary>
    /// Wraps HvPpmPstateInfo objects with Frequency0 to Frequency2 and PercentageOfMaxFrequency0 to
    /// PercentageOfMaxFrequency2.
    /// </summary>
    public class HvPpmPstateInfo
    {
        public ManagementObject ManagementObject { get; set; }

        public UInt64? Frequency0
        {
            get { return ManagementObject["Frequency0"] as UInt64?; }
            set { ManagementObject["Frequency0"] = value; }
        }
        public UInt64? Frequency1
        {
            get { return ManagementObject["Frequency1"] as UInt64?; }
            set { ManagementObject["Frequency1"] = value; }
        }
        public UInt64? Frequency2
        {
            get { return ManagementObject["Frequency2"] as UInt64?; }
            set { ManagementObject["Frequency2"] = value; }
        }
        /// <summary>
        /// The wrapper computes nothing from these; each percentage is read as the WMI object holds
        /// it, independent of the Frequency fields.
        /// </summary>
        public UInt64? PercentageOfMaxFrequency0
        {
            get { return ManagementObject["PercentageOfMaxFrequency0"] as UInt64?; }
            set { ManagementObject["PercentageOfMaxFrequency0"] = value; }
        }
        public UInt64? PercentageOfMaxFrequency1
        {
            get { return ManagementObject["PercentageOfMaxFrequency1"] as UInt64?; }
            set { ManagementObject["PercentageOfMaxFrequency1"] = value; }
        }
        public UInt64? PercentageOfMaxFrequency2
        {
            get { return ManagementObject["PercentageOfMaxFrequency2"] as UInt64?; }
            set { ManagementObject["PercentageOfMaxFrequency2"] = value; }
        }

        public HvPpmPstateInfo(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns HvPpmPstateInfo wrappers for each matching object.
        /// </summary>
        public static IList<HvPpmPstateInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<HvPpmPstateInfo>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from HvPpmPstateInfo";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var options = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, options);
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            foreach (ManagementObject instance in searcher.Get())
            {
                collection.Add(new HvPpmPstateInfo(instance));
            }

            return collection;
        }
    }

    /// <summary>
    /// Wraps HvPpmRundownTstateInfo objects with PercentageOfFrequency0 to 2 and
    /// PercentageOfMinFrequency0 to 2.
    /// </summary>
    public class HvPpmRundownTstateInfo
    {
        public ManagementObject ManagementObject { get; set; }

        public UInt64? PercentageOfFrequency0
        {
            get { return ManagementObject["PercentageOfFrequency0"] as UInt64?; }
            set { ManagementObject["PercentageOfFrequency0"] = value; }
        }
        public UInt64? PercentageOfFrequency1
        {
            get { return ManagementObject["PercentageOfFrequency1"] as UInt64?; }
            set { ManagementObject["PercentageOfFrequency1"] = value; }
        }
        public UInt64? PercentageOfFrequency2
        {
            get { return ManagementObject["PercentageOfFrequency2"] as UInt64?; }
            set { ManagementObject["PercentageOfFrequency2"] = value; }
        }
        public UInt64? PercentageOfMinFrequency0
        {
            get { return ManagementObject["PercentageOfMinFrequency0"] as UInt64?; }
            set { ManagementObject["PercentageOfMinFrequency0"] = value; }
        }
        public UInt64? PercentageOfMinFrequency1
        {
            get { return ManagementObject["PercentageOfMinFrequency1"] as UInt64?; }
            set { ManagementObject["PercentageOfMinFrequency1"] = value; }
        }
        public UInt64? PercentageOfMinFrequency2
        {
            get { return ManagementObject["PercentageOfMinFrequency2"] as UInt64?; }
            set { ManagementObject["PercentageOfMinFrequency2"] = value; }
        }

        public HvPpmRundownTstateInfo(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns HvPpmRundownTstateInfo wrappers using the same connect and query steps.
        /// </summary>
        public static IList<HvPpmRundownTstateInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<HvPpmRundownTstateInfo>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from HvPpmRundownTstateInfo";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var options = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, options);
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            foreach (ManagementObject instance in searcher.Get())
            {
                collection.Add(new HvPpmRundownTstateInfo(instance));
            }

            return collection;
        }
    }

    /// <summary>
    /// Wraps HvCpuMapping objects pairing a CpuNumber field with an LpIndex field.
    /// </summary>
    public class HvCpuMapping
    {
        public ManagementObject ManagementObject { get; set; }

        public UInt64? CpuNumber
        {
            get { return ManagementObject["CpuNumber"] as UInt64?; }
            set { ManagementObject["CpuNumber"] = value; }
        }
        public UInt64? LpIndex
        {
            get { return ManagementObject["LpIndex"] as UInt64?; }
            set { ManagementObject["LpIndex"] = value; }
        }

        public HvCpuMapping(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns HvCpuMapping wrappers; with no filter every instance is listed.
        /// </summary>
        public static IList<HvCpuMapping> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<HvCpuMapping>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from HvCpuMapping";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var options = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, options);
            // Passing 5 makes the query timeout 00:05:00.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            foreach (ManagementObject instance in searcher.Get())
            {
                collection.Add(new HvCpuMapping(instance));
            }

            return collection;
        }
    }

    /// <summary>
    /// Wraps HvGvaShrinkVirtualTlb objects with FreeCount, NewCount and OldCount fields.
    /// </summary>
    public class HvGvaShrinkVirtualTlb
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The three counts are separate fields; the wrapper does not check any relation between
        /// FreeCount, NewCount and OldCount.
        /// </summary>
        public UInt64? FreeCount
        {
            get { return ManagementObject["FreeCount"] as UInt64?; }
            set { ManagementObject["FreeCount"] = value; }
        }
        public UInt64? NewCount
        {
            get { return ManagementObject["NewCount"] as UInt64?; }
            set { ManagementObject["NewCount"] = value; }
        }
        public UInt64? OldCount
        {
            get { return ManagementObject["OldCount"] as UInt64?; }
            set { ManagementObject["OldCount"] = value; }
        }

        public HvGvaShrinkVirtualTlb(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns HvGvaShrinkVirtualTlb wrappers for the matching objects on computerName.
        /// </summary>
        public static IList<HvGvaShrinkVirtualTlb> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var collection = new List<HvGvaShrinkVirtualTlb>();

            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            var query = "select * from HvGvaShrinkVirtualTlb";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            var options = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, options);
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

            foreach (ManagementObject instance in searcher.Get())
            {
                // Each result is wrapped as it is enumerated; the list is complete only once the
                // loop ends.
                collection.Add(new HvGvaShrinkVirtualTlb(instance));
            }

            return collection;
        }
    }
}
