/*
 * Exposes the formatted workflow counters as typed, nullable properties over a single
 * ManagementObject from root\cimv2, and fetches every instance of the class. GetInstances builds
 * the namespace path from a computer name, connects, queries the class with an optional WQL
 * condition under a timeout given in minutes, and wraps each result through the constructor. Reads
 * and writes go straight to the named values of the wrapped object. Nothing is cached or validated
 * in between.
 */
namespace MelvoTro.root.cimv2
{
	using System;
	using System.ComponentModel;
	using System.Management;
	using System.Collections;
	using System.Collections.Generic;

	public class Win32_PerfFormattedData_WindowsWorkflowFoundation4000_WFSystemWorkflow4000
	{
		/// <summary>
		/// This one object is the only state. Assigning another ManagementObject here changes what
		/// every property reads and writes from then on. A null value makes each property access
		/// throw.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public string Caption
		{
			// A missing value and a non-string value both come back as null from this cast.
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
			// Only a value boxed exactly as UInt64 survives this cast. Any other numeric type, or
			// no value at all, reads as null.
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
		public string Name
		{
			get { return ManagementObject["Name"] as string; }
			set { ManagementObject["Name"] = value; }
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
		public uint? WorkflowsAborted
		{
			// A counter boxed as anything other than UInt32 reads as null here, for example a
			// value of 7 stored as a UInt64.
			get { return ManagementObject["WorkflowsAborted"] as uint?; }
			// The setter only changes the named value on the wrapped object, because this class
			// never calls Put.
			set { ManagementObject["WorkflowsAborted"] = value; }
		}
		public uint? WorkflowsAbortedPersec
		{
			get { return ManagementObject["WorkflowsAbortedPersec"] as uint?; }
			set { ManagementObject["WorkflowsAbortedPersec"] = value; }
		}
		public uint? WorkflowsCompleted
		{
			get { return ManagementObject["WorkflowsCompleted"] as uint?; }
			set { ManagementObject["WorkflowsCompleted"] = value; }
		}
		public uint? WorkflowsCompletedPersec
		{
			get { return ManagementObject["WorkflowsCompletedPersec"] as uint?; }
			set { ManagementObject["WorkflowsCompletedPersec"] = value; }
		}
		public uint? WorkflowsCreated
		{
			get { return ManagementObject["WorkflowsCreated"] as uint?; }
			set { ManagementObject["WorkflowsCreated"] = value; }
		}
		public uint? WorkflowsCreatedPersec
		{
			get { return ManagementObject["WorkflowsCreatedPersec"] as uint?; }
			set { ManagementObject["WorkflowsCreatedPersec"] = value; }
		}
		public uint? WorkflowsExecuting
		{
			get { return ManagementObject["WorkflowsExecuting"] as uint?; }
			set { ManagementObject["WorkflowsExecuting"] = value; }
		}
		public uint? WorkflowsIdlePersec
		{
			get { return ManagementObject["WorkflowsIdlePersec"] as uint?; }
			set { ManagementObject["WorkflowsIdlePersec"] = value; }
		}
		public uint? WorkflowsInMemory
		{
			get { return ManagementObject["WorkflowsInMemory"] as uint?; }
			set { ManagementObject["WorkflowsInMemory"] = value; }
		}
		public uint? WorkflowsLoaded
		{
			get { return ManagementObject["WorkflowsLoaded"] as uint?; }
			set { ManagementObject["WorkflowsLoaded"] = value; }
		}
		public uint? WorkflowsLoadedPersec
		{
			get { return ManagementObject["WorkflowsLoadedPersec"] as uint?; }
			set { ManagementObject["WorkflowsLoadedPersec"] = value; }
		}
		public uint? WorkflowsPending
		{
			get { return ManagementObject["WorkflowsPending"] as uint?; }
			set { ManagementObject["WorkflowsPending"] = value; }
		}
		public uint? WorkflowsPersisted
		{
			get { return ManagementObject["WorkflowsPersisted"] as uint?; }
			set { ManagementObject["WorkflowsPersisted"] = value; }
		}
		public uint? WorkflowsPersistedPersec
		{
			get { return ManagementObject["WorkflowsPersistedPersec"] as uint?; }
			set { ManagementObject["WorkflowsPersistedPersec"] = value; }
		}
		public uint? WorkflowsRunnable
		{
			get { return ManagementObject["WorkflowsRunnable"] as uint?; }
			set { ManagementObject["WorkflowsRunnable"] = value; }
		}
		public uint? WorkflowsSuspended
		{
			get { return ManagementObject["WorkflowsSuspended"] as uint?; }
			set { ManagementObject["WorkflowsSuspended"] = value; }
		}
		public uint? WorkflowsSuspendedPersec
		{
			get { return ManagementObject["WorkflowsSuspendedPersec"] as uint?; }
			set { ManagementObject["WorkflowsSuspendedPersec"] = value; }
		}
		public uint? WorkflowsTerminated
		{
			get { return ManagementObject["WorkflowsTerminated"] as uint?; }
			set { ManagementObject["WorkflowsTerminated"] = value; }
		}
		public uint? WorkflowsTerminatedPersec
		{
			get { return ManagementObject["WorkflowsTerminatedPersec"] as uint?; }
			set { ManagementObject["WorkflowsTerminatedPersec"] = value; }
		}
		public uint? WorkflowsUnloaded
		{
			get { return ManagementObject["WorkflowsUnloaded"] as uint?; }
			set { ManagementObject["WorkflowsUnloaded"] = value; }
		}
		public uint? WorkflowsUnloadedPersec
		{
			get { return ManagementObject["WorkflowsUnloadedPersec"] as uint?; }
			set { ManagementObject["WorkflowsUnloadedPersec"] = value; }
		}
		public Win32_PerfFormattedData_WindowsWorkflowFoundation4000_WFSystemWorkflow4000(ManagementObject obj)
		{
			// No null check is made here. The first property access on a wrapper built from null
			// throws.
			ManagementObject = obj;
		}

		/// <summary>
		/// Returns a list of all instances present in scope
		/// </summary>
		/// <param name="computerName">The host to connect to, or "." for local system</param>
		/// <param name="filter">Optional. The filter condition for the query</param>
		/// <param name="connectTimeout">Optional. The connection timeout in minutes. Default 20 min.</param>
		/// <returns>IList with objects</returns>
		public static IList<Win32_PerfFormattedData_WindowsWorkflowFoundation4000_WFSystemWorkflow4000> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			// The list is always created, so a query that matches nothing returns an empty list
			// rather than null.
			var resultCollection = new List<Win32_PerfFormattedData_WindowsWorkflowFoundation4000_WFSystemWorkflow4000>();

			// The computer name is joined without checks. "." targets \\.\root\cimv2 and HOST
			// targets \\HOST\root\cimv2.
			var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");

			// Connect runs before the query and with the scope's own options, so connection
			// failures throw here whatever connectTimeout is.
			scope.Connect();

			var q = @"select * from Win32_PerfFormattedData_WindowsWorkflowFoundation4000_WFSystemWorkflow4000";
			// An empty or null filter skips the where clause. Any other text is inserted after "
			// where " as it stands, so "Name = 'B'" must already be valid WQL with its own quotes.
			if (!string.IsNullOrEmpty(filter))
			q += @" where " + filter;

			var queryObj = new ObjectQuery(q);

			// The middle argument of this TimeSpan constructor is minutes: a connectTimeout of 5
			// gives 00:05:00, and the default 20 gives 00:20:00.
			var searcher = new ManagementObjectSearcher(scope, queryObj) {Options = {Timeout = new TimeSpan(0, connectTimeout, 0)}};

			// Each result of the query is wrapped in enumeration order. An exception while
			// enumerating leaves the method without returning the partial list.
			foreach (ManagementObject instance in searcher.Get())
			resultCollection.Add(new Win32_PerfFormattedData_WindowsWorkflowFoundation4000_WFSystemWorkflow4000(instance));
			// The returned list is a new List that the caller owns.
			return resultCollection;
		}
	} // Class Win32_PerfFormattedData_WindowsWorkflowFoundation4000_WFSystemWorkflow4000
}
