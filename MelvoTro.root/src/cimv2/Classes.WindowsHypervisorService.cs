/*
 * Wraps WMI performance classes in the root\cimv2 namespace as typed C# objects: raw hypervisor
 * logical-processor counters, and formatted and raw hypervisor partition counters. Each wrapper
 * holds one ManagementObject and exposes its named properties as nullable UInt64 or string
 * properties that read and write through the object's indexer, so the wrapper keeps no copy of any
 * value. The static GetInstances method on each class connects to a machine, runs a select-all WQL
 * query with an optional where clause, and wraps each object the query returns. A wrapper must
 * hold a non-null ManagementObject, from GetInstances or the constructor, before any property is
 * touched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2 {
	/// <summary>
	/// Typed view over one instance of the raw logical-processor counter class. Raw classes carry
	/// the counter values before the formatting step, so meaningful figures usually come from
	/// comparing two samples taken at different times. The Frequency_* and Timestamp_* properties
	/// and the _Base companions on this class carry the timing and denominator values needed for
	/// that.
	/// </summary>
	public class Win32_PerfRawData_HvStats_HyperVHypervisorLogicalProcessor {
		/// <summary>
		/// The single source of every property below: each getter and setter indexes into this
		/// object by the property's own name. Replacing it after construction retargets all
		/// properties at once. If it is null, every property access throws NullReferenceException.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// The getter returns null both when WMI reports no value and when the stored value is
		/// boxed as some other numeric type than UInt64, because the as-cast fails silently rather
		/// than converting. The setter only changes the property value on the in-memory
		/// ManagementObject; nothing in this class writes it back to WMI.
		/// </summary>
		public System.UInt64? C1TransitionsPersec { get { return ManagementObject["C1TransitionsPersec"] as System.UInt64?; } set { ManagementObject["C1TransitionsPersec"] = value; } }
		public System.UInt64? C2TransitionsPersec { get { return ManagementObject["C2TransitionsPersec"] as System.UInt64?; } set { ManagementObject["C2TransitionsPersec"] = value; } }
		public System.UInt64? C3TransitionsPersec { get { return ManagementObject["C3TransitionsPersec"] as System.UInt64?; } set { ManagementObject["C3TransitionsPersec"] = value; } }
		/// <summary>
		/// String properties use the same pattern; the as-cast yields null for a missing value or a
		/// non-string value instead of throwing.
		/// </summary>
		public System.String  Caption { get { return ManagementObject["Caption"] as System.String ; } set { ManagementObject["Caption"] = value; } }
		public System.UInt64? ContextSwitchesPersec { get { return ManagementObject["ContextSwitchesPersec"] as System.UInt64?; } set { ManagementObject["ContextSwitchesPersec"] = value; } }
		public System.String  Description { get { return ManagementObject["Description"] as System.String ; } set { ManagementObject["Description"] = value; } }
		public System.UInt64? Frequency { get { return ManagementObject["Frequency"] as System.UInt64?; } set { ManagementObject["Frequency"] = value; } }
		public System.UInt64? Frequency_Object { get { return ManagementObject["Frequency_Object"] as System.UInt64?; } set { ManagementObject["Frequency_Object"] = value; } }
		/// <summary>
		/// Under the usual raw-counter calculation, elapsed seconds between two samples is the
		/// change in Timestamp_PerfTime divided by this frequency. For example, Timestamp_PerfTime
		/// rising by 20,000,000 at a Frequency_PerfTime of 10,000,000 is 2 seconds, so a counter
		/// going from 1,000 to 1,500 gives 250 per second.
		/// </summary>
		public System.UInt64? Frequency_PerfTime { get { return ManagementObject["Frequency_PerfTime"] as System.UInt64?; } set { ManagementObject["Frequency_PerfTime"] = value; } }
		public System.UInt64? Frequency_Sys100NS { get { return ManagementObject["Frequency_Sys100NS"] as System.UInt64?; } set { ManagementObject["Frequency_Sys100NS"] = value; } }
		public System.UInt64? HardwareInterruptsPersec { get { return ManagementObject["HardwareInterruptsPersec"] as System.UInt64?; } set { ManagementObject["HardwareInterruptsPersec"] = value; } }
		public System.UInt64? InterProcessorInterruptsPersec { get { return ManagementObject["InterProcessorInterruptsPersec"] as System.UInt64?; } set { ManagementObject["InterProcessorInterruptsPersec"] = value; } }
		public System.UInt64? InterProcessorInterruptsSentPersec { get { return ManagementObject["InterProcessorInterruptsSentPersec"] as System.UInt64?; } set { ManagementObject["InterProcessorInterruptsSentPersec"] = value; } }
		public System.UInt64? MonitorTransitionCost { get { return ManagementObject["MonitorTransitionCost"] as System.UInt64?; } set { ManagementObject["MonitorTransitionCost"] = value; } }
		public System.String  Name { get { return ManagementObject["Name"] as System.String ; } set { ManagementObject["Name"] = value; } }
		public System.UInt64? ParkingStatus { get { return ManagementObject["ParkingStatus"] as System.UInt64?; } set { ManagementObject["ParkingStatus"] = value; } }
		public System.UInt64? PercentC1Time { get { return ManagementObject["PercentC1Time"] as System.UInt64?; } set { ManagementObject["PercentC1Time"] = value; } }
		/// <summary>
		/// _Base properties are read from the same ManagementObject as their counter, so a counter
		/// and its base always come from one sample; mixing values from two different wrappers
		/// would pair numbers taken at different moments.
		/// </summary>
		public System.UInt64? PercentC1Time_Base { get { return ManagementObject["PercentC1Time_Base"] as System.UInt64?; } set { ManagementObject["PercentC1Time_Base"] = value; } }
		public System.UInt64? PercentC2Time { get { return ManagementObject["PercentC2Time"] as System.UInt64?; } set { ManagementObject["PercentC2Time"] = value; } }
		public System.UInt64? PercentC2Time_Base { get { return ManagementObject["PercentC2Time_Base"] as System.UInt64?; } set { ManagementObject["PercentC2Time_Base"] = value; } }
		public System.UInt64? PercentC3Time { get { return ManagementObject["PercentC3Time"] as System.UInt64?; } set { ManagementObject["PercentC3Time"] = value; } }
		public System.UInt64? PercentC3Time_Base { get { return ManagementObject["PercentC3Time_Base"] as System.UInt64?; } set { ManagementObject["PercentC3Time_Base"] = value; } }
		public System.UInt64? PercentGuestRunTime { get { return ManagementObject["PercentGuestRunTime"] as System.UInt64?; } set { ManagementObject["PercentGuestRunTime"] = value; } }
		public System.UInt64? PercentGuestRunTime_Base { get { return ManagementObject["PercentGuestRunTime_Base"] as System.UInt64?; } set { ManagementObject["PercentGuestRunTime_Base"] = value; } }
		public System.UInt64? PercentHypervisorRunTime { get { return ManagementObject["PercentHypervisorRunTime"] as System.UInt64?; } set { ManagementObject["PercentHypervisorRunTime"] = value; } }
		public System.UInt64? PercentHypervisorRunTime_Base { get { return ManagementObject["PercentHypervisorRunTime_Base"] as System.UInt64?; } set { ManagementObject["PercentHypervisorRunTime_Base"] = value; } }
		public System.UInt64? PercentIdleTime { get { return ManagementObject["PercentIdleTime"] as System.UInt64?; } set { ManagementObject["PercentIdleTime"] = value; } }
		public System.UInt64? PercentIdleTime_Base { get { return ManagementObject["PercentIdleTime_Base"] as System.UInt64?; } set { ManagementObject["PercentIdleTime_Base"] = value; } }
		public System.UInt64? PercentofMaxFrequency { get { return ManagementObject["PercentofMaxFrequency"] as System.UInt64?; } set { ManagementObject["PercentofMaxFrequency"] = value; } }
		public System.UInt64? PercentTotalRunTime { get { return ManagementObject["PercentTotalRunTime"] as System.UInt64?; } set { ManagementObject["PercentTotalRunTime"] = value; } }
		public System.UInt64? PercentTotalRunTime_Base { get { return ManagementObject["PercentTotalRunTime_Base"] as System.UInt64?; } set { ManagementObject["PercentTotalRunTime_Base"] = value; } }
		public System.UInt64? ProcessorStateFlags { get { return ManagementObject["ProcessorStateFlags"] as System.UInt64?; } set { ManagementObject["ProcessorStateFlags"] = value; } }
		public System.UInt64? RootVpIndex { get { return ManagementObject["RootVpIndex"] as System.UInt64?; } set { ManagementObject["RootVpIndex"] = value; } }
		public System.UInt64? SchedulerInterruptsPersec { get { return ManagementObject["SchedulerInterruptsPersec"] as System.UInt64?; } set { ManagementObject["SchedulerInterruptsPersec"] = value; } }
		public System.UInt64? TimerInterruptsPersec { get { return ManagementObject["TimerInterruptsPersec"] as System.UInt64?; } set { ManagementObject["TimerInterruptsPersec"] = value; } }
		public System.UInt64? Timestamp_Object { get { return ManagementObject["Timestamp_Object"] as System.UInt64?; } set { ManagementObject["Timestamp_Object"] = value; } }
		/// <summary>
		/// Differences in this timestamp between two samples of the same instance are what give the
		/// time interval for rates; a single wrapper alone gives only one point.
		/// </summary>
		public System.UInt64? Timestamp_PerfTime { get { return ManagementObject["Timestamp_PerfTime"] as System.UInt64?; } set { ManagementObject["Timestamp_PerfTime"] = value; } }
		public System.UInt64? Timestamp_Sys100NS { get { return ManagementObject["Timestamp_Sys100NS"] as System.UInt64?; } set { ManagementObject["Timestamp_Sys100NS"] = value; } }
		public System.UInt64? TotalInterruptsPersec { get { return ManagementObject["TotalInterruptsPersec"] as System.UInt64?; } set { ManagementObject["TotalInterruptsPersec"] = value; } }
		/// <summary>
		/// Stores the object as given, with no null check and no query; properties fail later, not
		/// here, if obj is null.
		/// </summary>
		public Win32_PerfRawData_HvStats_HyperVHypervisorLogicalProcessor(System.Management.ManagementObject obj) { ManagementObject = obj; }
		/// <summary>
		/// Returns one wrapper per matching instance on computerName, or an empty list when none
		/// match. Connection or query errors from System.Management propagate as exceptions;
		/// nothing here catches them.
		/// </summary>
		public static System.Collections.Generic.IList<Win32_PerfRawData_HvStats_HyperVHypervisorLogicalProcessor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var returnValue = new System.Collections.Generic.List<Win32_PerfRawData_HvStats_HyperVHypervisorLogicalProcessor>();
			// Builds a path of the form \\machine\root\cimv2; the default "." addresses the local
			// machine, and a remote name such as "server1" gives \\server1\root\cimv2.
			ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Connects eagerly, so a bad machine name or denied access throws here, before any
			// query text is built.
			scope.Connect();
			var queryString = "select * from Win32_PerfRawData_HvStats_HyperVHypervisorLogicalProcessor";
			// A null or empty filter leaves the query unfiltered. Any other text is appended
			// verbatim after " where ", for example "Name = 'x'" gives "select * from
			// Win32_PerfRawData_HvStats_HyperVHypervisorLogicalProcessor where Name = 'x'"; it
			// must be valid WQL against this class's properties.
			if(!string.IsNullOrEmpty(filter)) { queryString += " where " + filter; };
			var q = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, q);
			// The TimeSpan constructor takes hours, minutes and seconds, so connectTimeout counts
			// minutes: the default 20 gives a 20-minute timeout. It is set on the searcher, so it
			// governs the query, not the Connect call above.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			// Get runs the query; each result is cast to ManagementObject by the foreach and
			// wrapped without copying, so the list's wrappers share those result objects.
			foreach(System.Management.ManagementObject managementObject in searcher.Get()) {
				returnValue.Add(new Win32_PerfRawData_HvStats_HyperVHypervisorLogicalProcessor(managementObject));
			}
			// Results keep the order in which WMI enumerated them.
			return returnValue;
		}
	}
	/// <summary>
	/// Typed view over one instance of the formatted partition counter class, whose values are
	/// computed by WMI before they arrive. Unlike the raw partition class below, it has no
	/// IOTLBFlushCost_Base property, so a single reading is usable without a second sample.
	/// </summary>
	public class Win32_PerfFormattedData_HvStats_HyperVHypervisorPartition {
		/// <summary>
		/// Same role as in the class above: every property indexes into this object by name, and a
		/// null value makes every property access throw.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// Same read-through pattern as above: a missing value, or one boxed as another type than
		/// UInt64, reads as null, and assignment changes only the in-memory object.
		/// </summary>
		public System.UInt64? AddressSpaces { get { return ManagementObject["AddressSpaces"] as System.UInt64?; } set { ManagementObject["AddressSpaces"] = value; } }
		public System.UInt64? AttachedDevices { get { return ManagementObject["AttachedDevices"] as System.UInt64?; } set { ManagementObject["AttachedDevices"] = value; } }
		public System.String  Caption { get { return ManagementObject["Caption"] as System.String ; } set { ManagementObject["Caption"] = value; } }
		public System.UInt64? DepositedPages { get { return ManagementObject["DepositedPages"] as System.UInt64?; } set { ManagementObject["DepositedPages"] = value; } }
		public System.String  Description { get { return ManagementObject["Description"] as System.String ; } set { ManagementObject["Description"] = value; } }
		public System.UInt64? DeviceDMAErrors { get { return ManagementObject["DeviceDMAErrors"] as System.UInt64?; } set { ManagementObject["DeviceDMAErrors"] = value; } }
		public System.UInt64? DeviceInterruptErrors { get { return ManagementObject["DeviceInterruptErrors"] as System.UInt64?; } set { ManagementObject["DeviceInterruptErrors"] = value; } }
		public System.UInt64? DeviceInterruptMappings { get { return ManagementObject["DeviceInterruptMappings"] as System.UInt64?; } set { ManagementObject["DeviceInterruptMappings"] = value; } }
		public System.UInt64? DeviceInterruptThrottleEvents { get { return ManagementObject["DeviceInterruptThrottleEvents"] as System.UInt64?; } set { ManagementObject["DeviceInterruptThrottleEvents"] = value; } }
		public System.UInt64? Frequency_Object { get { return ManagementObject["Frequency_Object"] as System.UInt64?; } set { ManagementObject["Frequency_Object"] = value; } }
		public System.UInt64? Frequency_PerfTime { get { return ManagementObject["Frequency_PerfTime"] as System.UInt64?; } set { ManagementObject["Frequency_PerfTime"] = value; } }
		public System.UInt64? Frequency_Sys100NS { get { return ManagementObject["Frequency_Sys100NS"] as System.UInt64?; } set { ManagementObject["Frequency_Sys100NS"] = value; } }
		public System.UInt64? GPAPages { get { return ManagementObject["GPAPages"] as System.UInt64?; } set { ManagementObject["GPAPages"] = value; } }
		public System.UInt64? GPASpaceModificationsPersec { get { return ManagementObject["GPASpaceModificationsPersec"] as System.UInt64?; } set { ManagementObject["GPASpaceModificationsPersec"] = value; } }
		/// <summary>
		/// Here the cost arrives as a single formatted value; the raw class below pairs it with
		/// IOTLBFlushCost_Base.
		/// </summary>
		public System.UInt64? IOTLBFlushCost { get { return ManagementObject["IOTLBFlushCost"] as System.UInt64?; } set { ManagementObject["IOTLBFlushCost"] = value; } }
		public System.UInt64? IOTLBFlushesPersec { get { return ManagementObject["IOTLBFlushesPersec"] as System.UInt64?; } set { ManagementObject["IOTLBFlushesPersec"] = value; } }
		public System.String  Name { get { return ManagementObject["Name"] as System.String ; } set { ManagementObject["Name"] = value; } }
		public System.UInt64? RecommendedVirtualTLBSize { get { return ManagementObject["RecommendedVirtualTLBSize"] as System.UInt64?; } set { ManagementObject["RecommendedVirtualTLBSize"] = value; } }
		public System.UInt64? SkippedTimerTicks { get { return ManagementObject["SkippedTimerTicks"] as System.UInt64?; } set { ManagementObject["SkippedTimerTicks"] = value; } }
		public System.UInt64? Timestamp_Object { get { return ManagementObject["Timestamp_Object"] as System.UInt64?; } set { ManagementObject["Timestamp_Object"] = value; } }
		public System.UInt64? Timestamp_PerfTime { get { return ManagementObject["Timestamp_PerfTime"] as System.UInt64?; } set { ManagementObject["Timestamp_PerfTime"] = value; } }
		public System.UInt64? Timestamp_Sys100NS { get { return ManagementObject["Timestamp_Sys100NS"] as System.UInt64?; } set { ManagementObject["Timestamp_Sys100NS"] = value; } }
		public System.UInt64? Value1Gdevicepages { get { return ManagementObject["Value1Gdevicepages"] as System.UInt64?; } set { ManagementObject["Value1Gdevicepages"] = value; } }
		public System.UInt64? Value1GGPApages { get { return ManagementObject["Value1GGPApages"] as System.UInt64?; } set { ManagementObject["Value1GGPApages"] = value; } }
		public System.UInt64? Value2Mdevicepages { get { return ManagementObject["Value2Mdevicepages"] as System.UInt64?; } set { ManagementObject["Value2Mdevicepages"] = value; } }
		public System.UInt64? Value2MGPApages { get { return ManagementObject["Value2MGPApages"] as System.UInt64?; } set { ManagementObject["Value2MGPApages"] = value; } }
		public System.UInt64? Value4Kdevicepages { get { return ManagementObject["Value4Kdevicepages"] as System.UInt64?; } set { ManagementObject["Value4Kdevicepages"] = value; } }
		public System.UInt64? Value4KGPApages { get { return ManagementObject["Value4KGPApages"] as System.UInt64?; } set { ManagementObject["Value4KGPApages"] = value; } }
		public System.UInt64? VirtualProcessors { get { return ManagementObject["VirtualProcessors"] as System.UInt64?; } set { ManagementObject["VirtualProcessors"] = value; } }
		public System.UInt64? VirtualTLBFlushEntiresPersec { get { return ManagementObject["VirtualTLBFlushEntiresPersec"] as System.UInt64?; } set { ManagementObject["VirtualTLBFlushEntiresPersec"] = value; } }
		public System.UInt64? VirtualTLBPages { get { return ManagementObject["VirtualTLBPages"] as System.UInt64?; } set { ManagementObject["VirtualTLBPages"] = value; } }
		/// <summary>
		/// Stores obj unchecked; no query is made and no property is read here.
		/// </summary>
		public Win32_PerfFormattedData_HvStats_HyperVHypervisorPartition(System.Management.ManagementObject obj) { ManagementObject = obj; }
		/// <summary>
		/// Same query flow as the logical-processor GetInstances above, differing only in the WQL
		/// class name and the wrapper type it builds.
		/// </summary>
		public static System.Collections.Generic.IList<Win32_PerfFormattedData_HvStats_HyperVHypervisorPartition> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var returnValue = new System.Collections.Generic.List<Win32_PerfFormattedData_HvStats_HyperVHypervisorPartition>();
			// "." again means the local machine; any other name is placed between the leading
			// backslashes and \root\cimv2.
			ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Connecting here surfaces connection failures before the searcher is built.
			scope.Connect();
			var queryString = "select * from Win32_PerfFormattedData_HvStats_HyperVHypervisorPartition";
			// The filter text is used as-is, so property names in it must match this class, for
			// example "Name = 'x'".
			if(!string.IsNullOrEmpty(filter)) { queryString += " where " + filter; };
			var q = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, q);
			// connectTimeout is taken as minutes, not seconds: passing 1 gives a one-minute query
			// timeout.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			// An empty result set leaves the loop untouched and yields an empty list, not null.
			foreach(System.Management.ManagementObject managementObject in searcher.Get()) {
				returnValue.Add(new Win32_PerfFormattedData_HvStats_HyperVHypervisorPartition(managementObject));
			}
			// The caller owns the returned list; each call makes a new connection and a new list.
			return returnValue;
		}
	}
	/// <summary>
	/// Typed view over one instance of the raw partition counter class. It carries the same
	/// properties as the formatted partition class plus IOTLBFlushCost_Base, so per-second and cost
	/// figures are derived from two samples using the Timestamp_* and Frequency_* values.
	/// </summary>
	public class Win32_PerfRawData_HvStats_HyperVHypervisorPartition {
		/// <summary>
		/// All typed properties below read and write this object's values by name; a null value
		/// makes every property access throw.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }
		public System.UInt64? AddressSpaces { get { return ManagementObject["AddressSpaces"] as System.UInt64?; } set { ManagementObject["AddressSpaces"] = value; } }
		public System.UInt64? AttachedDevices { get { return ManagementObject["AttachedDevices"] as System.UInt64?; } set { ManagementObject["AttachedDevices"] = value; } }
		public System.String  Caption { get { return ManagementObject["Caption"] as System.String ; } set { ManagementObject["Caption"] = value; } }
		public System.UInt64? DepositedPages { get { return ManagementObject["DepositedPages"] as System.UInt64?; } set { ManagementObject["DepositedPages"] = value; } }
		public System.String  Description { get { return ManagementObject["Description"] as System.String ; } set { ManagementObject["Description"] = value; } }
		public System.UInt64? DeviceDMAErrors { get { return ManagementObject["DeviceDMAErrors"] as System.UInt64?; } set { ManagementObject["DeviceDMAErrors"] = value; } }
		public System.UInt64? DeviceInterruptErrors { get { return ManagementObject["DeviceInterruptErrors"] as System.UInt64?; } set { ManagementObject["DeviceInterruptErrors"] = value; } }
		public System.UInt64? DeviceInterruptMappings { get { return ManagementObject["DeviceInterruptMappings"] as System.UInt64?; } set { ManagementObject["DeviceInterruptMappings"] = value; } }
		public System.UInt64? DeviceInterruptThrottleEvents { get { return ManagementObject["DeviceInterruptThrottleEvents"] as System.UInt64?; } set { ManagementObject["DeviceInterruptThrottleEvents"] = value; } }
		public System.UInt64? Frequency_Object { get { return ManagementObject["Frequency_Object"] as System.UInt64?; } set { ManagementObject["Frequency_Object"] = value; } }
		public System.UInt64? Frequency_PerfTime { get { return ManagementObject["Frequency_PerfTime"] as System.UInt64?; } set { ManagementObject["Frequency_PerfTime"] = value; } }
		public System.UInt64? Frequency_Sys100NS { get { return ManagementObject["Frequency_Sys100NS"] as System.UInt64?; } set { ManagementObject["Frequency_Sys100NS"] = value; } }
		public System.UInt64? GPAPages { get { return ManagementObject["GPAPages"] as System.UInt64?; } set { ManagementObject["GPAPages"] = value; } }
		public System.UInt64? GPASpaceModificationsPersec { get { return ManagementObject["GPASpaceModificationsPersec"] as System.UInt64?; } set { ManagementObject["GPASpaceModificationsPersec"] = value; } }
		public System.UInt64? IOTLBFlushCost { get { return ManagementObject["IOTLBFlushCost"] as System.UInt64?; } set { ManagementObject["IOTLBFlushCost"] = value; } }
		/// <summary>
		/// Companion denominator to IOTLBFlushCost; read it from the same sample as the cost so
		/// that any ratio between the two uses values taken together.
		/// </summary>
		public System.UInt64? IOTLBFlushCost_Base { get { return ManagementObject["IOTLBFlushCost_Base"] as System.UInt64?; } set { ManagementObject["IOTLBFlushCost_Base"] = value; } }
		public System.UInt64? IOTLBFlushesPersec { get { return ManagementObject["IOTLBFlushesPersec"] as System.UInt64?; } set { ManagementObject["IOTLBFlushesPersec"] = value; } }
		public System.String  Name { get { return ManagementObject["Name"] as System.String ; } set { ManagementObject["Name"] = value; } }
		public System.UInt64? RecommendedVirtualTLBSize { get { return ManagementObject["RecommendedVirtualTLBSize"] as System.UInt64?; } set { ManagementObject["RecommendedVirtualTLBSize"] = value; } }
		public System.UInt64? SkippedTimerTicks { get { return ManagementObject["SkippedTimerTicks"] as System.UInt64?; } set { ManagementObject["SkippedTimerTicks"] = value; } }
		public System.UInt64? Timestamp_Object { get { return ManagementObject["Timestamp_Object"] as System.UInt64?; } set { ManagementObject["Timestamp_Object"] = value; } }
		public System.UInt64? Timestamp_PerfTime { get { return ManagementObject["Timestamp_PerfTime"] as System.UInt64?; } set { ManagementObject["Timestamp_PerfTime"] = value; } }
		/// <summary>
		/// Timestamp_Sys100NS and Frequency_Sys100NS form a second timing pair alongside the
		/// PerfTime pair; differences between two samples give the interval in that time base.
		/// </summary>
		public System.UInt64? Timestamp_Sys100NS { get { return ManagementObject["Timestamp_Sys100NS"] as System.UInt64?; } set { ManagementObject["Timestamp_Sys100NS"] = value; } }
		public System.UInt64? Value1Gdevicepages { get { return ManagementObject["Value1Gdevicepages"] as System.UInt64?; } set { ManagementObject["Value1Gdevicepages"] = value; } }
		public System.UInt64? Value1GGPApages { get { return ManagementObject["Value1GGPApages"] as System.UInt64?; } set { ManagementObject["Value1GGPApages"] = value; } }
		public System.UInt64? Value2Mdevicepages { get { return ManagementObject["Value2Mdevicepages"] as System.UInt64?; } set { ManagementObject["Value2Mdevicepages"] = value; } }
		public System.UInt64? Value2MGPApages { get { return ManagementObject["Value2MGPApages"] as System.UInt64?; } set { ManagementObject["Value2MGPApages"] = value; } }
		public System.UInt64? Value4Kdevicepages { get { return ManagementObject["Value4Kdevicepages"] as System.UInt64?; } set { ManagementObject["Value4Kdevicepages"] = value; } }
		public System.UInt64? Value4KGPApages { get { return ManagementObject["Value4KGPApages"] as System.UInt64?; } set { ManagementObject["Value4KGPApages"] = value; } }
		public System.UInt64? VirtualProcessors { get { return ManagementObject["VirtualProcessors"] as System.UInt64?; } set { ManagementObject["VirtualProcessors"] = value; } }
		public System.UInt64? VirtualTLBFlushEntiresPersec { get { return ManagementObject["VirtualTLBFlushEntiresPersec"] as System.UInt64?; } set { ManagementObject["VirtualTLBFlushEntiresPersec"] = value; } }
		public System.UInt64? VirtualTLBPages { get { return ManagementObject["VirtualTLBPages"] as System.UInt64?; } set { ManagementObject["VirtualTLBPages"] = value; } }
		/// <summary>
		/// Stores obj unchecked, like the other constructors in this namespace.
		/// </summary>
		public Win32_PerfRawData_HvStats_HyperVHypervisorPartition(System.Management.ManagementObject obj) { ManagementObject = obj; }
		/// <summary>
		/// Same flow as the other two GetInstances methods, querying this raw partition class and
		/// wrapping each result.
		/// </summary>
		public static System.Collections.Generic.IList<Win32_PerfRawData_HvStats_HyperVHypervisorPartition> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var returnValue = new System.Collections.Generic.List<Win32_PerfRawData_HvStats_HyperVHypervisorPartition>();
			// The scope path always ends in root\cimv2; only the machine part varies with
			// computerName.
			ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Connection errors throw here, before the query runs.
			scope.Connect();
			var queryString = "select * from Win32_PerfRawData_HvStats_HyperVHypervisorPartition";
			// Null or empty filter means all instances are returned; other text is appended
			// unchanged after " where ".
			if(!string.IsNullOrEmpty(filter)) { queryString += " where " + filter; };
			var q = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, q);
			// The timeout applies to the search, in minutes: the default 20 gives 20 minutes.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			// Each result is wrapped without copying, so a later setter on a wrapper changes that
			// result object in memory.
			foreach(System.Management.ManagementObject managementObject in searcher.Get()) {
				returnValue.Add(new Win32_PerfRawData_HvStats_HyperVHypervisorPartition(managementObject));
			}
			// Returns the filled list, which is empty when the class has no matching instances on
			// the target machine.
			return returnValue;
		}
	}
}
