/*
 * Reads and writes the raw workflow counters of one ManagementObject from a computer's root\cimv2
 * namespace through typed, nullable properties, and lists all instances of the class. GetInstances
 * connects to the namespace, selects the class with an optional condition and a timeout in
 * minutes, then wraps every returned object. The wrapper keeps only the ManagementObject
 * reference, and every property indexes into it by name. Nothing here sends changes back to the
 * computer.
 */
namespace MelvoTro.root.cimv2
{
	using System;
	using System.ComponentModel;
	using System.Management;
	using System.Collections;
	using System.Collections.Generic;

	public class Win32_PerfRawData_WindowsWorkflowFoundation4000_WFSystemWorkflow4000
	{
		/// <summary>
		/// Every property depends on this reference. If it is null, each get or set throws
		/// NullReferenceException, and replacing it redirects all later reads and writes.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public string Caption
		{
			// The cast returns null both when Caption has no value and when the value is not a
			// string.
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
			// A value of 3 boxed as UInt32 would read as null through this as ulong? cast, since
			// only an exact UInt64 unboxes.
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
			// Counter values must be boxed as UInt32 to come through this cast. Anything else, or
			// no value, reads as null.
			get { return ManagementObject["WorkflowsAborted"] as uint?; }
			// A null assignment stores null. A number is boxed as UInt32 and kept only on the
			// wrapped object, since no Put is called here.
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
		public Win32_PerfRawData_WindowsWorkflowFoundation4000_WFSystemWorkflow4000(ManagementObject obj)
		{
			// The argument is taken as given, even if it is null, and is checked only when a
			// property is used.
			ManagementObject = obj;
		}

		/// <summary>
		/// Returns a list of all instances present in scope
		/// </summary>
		/// <param name="computerName">The host to connect to, or "." for local system</param>
		/// <param name="filter">Optional. The filter condition for the query</param>
		/// <param name="connectTimeout">Optional. The connection timeout in minutes. Default 20 min.</param>
		/// <returns>IList with objects</returns>
		public static IList<Win32_PerfRawData_WindowsWorkflowFoundation4000_WFSystemWorkflow4000> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			// The list is created up front, so an empty match set still returns a list rather than
			// null.
			var resultCollection = new List<Win32_PerfRawData_WindowsWorkflowFoundation4000_WFSystemWorkflow4000>();

			// For example, "." produces \\.\root\cimv2 and HOST produces \\HOST\root\cimv2. The
			// name is not validated.
			var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");

			// This call throws on an unreachable host or refused access before any query runs. It
			// uses the scope's defaults rather than connectTimeout.
			scope.Connect();

			var q = @"select * from Win32_PerfRawData_WindowsWorkflowFoundation4000_WFSystemWorkflow4000";
			// The filter text follows " where " as it stands, so "Name = 'C'" gives "... where
			// Name = 'C'". A null or empty filter selects every instance.
			if (!string.IsNullOrEmpty(filter))
			q += @" where " + filter;

			var queryObj = new ObjectQuery(q);

			// The timeout is built as 0 hours, connectTimeout minutes and 0 seconds, so the
			// default 20 means twenty minutes on the searcher's options.
			using (var searcher = new ManagementObjectSearcher(scope, queryObj) {Options = {Timeout = new TimeSpan(0, connectTimeout, 0)}})
			using (var instances = searcher.Get())
			{
				// Results are wrapped as the query enumerates them. A failure midway throws, and the
				// partial list is never returned.
				foreach (ManagementObject instance in instances)
				resultCollection.Add(new Win32_PerfRawData_WindowsWorkflowFoundation4000_WFSystemWorkflow4000(instance));
			}
			// The caller receives a fresh List, typed as IList, that it may change freely.
			return resultCollection;
		}
	} // Class Win32_PerfRawData_WindowsWorkflowFoundation4000_WFSystemWorkflow4000
}
