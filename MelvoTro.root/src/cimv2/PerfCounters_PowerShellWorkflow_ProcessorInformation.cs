/*
 * Wraps WMI performance-counter instances from the root\cimv2 namespace in typed C# objects. One
 * class reads raw PowerShell workflow counters and the other reads formatted processor information
 * counters. Each class's static GetInstances connects to a machine, runs a WQL select over its
 * class, and wraps every returned ManagementObject in a new instance. Every property then reads
 * and writes that shared ManagementObject by property name, so the wrapper stores no values of its
 * own. The ManagementObject property must be set, by the constructor or later, before any counter
 * property is used.
 */
using System;
using System.Linq;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2
{
	/// <summary>
	/// Typed view over one Win32_PerfRawData_Counters_PowerShellWorkflow instance. The counters are
	/// the raw values as returned, and no code here converts them using the frequency or timestamp
	/// fields.
	/// </summary>
	public class Win32_PerfRawData_Counters_PowerShellWorkflow
	{
		/// <summary>
		/// Backing object for every property below. It is public and settable, so replacing it
		/// retargets all properties at once. Leaving it null makes each getter and setter throw
		/// NullReferenceException.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// Each getter unboxes with as, which yields null instead of throwing when the stored value
		/// is null or is boxed as a different type. For example, a value boxed as UInt64 read
		/// through this UInt32? property comes back null, so each declared type has to match the
		/// WMI property's type exactly.
		/// </summary>
		public UInt32? ActivityHostManagerhostprocessespoolsize  { 
		get { return ManagementObject["ActivityHostManagerhostprocessespoolsize"] as UInt32?; }
		// Assigning changes only the in-memory ManagementObject, and nothing in this class writes
		// the change back to WMI. Assigning null stores null as that property's value on the
		// object.
		set { ManagementObject["ActivityHostManagerhostprocessespoolsize"]  = value; 
		} 
		} 
		public UInt32? ActivityHostManagerNumberofbusyhostprocesses  { 
		get { return ManagementObject["ActivityHostManagerNumberofbusyhostprocesses"] as UInt32?; }
		set { ManagementObject["ActivityHostManagerNumberofbusyhostprocesses"]  = value; 
		} 
		} 
		public UInt32? ActivityHostManagerNumberofcreatedhostprocesses  { 
		get { return ManagementObject["ActivityHostManagerNumberofcreatedhostprocesses"] as UInt32?; }
		set { ManagementObject["ActivityHostManagerNumberofcreatedhostprocesses"]  = value; 
		} 
		} 
		public UInt32? ActivityHostManagerNumberofdisposedhostprocesses  { 
		get { return ManagementObject["ActivityHostManagerNumberofdisposedhostprocesses"] as UInt32?; }
		set { ManagementObject["ActivityHostManagerNumberofdisposedhostprocesses"]  = value; 
		} 
		} 
		public UInt32? ActivityHostManagerNumberoffailedrequestsinqueue  { 
		get { return ManagementObject["ActivityHostManagerNumberoffailedrequestsinqueue"] as UInt32?; }
		set { ManagementObject["ActivityHostManagerNumberoffailedrequestsinqueue"]  = value; 
		} 
		} 
		public UInt32? ActivityHostManagerNumberoffailedrequestsPersec  { 
		get { return ManagementObject["ActivityHostManagerNumberoffailedrequestsPersec"] as UInt32?; }
		set { ManagementObject["ActivityHostManagerNumberoffailedrequestsPersec"]  = value; 
		} 
		} 
		public UInt32? ActivityHostManagerNumberofincomingrequestsPersec  { 
		get { return ManagementObject["ActivityHostManagerNumberofincomingrequestsPersec"] as UInt32?; }
		set { ManagementObject["ActivityHostManagerNumberofincomingrequestsPersec"]  = value; 
		} 
		} 
		public UInt32? ActivityHostManagerNumberofpendingrequestsinqueue  { 
		get { return ManagementObject["ActivityHostManagerNumberofpendingrequestsinqueue"] as UInt32?; }
		set { ManagementObject["ActivityHostManagerNumberofpendingrequestsinqueue"]  = value; 
		} 
		} 
		/// <summary>
		/// String properties follow the same pattern; as string returns null for a null value
		/// rather than an empty string.
		/// </summary>
		public string Caption  { 
		get { return ManagementObject["Caption"] as string; }
		set { ManagementObject["Caption"]  = value; 
		} 
		} 
		public string Description  { 
		get { return ManagementObject["Description"] as string; }
		set { ManagementObject["Description"]  = value; 
		} 
		} 
		/// <summary>
		/// Frequency and timestamp fields are declared UInt64?, unlike most workflow counters here,
		/// which are UInt32?. Keeping this split matters because of the exact-type rule of the as
		/// cast.
		/// </summary>
		public UInt64? Frequency_Object  { 
		get { return ManagementObject["Frequency_Object"] as UInt64?; }
		set { ManagementObject["Frequency_Object"]  = value; 
		} 
		} 
		public UInt64? Frequency_PerfTime  { 
		get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
		set { ManagementObject["Frequency_PerfTime"]  = value; 
		} 
		} 
		public UInt64? Frequency_Sys100NS  { 
		get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
		set { ManagementObject["Frequency_Sys100NS"]  = value; 
		} 
		} 
		public string Name  { 
		get { return ManagementObject["Name"] as string; }
		set { ManagementObject["Name"]  = value; 
		} 
		} 
		public UInt32? Numberoffailedworkflowjobs  { 
		get { return ManagementObject["Numberoffailedworkflowjobs"] as UInt32?; }
		set { ManagementObject["Numberoffailedworkflowjobs"]  = value; 
		} 
		} 
		public UInt32? NumberoffailedworkflowjobsPersec  { 
		get { return ManagementObject["NumberoffailedworkflowjobsPersec"] as UInt32?; }
		set { ManagementObject["NumberoffailedworkflowjobsPersec"]  = value; 
		} 
		} 
		public UInt32? Numberofresumedworkflowjobs  { 
		get { return ManagementObject["Numberofresumedworkflowjobs"] as UInt32?; }
		set { ManagementObject["Numberofresumedworkflowjobs"]  = value; 
		} 
		} 
		public UInt32? NumberofresumedworkflowjobsPersec  { 
		get { return ManagementObject["NumberofresumedworkflowjobsPersec"] as UInt32?; }
		set { ManagementObject["NumberofresumedworkflowjobsPersec"]  = value; 
		} 
		} 
		public UInt32? Numberofrunningworkflowjobs  { 
		get { return ManagementObject["Numberofrunningworkflowjobs"] as UInt32?; }
		set { ManagementObject["Numberofrunningworkflowjobs"]  = value; 
		} 
		} 
		public UInt32? NumberofrunningworkflowjobsPersec  { 
		get { return ManagementObject["NumberofrunningworkflowjobsPersec"] as UInt32?; }
		set { ManagementObject["NumberofrunningworkflowjobsPersec"]  = value; 
		} 
		} 
		public UInt32? Numberofstoppedworkflowjobs  { 
		get { return ManagementObject["Numberofstoppedworkflowjobs"] as UInt32?; }
		set { ManagementObject["Numberofstoppedworkflowjobs"]  = value; 
		} 
		} 
		public UInt32? NumberofstoppedworkflowjobsPersec  { 
		get { return ManagementObject["NumberofstoppedworkflowjobsPersec"] as UInt32?; }
		set { ManagementObject["NumberofstoppedworkflowjobsPersec"]  = value; 
		} 
		} 
		public UInt32? Numberofsucceededworkflowjobs  { 
		get { return ManagementObject["Numberofsucceededworkflowjobs"] as UInt32?; }
		set { ManagementObject["Numberofsucceededworkflowjobs"]  = value; 
		} 
		} 
		public UInt32? NumberofsucceededworkflowjobsPersec  { 
		get { return ManagementObject["NumberofsucceededworkflowjobsPersec"] as UInt32?; }
		set { ManagementObject["NumberofsucceededworkflowjobsPersec"]  = value; 
		} 
		} 
		public UInt32? Numberofsuspendedworkflowjobs  { 
		get { return ManagementObject["Numberofsuspendedworkflowjobs"] as UInt32?; }
		set { ManagementObject["Numberofsuspendedworkflowjobs"]  = value; 
		} 
		} 
		public UInt32? NumberofsuspendedworkflowjobsPersec  { 
		get { return ManagementObject["NumberofsuspendedworkflowjobsPersec"] as UInt32?; }
		set { ManagementObject["NumberofsuspendedworkflowjobsPersec"]  = value; 
		} 
		} 
		public UInt32? Numberofterminatedworkflowjobs  { 
		get { return ManagementObject["Numberofterminatedworkflowjobs"] as UInt32?; }
		set { ManagementObject["Numberofterminatedworkflowjobs"]  = value; 
		} 
		} 
		public UInt32? NumberofterminatedworkflowjobsPersec  { 
		get { return ManagementObject["NumberofterminatedworkflowjobsPersec"] as UInt32?; }
		set { ManagementObject["NumberofterminatedworkflowjobsPersec"]  = value; 
		} 
		} 
		public UInt32? Numberofwaitingworkflowjobs  { 
		get { return ManagementObject["Numberofwaitingworkflowjobs"] as UInt32?; }
		set { ManagementObject["Numberofwaitingworkflowjobs"]  = value; 
		} 
		} 
		public UInt32? PowerShellRemotingNumberofconnectionsclosedreopened  { 
		get { return ManagementObject["PowerShellRemotingNumberofconnectionsclosedreopened"] as UInt32?; }
		set { ManagementObject["PowerShellRemotingNumberofconnectionsclosedreopened"]  = value; 
		} 
		} 
		public UInt32? PowerShellRemotingNumberofcreatedconnections  { 
		get { return ManagementObject["PowerShellRemotingNumberofcreatedconnections"] as UInt32?; }
		set { ManagementObject["PowerShellRemotingNumberofcreatedconnections"]  = value; 
		} 
		} 
		public UInt32? PowerShellRemotingNumberofdisposedconnections  { 
		get { return ManagementObject["PowerShellRemotingNumberofdisposedconnections"] as UInt32?; }
		set { ManagementObject["PowerShellRemotingNumberofdisposedconnections"]  = value; 
		} 
		} 
		public UInt32? PowerShellRemotingNumberofforcedtowaitrequestsinqueue  { 
		get { return ManagementObject["PowerShellRemotingNumberofforcedtowaitrequestsinqueue"] as UInt32?; }
		set { ManagementObject["PowerShellRemotingNumberofforcedtowaitrequestsinqueue"]  = value; 
		} 
		} 
		public UInt32? PowerShellRemotingNumberofpendingrequestsinqueue  { 
		get { return ManagementObject["PowerShellRemotingNumberofpendingrequestsinqueue"] as UInt32?; }
		set { ManagementObject["PowerShellRemotingNumberofpendingrequestsinqueue"]  = value; 
		} 
		} 
		public UInt32? PowerShellRemotingNumberofrequestsbeingserviced  { 
		get { return ManagementObject["PowerShellRemotingNumberofrequestsbeingserviced"] as UInt32?; }
		set { ManagementObject["PowerShellRemotingNumberofrequestsbeingserviced"]  = value; 
		} 
		} 
		/// <summary>
		/// Timestamp values are returned as the raw UInt64? they are stored as; no conversion to
		/// DateTime or TimeSpan happens here.
		/// </summary>
		public UInt64? Timestamp_Object  { 
		get { return ManagementObject["Timestamp_Object"] as UInt64?; }
		set { ManagementObject["Timestamp_Object"]  = value; 
		} 
		} 
		public UInt64? Timestamp_PerfTime  { 
		get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
		set { ManagementObject["Timestamp_PerfTime"]  = value; 
		} 
		} 
		public UInt64? Timestamp_Sys100NS  { 
		get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
		set { ManagementObject["Timestamp_Sys100NS"]  = value; 
		} 
		} 

		/// <summary>
		/// Stores obj without checking it or reading any property, so a null argument only fails
		/// later, on first property access.
		/// </summary>
		public Win32_PerfRawData_Counters_PowerShellWorkflow(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Returns one wrapper per instance of the WMI class on computerName, optionally narrowed
		/// by a WQL condition. With no matching instances the list is empty. There is no catch
		/// here, so connection or query failures surface as exceptions from System.Management
		/// rather than as an empty list.
		/// </summary>
		public static IList<Win32_PerfRawData_Counters_PowerShellWorkflow> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var ret = new List<Win32_PerfRawData_Counters_PowerShellWorkflow>();

			// The default computerName of "." gives the path \\.\root\cimv2, which is the local
			// machine. A host name such as HOST gives \\HOST\root\cimv2, and the name is inserted
			// without validation.
			var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Connecting explicitly here makes an unreachable machine or an access problem fail
			// before the query is built, instead of during enumeration.
			scope.Connect();

			string query = "select * from Win32_PerfRawData_Counters_PowerShellWorkflow";
			// The filter text is appended verbatim after where, with no quoting or checking. For
			// example, filter "Name = 'X'" yields select * from
			// Win32_PerfRawData_Counters_PowerShellWorkflow where Name = 'X'. A null or empty
			// filter leaves the query unfiltered.
			if (!string.IsNullOrEmpty(filter)) { query += " where " + filter; }
			var oQuery = new ObjectQuery(query);

			using (var searcher = new ManagementObjectSearcher(scope, oQuery))
			{
			// TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the value counts
			// minutes: the default 20 gives a 20-minute timeout. It is set on the searcher's
			// options, so it bounds the query, not the earlier Connect call.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			// Both using blocks dispose the searcher and the result collection once the loop ends.
			// The wrappers keep references to the ManagementObject instances taken from that
			// collection.
			using (var moc = searcher.Get())
			{

			// The foreach casts each result to ManagementObject, and the list keeps the order in
			// which the collection yields them.
			foreach (ManagementObject mo in moc)
			{
				ret.Add(new Win32_PerfRawData_Counters_PowerShellWorkflow(mo) );
			}
			}
			}

			// The list is fully built before returning, so the caller gets a materialized IList
			// rather than a lazy query.
			return ret;
		}
	}
	
	/// <summary>
	/// Typed view over one Win32_PerfFormattedData_Counters_ProcessorInformation instance. It
	/// follows the same ManagementObject-backed pattern and exact-type unboxing rule as the
	/// workflow class above.
	/// </summary>
	public class Win32_PerfFormattedData_Counters_ProcessorInformation
	{
		/// <summary>
		/// Shared backing object for all properties of this class, with the same null and
		/// replacement behaviour as in the workflow wrapper.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// This class mixes UInt64? and UInt32? declarations, and each has to match the type WMI
		/// boxes for that property. A mismatch silently reads as null rather than failing.
		/// </summary>
		public UInt64? AverageIdleTime  { 
		get { return ManagementObject["AverageIdleTime"] as UInt64?; }
		set { ManagementObject["AverageIdleTime"]  = value; 
		} 
		} 
		public UInt64? C1TransitionsPersec  { 
		get { return ManagementObject["C1TransitionsPersec"] as UInt64?; }
		set { ManagementObject["C1TransitionsPersec"]  = value; 
		} 
		} 
		public UInt64? C2TransitionsPersec  { 
		get { return ManagementObject["C2TransitionsPersec"] as UInt64?; }
		set { ManagementObject["C2TransitionsPersec"]  = value; 
		} 
		} 
		public UInt64? C3TransitionsPersec  { 
		get { return ManagementObject["C3TransitionsPersec"] as UInt64?; }
		set { ManagementObject["C3TransitionsPersec"]  = value; 
		} 
		} 
		public string Caption  { 
		get { return ManagementObject["Caption"] as string; }
		set { ManagementObject["Caption"]  = value; 
		} 
		} 
		/// <summary>
		/// ClockInterruptsPersec, like the other UInt32? counters here, reads as null if the stored
		/// value is boxed as any type other than UInt32.
		/// </summary>
		public UInt32? ClockInterruptsPersec  { 
		get { return ManagementObject["ClockInterruptsPersec"] as UInt32?; }
		set { ManagementObject["ClockInterruptsPersec"]  = value; 
		} 
		} 
		public string Description  { 
		get { return ManagementObject["Description"] as string; }
		set { ManagementObject["Description"]  = value; 
		} 
		} 
		public UInt32? DPCRate  { 
		get { return ManagementObject["DPCRate"] as UInt32?; }
		set { ManagementObject["DPCRate"]  = value; 
		} 
		} 
		public UInt32? DPCsQueuedPersec  { 
		get { return ManagementObject["DPCsQueuedPersec"] as UInt32?; }
		set { ManagementObject["DPCsQueuedPersec"]  = value; 
		} 
		} 
		public UInt64? Frequency_Object  { 
		get { return ManagementObject["Frequency_Object"] as UInt64?; }
		set { ManagementObject["Frequency_Object"]  = value; 
		} 
		} 
		public UInt64? Frequency_PerfTime  { 
		get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
		set { ManagementObject["Frequency_PerfTime"]  = value; 
		} 
		} 
		public UInt64? Frequency_Sys100NS  { 
		get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
		set { ManagementObject["Frequency_Sys100NS"]  = value; 
		} 
		} 
		public UInt64? IdleBreakEventsPersec  { 
		get { return ManagementObject["IdleBreakEventsPersec"] as UInt64?; }
		set { ManagementObject["IdleBreakEventsPersec"]  = value; 
		} 
		} 
		public UInt32? InterruptsPersec  { 
		get { return ManagementObject["InterruptsPersec"] as UInt32?; }
		set { ManagementObject["InterruptsPersec"]  = value; 
		} 
		} 
		public string Name  { 
		get { return ManagementObject["Name"] as string; }
		set { ManagementObject["Name"]  = value; 
		} 
		} 
		public UInt32? ParkingStatus  { 
		get { return ManagementObject["ParkingStatus"] as UInt32?; }
		set { ManagementObject["ParkingStatus"]  = value; 
		} 
		} 
		public UInt64? PercentC1Time  { 
		get { return ManagementObject["PercentC1Time"] as UInt64?; }
		set { ManagementObject["PercentC1Time"]  = value; 
		} 
		} 
		public UInt64? PercentC2Time  { 
		get { return ManagementObject["PercentC2Time"] as UInt64?; }
		set { ManagementObject["PercentC2Time"]  = value; 
		} 
		} 
		public UInt64? PercentC3Time  { 
		get { return ManagementObject["PercentC3Time"] as UInt64?; }
		set { ManagementObject["PercentC3Time"]  = value; 
		} 
		} 
		public UInt64? PercentDPCTime  { 
		get { return ManagementObject["PercentDPCTime"] as UInt64?; }
		set { ManagementObject["PercentDPCTime"]  = value; 
		} 
		} 
		public UInt64? PercentIdleTime  { 
		get { return ManagementObject["PercentIdleTime"] as UInt64?; }
		set { ManagementObject["PercentIdleTime"]  = value; 
		} 
		} 
		public UInt64? PercentInterruptTime  { 
		get { return ManagementObject["PercentInterruptTime"] as UInt64?; }
		set { ManagementObject["PercentInterruptTime"]  = value; 
		} 
		} 
		public UInt32? PercentofMaximumFrequency  { 
		get { return ManagementObject["PercentofMaximumFrequency"] as UInt32?; }
		set { ManagementObject["PercentofMaximumFrequency"]  = value; 
		} 
		} 
		public UInt32? PercentPerformanceLimit  { 
		get { return ManagementObject["PercentPerformanceLimit"] as UInt32?; }
		set { ManagementObject["PercentPerformanceLimit"]  = value; 
		} 
		} 
		public UInt64? PercentPriorityTime  { 
		get { return ManagementObject["PercentPriorityTime"] as UInt64?; }
		set { ManagementObject["PercentPriorityTime"]  = value; 
		} 
		} 
		public UInt64? PercentPrivilegedTime  { 
		get { return ManagementObject["PercentPrivilegedTime"] as UInt64?; }
		set { ManagementObject["PercentPrivilegedTime"]  = value; 
		} 
		} 
		public UInt64? PercentPrivilegedUtility  { 
		get { return ManagementObject["PercentPrivilegedUtility"] as UInt64?; }
		set { ManagementObject["PercentPrivilegedUtility"]  = value; 
		} 
		} 
		public UInt64? PercentProcessorPerformance  { 
		get { return ManagementObject["PercentProcessorPerformance"] as UInt64?; }
		set { ManagementObject["PercentProcessorPerformance"]  = value; 
		} 
		} 
		public UInt64? PercentProcessorTime  { 
		get { return ManagementObject["PercentProcessorTime"] as UInt64?; }
		set { ManagementObject["PercentProcessorTime"]  = value; 
		} 
		} 
		public UInt64? PercentProcessorUtility  { 
		get { return ManagementObject["PercentProcessorUtility"] as UInt64?; }
		set { ManagementObject["PercentProcessorUtility"]  = value; 
		} 
		} 
		public UInt64? PercentUserTime  { 
		get { return ManagementObject["PercentUserTime"] as UInt64?; }
		set { ManagementObject["PercentUserTime"]  = value; 
		} 
		} 
		public UInt32? PerformanceLimitFlags  { 
		get { return ManagementObject["PerformanceLimitFlags"] as UInt32?; }
		set { ManagementObject["PerformanceLimitFlags"]  = value; 
		} 
		} 
		public UInt32? ProcessorFrequency  { 
		get { return ManagementObject["ProcessorFrequency"] as UInt32?; }
		set { ManagementObject["ProcessorFrequency"]  = value; 
		} 
		} 
		public UInt32? ProcessorStateFlags  { 
		get { return ManagementObject["ProcessorStateFlags"] as UInt32?; }
		set { ManagementObject["ProcessorStateFlags"]  = value; 
		} 
		} 
		public UInt64? Timestamp_Object  { 
		get { return ManagementObject["Timestamp_Object"] as UInt64?; }
		set { ManagementObject["Timestamp_Object"]  = value; 
		} 
		} 
		public UInt64? Timestamp_PerfTime  { 
		get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
		set { ManagementObject["Timestamp_PerfTime"]  = value; 
		} 
		} 
		public UInt64? Timestamp_Sys100NS  { 
		get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
		set { ManagementObject["Timestamp_Sys100NS"]  = value; 
		} 
		} 

		/// <summary>
		/// Same as the workflow constructor: no null check, no property read and no query; the
		/// object is only stored for later property access.
		/// </summary>
		public Win32_PerfFormattedData_Counters_ProcessorInformation(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Mirrors the workflow GetInstances, changing only the class name in the query and the
		/// wrapper type. Any change to connection, filtering or timeout handling therefore belongs
		/// in both methods.
		/// </summary>
		public static IList<Win32_PerfFormattedData_Counters_ProcessorInformation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var ret = new List<Win32_PerfFormattedData_Counters_ProcessorInformation>();

			// Same scope rule as the workflow method: "." targets the local machine, and
			// computerName is inserted into the path as given.
			var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();

			string query = "select * from Win32_PerfFormattedData_Counters_ProcessorInformation";
			// filter is appended after where as written. For example, "Name = 'X'" yields select *
			// from Win32_PerfFormattedData_Counters_ProcessorInformation where Name = 'X'.
			if (!string.IsNullOrEmpty(filter)) { query += " where " + filter; }
			var oQuery = new ObjectQuery(query);

			using (var searcher = new ManagementObjectSearcher(scope, oQuery))
			{
			// Again this is a minutes value: connectTimeout = 1 gives one minute, and 0 gives a
			// zero-length TimeSpan.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			using (var moc = searcher.Get())
			{

			// Each returned object becomes one wrapper. No property is read here, so a type
			// mismatch only shows up as null on later access.
			foreach (ManagementObject mo in moc)
			{
				ret.Add(new Win32_PerfFormattedData_Counters_ProcessorInformation(mo) );
			}
			}
			}

			// An empty list means the query ran and matched nothing; a connection or query failure
			// would have thrown before this point.
			return ret;
		}
	}
}
