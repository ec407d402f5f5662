/*
 * Six wrapper classes give typed, read-write access to Windows WMI performance-counter classes:
 * the print-queue spooler counters, the raw and formatted RemoteFX GPU counters at root and VM
 * level, and the formatted telephony counters. Each wrapper holds one
 * System.Management.ManagementObject, and every typed property reads or writes the WMI property of
 * the same name through that object's indexer. Each class's static GetInstances method connects to
 * the root\cimv2 namespace of a machine, runs a WQL "select *" over that class with an optional
 * where clause, and wraps each returned object. The classes share no state with each other. Call
 * GetInstances, or the constructor with an object you already hold, before using any property.
 */
using System;

namespace MelvoTro.root.cimv2 {
    /// <summary>
    /// Wraps one instance of the raw spooler print-queue class. Its counters are the values as WMI
    /// stores them, so rates and averages must be worked out by the caller from two samples.
    /// </summary>
    public class Win32_PerfRawData_Spooler_PrintQueue {
        /// <summary>
        /// The only state of the wrapper. Every property below goes through it, so if it is null,
        /// each property getter and setter throws NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject {
            get; 
            set; 
        }
        /// <summary>
        /// The "as Nullable&lt;UInt32&gt;" cast yields null when the WMI value is null, and also
        /// when the boxed value is some other numeric type, such as UInt64. A type mismatch is
        /// therefore silently read as "no value". A property name that the WMI class does not
        /// define makes the indexer throw ManagementException instead.
        /// </summary>
        public Nullable<UInt32> AddNetworkPrinterCalls {
            get { return ManagementObject["AddNetworkPrinterCalls"] as Nullable<UInt32>; } 
            // The setter changes only the property value held in memory by the wrapped
            // ManagementObject. Nothing in this file calls Put, so the value is not written back
            // to WMI here.
            set { ManagementObject["AddNetworkPrinterCalls"] = value; }
        }
        /// <summary>
        /// In a raw class, this 64-bit counter is a running count rather than a rate. A rate needs
        /// two samples, for example (bytes2 - bytes1) / ((Timestamp_PerfTime2 -
        /// Timestamp_PerfTime1) / Frequency_PerfTime). With 5000 more bytes over 20,000,000 ticks
        /// at a frequency of 10,000,000, that gives 2500 bytes per second.
        /// </summary>
        public Nullable<UInt64> BytesPrintedPersec {
            get { return ManagementObject["BytesPrintedPersec"] as Nullable<UInt64>; } 
            set { ManagementObject["BytesPrintedPersec"] = value; }
        }
        public string Caption {
            get { return ManagementObject["Caption"] as string; } 
            set { ManagementObject["Caption"] = value; }
        }
        public string Description {
            get { return ManagementObject["Description"] as string; } 
            set { ManagementObject["Description"] = value; }
        }
        public Nullable<UInt32> EnumerateNetworkPrinterCalls {
            get { return ManagementObject["EnumerateNetworkPrinterCalls"] as Nullable<UInt32>; } 
            set { ManagementObject["EnumerateNetworkPrinterCalls"] = value; }
        }
        /// <summary>
        /// The three Frequency_ properties give ticks per second for the matching Timestamp_
        /// properties. Each pair must be used together when turning raw counter differences into
        /// time-based values.
        /// </summary>
        public Nullable<UInt64> Frequency_Object {
            get { return ManagementObject["Frequency_Object"] as Nullable<UInt64>; } 
            set { ManagementObject["Frequency_Object"] = value; }
        }
        public Nullable<UInt64> Frequency_PerfTime {
            get { return ManagementObject["Frequency_PerfTime"] as Nullable<UInt64>; } 
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        public Nullable<UInt64> Frequency_Sys100NS {
            get { return ManagementObject["Frequency_Sys100NS"] as Nullable<UInt64>; } 
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public Nullable<UInt32> JobErrors {
            get { return ManagementObject["JobErrors"] as Nullable<UInt32>; } 
            set { ManagementObject["JobErrors"] = value; }
        }
        /// <summary>
        /// Jobs and the other job and error counters are read as UInt32. Reading them as UInt64
        /// would make the "as" cast return null.
        /// </summary>
        public Nullable<UInt32> Jobs {
            get { return ManagementObject["Jobs"] as Nullable<UInt32>; } 
            set { ManagementObject["Jobs"] = value; }
        }
        public Nullable<UInt32> JobsSpooling {
            get { return ManagementObject["JobsSpooling"] as Nullable<UInt32>; } 
            set { ManagementObject["JobsSpooling"] = value; }
        }
        public Nullable<UInt32> MaxJobsSpooling {
            get { return ManagementObject["MaxJobsSpooling"] as Nullable<UInt32>; } 
            set { ManagementObject["MaxJobsSpooling"] = value; }
        }
        public Nullable<UInt32> MaxReferences {
            get { return ManagementObject["MaxReferences"] as Nullable<UInt32>; } 
            set { ManagementObject["MaxReferences"] = value; }
        }
        public string Name {
            get { return ManagementObject["Name"] as string; } 
            set { ManagementObject["Name"] = value; }
        }
        public Nullable<UInt32> NotReadyErrors {
            get { return ManagementObject["NotReadyErrors"] as Nullable<UInt32>; } 
            set { ManagementObject["NotReadyErrors"] = value; }
        }
        public Nullable<UInt32> OutofPaperErrors {
            get { return ManagementObject["OutofPaperErrors"] as Nullable<UInt32>; } 
            set { ManagementObject["OutofPaperErrors"] = value; }
        }
        public Nullable<UInt32> References {
            get { return ManagementObject["References"] as Nullable<UInt32>; } 
            set { ManagementObject["References"] = value; }
        }
        /// <summary>
        /// Timestamps at the time of sampling, in the units of the matching Frequency_ property.
        /// Subtracting two samples and dividing by the frequency gives the elapsed seconds between
        /// them.
        /// </summary>
        public Nullable<UInt64> Timestamp_Object {
            get { return ManagementObject["Timestamp_Object"] as Nullable<UInt64>; } 
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        public Nullable<UInt64> Timestamp_PerfTime {
            get { return ManagementObject["Timestamp_PerfTime"] as Nullable<UInt64>; } 
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public Nullable<UInt64> Timestamp_Sys100NS {
            get { return ManagementObject["Timestamp_Sys100NS"] as Nullable<UInt64>; } 
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        public Nullable<UInt32> TotalJobsPrinted {
            get { return ManagementObject["TotalJobsPrinted"] as Nullable<UInt32>; } 
            set { ManagementObject["TotalJobsPrinted"] = value; }
        }
        public Nullable<UInt32> TotalPagesPrinted {
            get { return ManagementObject["TotalPagesPrinted"] as Nullable<UInt32>; } 
            set { ManagementObject["TotalPagesPrinted"] = value; }
        }
        /// <summary>
        /// Stores the reference without a null check or copy. Setters on this wrapper therefore
        /// change the same ManagementObject seen by any other holder of it.
        /// </summary>
        public Win32_PerfRawData_Spooler_PrintQueue(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        /// <summary>
        /// Returns a new list that holds one wrapper per WMI instance that matches. The steps are:
        /// connect the scope, build the WQL text, run the searcher, then wrap each result. The list
        /// is empty when nothing matches. Errors from connecting or querying are not caught here
        /// and reach the caller.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_PerfRawData_Spooler_PrintQueue> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var retVal = new System.Collections.Generic.List<Win32_PerfRawData_Spooler_PrintQueue>();
            // With the default computerName ".", the path becomes \\.\root\cimv2, which is the
            // local machine. A host name such as "srv1" gives \\srv1\root\cimv2.
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // The connection is opened explicitly before the searcher is built. A bad host name or
            // denied access throws here, before any query text is used.
            scope.Connect();
            var queryStr = "select * from Win32_PerfRawData_Spooler_PrintQueue";
            // The filter is appended verbatim after " where ", so it must be a valid WQL
            // condition. For example, "Name='_Total'" gives "select * from
            // Win32_PerfRawData_Spooler_PrintQueue where Name='_Total'". A null or empty filter
            // leaves the query unfiltered.
            if(!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var queryObj = new System.Management.ObjectQuery(queryStr);
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj)) {
                // TimeSpan(hours, minutes, seconds) makes connectTimeout a number of minutes, so
                // the default of 20 means 20 minutes. It is set on the searcher's options and
                // governs the query; it does not affect the Connect call above, which has already
                // run.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // The using blocks dispose the searcher and the result collection. The individual
                // ManagementObjects are kept inside the returned wrappers and are not disposed
                // here.
                using (var results = searcher.Get())
                    foreach (System.Management.ManagementObject wmiObj in results)
                        retVal.Add(new Win32_PerfRawData_Spooler_PrintQueue(wmiObj));
            }
            return retVal;
        }
    }
    /// <summary>
    /// Wraps one instance of the formatted RemoteFX root GPU management class. Its counters are
    /// already computed values, so a single sample can be read directly without the Frequency_ and
    /// Timestamp_ arithmetic.
    /// </summary>
    public class Win32_PerfFormattedData_Synth3dVideoPerfProvider_RemoteFXRootGPUManagement {
        public System.Management.ManagementObject ManagementObject {
            get; 
            set; 
        }
        public string Caption {
            get { return ManagementObject["Caption"] as string; } 
            set { ManagementObject["Caption"] = value; }
        }
        public string Description {
            get { return ManagementObject["Description"] as string; } 
            set { ManagementObject["Description"] = value; }
        }
        public Nullable<UInt64> Frequency_Object {
            get { return ManagementObject["Frequency_Object"] as Nullable<UInt64>; } 
            set { ManagementObject["Frequency_Object"] = value; }
        }
        public Nullable<UInt64> Frequency_PerfTime {
            get { return ManagementObject["Frequency_PerfTime"] as Nullable<UInt64>; } 
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        public Nullable<UInt64> Frequency_Sys100NS {
            get { return ManagementObject["Frequency_Sys100NS"] as Nullable<UInt64>; } 
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public string Name {
            get { return ManagementObject["Name"] as string; } 
            set { ManagementObject["Name"] = value; }
        }
        /// <summary>
        /// Every counter in the RemoteFX classes is read as UInt64. Code that copies a property
        /// pattern between classes must keep the cast type the same as the type WMI stores, or the
        /// getter returns null.
        /// </summary>
        public Nullable<UInt64> ResourcesTDRtimeoutsinserverGPUs {
            get { return ManagementObject["ResourcesTDRtimeoutsinserverGPUs"] as Nullable<UInt64>; } 
            set { ManagementObject["ResourcesTDRtimeoutsinserverGPUs"] = value; }
        }
        public Nullable<UInt64> ResourcesVMsrunningRemoteFX {
            get { return ManagementObject["ResourcesVMsrunningRemoteFX"] as Nullable<UInt64>; } 
            set { ManagementObject["ResourcesVMsrunningRemoteFX"] = value; }
        }
        public Nullable<UInt64> Timestamp_Object {
            get { return ManagementObject["Timestamp_Object"] as Nullable<UInt64>; } 
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        public Nullable<UInt64> Timestamp_PerfTime {
            get { return ManagementObject["Timestamp_PerfTime"] as Nullable<UInt64>; } 
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public Nullable<UInt64> Timestamp_Sys100NS {
            get { return ManagementObject["Timestamp_Sys100NS"] as Nullable<UInt64>; } 
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        /// <summary>
        /// Read on its own as a formatted value; this class has no _Base counterpart.
        /// </summary>
        public Nullable<UInt64> VRAMAvailableMBperGPU {
            get { return ManagementObject["VRAMAvailableMBperGPU"] as Nullable<UInt64>; } 
            set { ManagementObject["VRAMAvailableMBperGPU"] = value; }
        }
        public Nullable<UInt64> VRAMReservedPercentperGPU {
            get { return ManagementObject["VRAMReservedPercentperGPU"] as Nullable<UInt64>; } 
            set { ManagementObject["VRAMReservedPercentperGPU"] = value; }
        }
        public Win32_PerfFormattedData_Synth3dVideoPerfProvider_RemoteFXRootGPUManagement(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        /// <summary>
        /// Works the same way as the print-queue GetInstances; only the class name in the query and
        /// the wrapper type differ. The filter and the timeout in minutes follow the same rules.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_PerfFormattedData_Synth3dVideoPerfProvider_RemoteFXRootGPUManagement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var retVal = new System.Collections.Generic.List<Win32_PerfFormattedData_Synth3dVideoPerfProvider_RemoteFXRootGPUManagement>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var queryStr = "select * from Win32_PerfFormattedData_Synth3dVideoPerfProvider_RemoteFXRootGPUManagement";
            if(!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var queryObj = new System.Management.ObjectQuery(queryStr);
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj)) {
                // The timeout is again counted in minutes: TimeSpan(0, connectTimeout, 0).
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                    foreach (System.Management.ManagementObject wmiObj in results)
                        retVal.Add(new Win32_PerfFormattedData_Synth3dVideoPerfProvider_RemoteFXRootGPUManagement(wmiObj));
            }
            return retVal;
        }
    }
    /// <summary>
    /// Raw counterpart of the formatted root GPU class, with the same property names. It adds
    /// VRAMReservedPercentperGPU_Base, which the formatted class lacks.
    /// </summary>
    public class Win32_PerfRawData_Synth3dVideoPerfProvider_RemoteFXRootGPUManagement {
        public System.Management.ManagementObject ManagementObject {
            get; 
            set; 
        }
        public string Caption {
            get { return ManagementObject["Caption"] as string; } 
            set { ManagementObject["Caption"] = value; }
        }
        public string Description {
            get { return ManagementObject["Description"] as string; } 
            set { ManagementObject["Description"] = value; }
        }
        public Nullable<UInt64> Frequency_Object {
            get { return ManagementObject["Frequency_Object"] as Nullable<UInt64>; } 
            set { ManagementObject["Frequency_Object"] = value; }
        }
        public Nullable<UInt64> Frequency_PerfTime {
            get { return ManagementObject["Frequency_PerfTime"] as Nullable<UInt64>; } 
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        public Nullable<UInt64> Frequency_Sys100NS {
            get { return ManagementObject["Frequency_Sys100NS"] as Nullable<UInt64>; } 
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public string Name {
            get { return ManagementObject["Name"] as string; } 
            set { ManagementObject["Name"] = value; }
        }
        public Nullable<UInt64> ResourcesTDRtimeoutsinserverGPUs {
            get { return ManagementObject["ResourcesTDRtimeoutsinserverGPUs"] as Nullable<UInt64>; } 
            set { ManagementObject["ResourcesTDRtimeoutsinserverGPUs"] = value; }
        }
        public Nullable<UInt64> ResourcesVMsrunningRemoteFX {
            get { return ManagementObject["ResourcesVMsrunningRemoteFX"] as Nullable<UInt64>; } 
            set { ManagementObject["ResourcesVMsrunningRemoteFX"] = value; }
        }
        public Nullable<UInt64> Timestamp_Object {
            get { return ManagementObject["Timestamp_Object"] as Nullable<UInt64>; } 
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        public Nullable<UInt64> Timestamp_PerfTime {
            get { return ManagementObject["Timestamp_PerfTime"] as Nullable<UInt64>; } 
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public Nullable<UInt64> Timestamp_Sys100NS {
            get { return ManagementObject["Timestamp_Sys100NS"] as Nullable<UInt64>; } 
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        public Nullable<UInt64> VRAMAvailableMBperGPU {
            get { return ManagementObject["VRAMAvailableMBperGPU"] as Nullable<UInt64>; } 
            set { ManagementObject["VRAMAvailableMBperGPU"] = value; }
        }
        /// <summary>
        /// In this raw class, the percentage is not stored ready-made. It is paired with
        /// VRAMReservedPercentperGPU_Base below, and both should be read from the same sample.
        /// </summary>
        public Nullable<UInt64> VRAMReservedPercentperGPU {
            get { return ManagementObject["VRAMReservedPercentperGPU"] as Nullable<UInt64>; } 
            set { ManagementObject["VRAMReservedPercentperGPU"] = value; }
        }
        /// <summary>
        /// Denominator for VRAMReservedPercentperGPU: percent = value / base * 100. For example, a
        /// value of 30 over a base of 120 gives 25 percent. A base of 0 has no defined percentage,
        /// so callers must check for it before dividing.
        /// </summary>
        public Nullable<UInt64> VRAMReservedPercentperGPU_Base {
            get { return ManagementObject["VRAMReservedPercentperGPU_Base"] as Nullable<UInt64>; } 
            set { ManagementObject["VRAMReservedPercentperGPU_Base"] = value; }
        }
        public Win32_PerfRawData_Synth3dVideoPerfProvider_RemoteFXRootGPUManagement(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        /// <summary>
        /// Uses the same connect, query, wrap sequence as the other GetInstances methods, against
        /// the raw root GPU class.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_PerfRawData_Synth3dVideoPerfProvider_RemoteFXRootGPUManagement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var retVal = new System.Collections.Generic.List<Win32_PerfRawData_Synth3dVideoPerfProvider_RemoteFXRootGPUManagement>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            // The class name in this string must match the wrapper's WMI class. Otherwise the
            // wrapped objects lack the expected property names and the getters throw.
            var queryStr = "select * from Win32_PerfRawData_Synth3dVideoPerfProvider_RemoteFXRootGPUManagement";
            if(!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var queryObj = new System.Management.ObjectQuery(queryStr);
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj)) {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                    foreach (System.Management.ManagementObject wmiObj in results)
                        retVal.Add(new Win32_PerfRawData_Synth3dVideoPerfProvider_RemoteFXRootGPUManagement(wmiObj));
            }
            return retVal;
        }
    }
    /// <summary>
    /// Wraps one instance of the formatted RemoteFX VM vGPU management class. It has two TDR
    /// counters, plus the shared name, caption, frequency and timestamp properties.
    /// </summary>
    public class Win32_PerfFormattedData_Synth3dVideoPerfProvider_RemoteFXVMvGPUManagement {
        public System.Management.ManagementObject ManagementObject {
            get; 
            set; 
        }
        public string Caption {
            get { return ManagementObject["Caption"] as string; } 
            set { ManagementObject["Caption"] = value; }
        }
        public string Description {
            get { return ManagementObject["Description"] as string; } 
            set { ManagementObject["Description"] = value; }
        }
        public Nullable<UInt64> Frequency_Object {
            get { return ManagementObject["Frequency_Object"] as Nullable<UInt64>; } 
            set { ManagementObject["Frequency_Object"] = value; }
        }
        public Nullable<UInt64> Frequency_PerfTime {
            get { return ManagementObject["Frequency_PerfTime"] as Nullable<UInt64>; } 
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        public Nullable<UInt64> Frequency_Sys100NS {
            get { return ManagementObject["Frequency_Sys100NS"] as Nullable<UInt64>; } 
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public string Name {
            get { return ManagementObject["Name"] as string; } 
            set { ManagementObject["Name"] = value; }
        }
        /// <summary>
        /// Both TDR counters here are UInt64 and are already formatted, so one sample is enough.
        /// </summary>
        public Nullable<UInt64> ResourcesTDRslocaltoVMs {
            get { return ManagementObject["ResourcesTDRslocaltoVMs"] as Nullable<UInt64>; } 
            set { ManagementObject["ResourcesTDRslocaltoVMs"] = value; }
        }
        public Nullable<UInt64> ResourcesTDRspropagatedbyServer {
            get { return ManagementObject["ResourcesTDRspropagatedbyServer"] as Nullable<UInt64>; } 
            set { ManagementObject["ResourcesTDRspropagatedbyServer"] = value; }
        }
        public Nullable<UInt64> Timestamp_Object {
            get { return ManagementObject["Timestamp_Object"] as Nullable<UInt64>; } 
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        public Nullable<UInt64> Timestamp_PerfTime {
            get { return ManagementObject["Timestamp_PerfTime"] as Nullable<UInt64>; } 
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public Nullable<UInt64> Timestamp_Sys100NS {
            get { return ManagementObject["Timestamp_Sys100NS"] as Nullable<UInt64>; } 
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        public Win32_PerfFormattedData_Synth3dVideoPerfProvider_RemoteFXVMvGPUManagement(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        /// <summary>
        /// Uses the same connect, query, wrap sequence, against the formatted VM vGPU class.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_PerfFormattedData_Synth3dVideoPerfProvider_RemoteFXVMvGPUManagement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var retVal = new System.Collections.Generic.List<Win32_PerfFormattedData_Synth3dVideoPerfProvider_RemoteFXVMvGPUManagement>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var queryStr = "select * from Win32_PerfFormattedData_Synth3dVideoPerfProvider_RemoteFXVMvGPUManagement";
            // When a filter is passed, it is added after " where " exactly as given.
            if(!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var queryObj = new System.Management.ObjectQuery(queryStr);
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj)) {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                    foreach (System.Management.ManagementObject wmiObj in results)
                        retVal.Add(new Win32_PerfFormattedData_Synth3dVideoPerfProvider_RemoteFXVMvGPUManagement(wmiObj));
            }
            return retVal;
        }
    }
    /// <summary>
    /// Raw counterpart of the VM vGPU class, with exactly the same property names as the formatted
    /// one. Raw values may need two samples and the Frequency_ and Timestamp_ properties to become
    /// rates.
    /// </summary>
    public class Win32_PerfRawData_Synth3dVideoPerfProvider_RemoteFXVMvGPUManagement {
        public System.Management.ManagementObject ManagementObject {
            get; 
            set; 
        }
        public string Caption {
            get { return ManagementObject["Caption"] as string; } 
            set { ManagementObject["Caption"] = value; }
        }
        public string Description {
            get { return ManagementObject["Description"] as string; } 
            set { ManagementObject["Description"] = value; }
        }
        public Nullable<UInt64> Frequency_Object {
            get { return ManagementObject["Frequency_Object"] as Nullable<UInt64>; } 
            set { ManagementObject["Frequency_Object"] = value; }
        }
        public Nullable<UInt64> Frequency_PerfTime {
            get { return ManagementObject["Frequency_PerfTime"] as Nullable<UInt64>; } 
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        public Nullable<UInt64> Frequency_Sys100NS {
            get { return ManagementObject["Frequency_Sys100NS"] as Nullable<UInt64>; } 
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public string Name {
            get { return ManagementObject["Name"] as string; } 
            set { ManagementObject["Name"] = value; }
        }
        /// <summary>
        /// Raw value of the same counter as the formatted class. Compare it across samples rather
        /// than reading it as a finished figure.
        /// </summary>
        public Nullable<UInt64> ResourcesTDRslocaltoVMs {
            get { return ManagementObject["ResourcesTDRslocaltoVMs"] as Nullable<UInt64>; } 
            set { ManagementObject["ResourcesTDRslocaltoVMs"] = value; }
        }
        public Nullable<UInt64> ResourcesTDRspropagatedbyServer {
            get { return ManagementObject["ResourcesTDRspropagatedbyServer"] as Nullable<UInt64>; } 
            set { ManagementObject["ResourcesTDRspropagatedbyServer"] = value; }
        }
        public Nullable<UInt64> Timestamp_Object {
            get { return ManagementObject["Timestamp_Object"] as Nullable<UInt64>; } 
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        public Nullable<UInt64> Timestamp_PerfTime {
            get { return ManagementObject["Timestamp_PerfTime"] as Nullable<UInt64>; } 
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public Nullable<UInt64> Timestamp_Sys100NS {
            get { return ManagementObject["Timestamp_Sys100NS"] as Nullable<UInt64>; } 
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        public Win32_PerfRawData_Synth3dVideoPerfProvider_RemoteFXVMvGPUManagement(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        /// <summary>
        /// Uses the same connect, query, wrap sequence, against the raw VM vGPU class.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_PerfRawData_Synth3dVideoPerfProvider_RemoteFXVMvGPUManagement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var retVal = new System.Collections.Generic.List<Win32_PerfRawData_Synth3dVideoPerfProvider_RemoteFXVMvGPUManagement>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var queryStr = "select * from Win32_PerfRawData_Synth3dVideoPerfProvider_RemoteFXVMvGPUManagement";
            if(!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var queryObj = new System.Management.ObjectQuery(queryStr);
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj)) {
                // The timeout is counted in minutes and applies only to the query.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                    foreach (System.Management.ManagementObject wmiObj in results)
                        retVal.Add(new Win32_PerfRawData_Synth3dVideoPerfProvider_RemoteFXVMvGPUManagement(wmiObj));
            }
            return retVal;
        }
    }
    /// <summary>
    /// Wraps one instance of the formatted telephony service counters. Unlike the RemoteFX classes,
    /// its counters are read as UInt32, while the frequency and timestamp properties stay UInt64.
    /// </summary>
    public class Win32_PerfFormattedData_TapiSrv_Telephony {
        public System.Management.ManagementObject ManagementObject {
            get; 
            set; 
        }
        /// <summary>
        /// ActiveLines, ActiveTelephones, Lines and TelephoneDevices are instantaneous counts. A
        /// null result can mean either no value or a stored type other than UInt32.
        /// </summary>
        public Nullable<UInt32> ActiveLines {
            get { return ManagementObject["ActiveLines"] as Nullable<UInt32>; } 
            set { ManagementObject["ActiveLines"] = value; }
        }
        public Nullable<UInt32> ActiveTelephones {
            get { return ManagementObject["ActiveTelephones"] as Nullable<UInt32>; } 
            set { ManagementObject["ActiveTelephones"] = value; }
        }
        public string Caption {
            get { return ManagementObject["Caption"] as string; } 
            set { ManagementObject["Caption"] = value; }
        }
        public Nullable<UInt32> ClientApps {
            get { return ManagementObject["ClientApps"] as Nullable<UInt32>; } 
            set { ManagementObject["ClientApps"] = value; }
        }
        public Nullable<UInt32> CurrentIncomingCalls {
            get { return ManagementObject["CurrentIncomingCalls"] as Nullable<UInt32>; } 
            set { ManagementObject["CurrentIncomingCalls"] = value; }
        }
        public Nullable<UInt32> CurrentOutgoingCalls {
            get { return ManagementObject["CurrentOutgoingCalls"] as Nullable<UInt32>; } 
            set { ManagementObject["CurrentOutgoingCalls"] = value; }
        }
        public string Description {
            get { return ManagementObject["Description"] as string; } 
            set { ManagementObject["Description"] = value; }
        }
        public Nullable<UInt64> Frequency_Object {
            get { return ManagementObject["Frequency_Object"] as Nullable<UInt64>; } 
            set { ManagementObject["Frequency_Object"] = value; }
        }
        public Nullable<UInt64> Frequency_PerfTime {
            get { return ManagementObject["Frequency_PerfTime"] as Nullable<UInt64>; } 
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        public Nullable<UInt64> Frequency_Sys100NS {
            get { return ManagementObject["Frequency_Sys100NS"] as Nullable<UInt64>; } 
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        /// <summary>
        /// Because this class is formatted, this per-second value is already a rate and needs no
        /// second sample.
        /// </summary>
        public Nullable<UInt32> IncomingcallsPersec {
            get { return ManagementObject["IncomingcallsPersec"] as Nullable<UInt32>; } 
            set { ManagementObject["IncomingcallsPersec"] = value; }
        }
        public Nullable<UInt32> Lines {
            get { return ManagementObject["Lines"] as Nullable<UInt32>; } 
            set { ManagementObject["Lines"] = value; }
        }
        public string Name {
            get { return ManagementObject["Name"] as string; } 
            set { ManagementObject["Name"] = value; }
        }
        public Nullable<UInt32> OutgoingCallsPersec {
            get { return ManagementObject["OutgoingCallsPersec"] as Nullable<UInt32>; } 
            set { ManagementObject["OutgoingCallsPersec"] = value; }
        }
        public Nullable<UInt32> TelephoneDevices {
            get { return ManagementObject["TelephoneDevices"] as Nullable<UInt32>; } 
            set { ManagementObject["TelephoneDevices"] = value; }
        }
        public Nullable<UInt64> Timestamp_Object {
            get { return ManagementObject["Timestamp_Object"] as Nullable<UInt64>; } 
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        public Nullable<UInt64> Timestamp_PerfTime {
            get { return ManagementObject["Timestamp_PerfTime"] as Nullable<UInt64>; } 
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        public Nullable<UInt64> Timestamp_Sys100NS {
            get { return ManagementObject["Timestamp_Sys100NS"] as Nullable<UInt64>; } 
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        /// <summary>
        /// Stores the reference as given. Passing null succeeds here, but every property access
        /// afterwards throws.
        /// </summary>
        public Win32_PerfFormattedData_TapiSrv_Telephony(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        /// <summary>
        /// Uses the same connect, query, wrap sequence, against the formatted telephony class. With
        /// default arguments, it queries the local machine without a filter, with a 20-minute query
        /// timeout.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_PerfFormattedData_TapiSrv_Telephony> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var retVal = new System.Collections.Generic.List<Win32_PerfFormattedData_TapiSrv_Telephony>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var queryStr = "select * from Win32_PerfFormattedData_TapiSrv_Telephony";
            // An empty string and null both skip the where clause, because string.IsNullOrEmpty
            // treats them the same.
            if(!string.IsNullOrEmpty(filter))
                queryStr += " where " + filter;
            var queryObj = new System.Management.ObjectQuery(queryStr);
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj)) {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                    foreach (System.Management.ManagementObject wmiObj in results)
                        retVal.Add(new Win32_PerfFormattedData_TapiSrv_Telephony(wmiObj));
            }
            // Always returns a list, never null. It is empty when no instance matches.
            return retVal;
        }
    }
}
