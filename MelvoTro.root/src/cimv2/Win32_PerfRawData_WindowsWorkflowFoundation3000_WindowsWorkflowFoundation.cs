/*
 * Wraps one raw performance-counter record from the root\cimv2 namespace of the local or a remote
 * computer, and lists every record of its class. GetInstances connects, runs a select over the
 * class with an optional condition, and hands each returned ManagementObject to the constructor.
 * After that, every property reads or writes one named value on that shared ManagementObject, so
 * the wrapper keeps no state of its own. The wrapped object must be set before any property is
 * touched.
 */
using System;

namespace MelvoTro.root.cimv2
{
	using System;
	using System.ComponentModel;
	using System.Management;
	using System.Collections;
	using System.Collections.Generic;

	public class Win32_PerfRawData_WindowsWorkflowFoundation3000_WindowsWorkflowFoundation
	{
		/// <summary>
		/// Every property below reads and writes through this object. If it is null, any property
		/// get or set throws NullReferenceException at the indexer. Nothing in this class calls
		/// Put, so values assigned through the setters are not committed by this class.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public string Caption
		{
			// The as cast gives null both when the value is absent and when it is not a string, so
			// a null result cannot tell the two cases apart.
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
			// The as ulong? cast unboxes only an exact UInt64. A value of 5 boxed as a UInt32
			// would therefore read as null, not as 5.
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
			// The counters are typed uint?, so a value stored under any other numeric type reads
			// as null even when it is present.
			get { return ManagementObject["WorkflowsAborted"] as uint?; }
			// Assigning null stores null in the named property. A non-null value is boxed as
			// UInt32 before it reaches the indexer.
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
		public Win32_PerfRawData_WindowsWorkflowFoundation3000_WindowsWorkflowFoundation(ManagementObject obj)
		{
			// The reference is stored without a null check, so a null argument fails only on the
			// first property access.
			ManagementObject = obj;
		}

		/// <summary>
		/// Returns a list of all instances present in scope
		/// </summary>
		/// <param name="computerName">The host to connect to, or "." for local system</param>
		/// <param name="filter">Optional. The filter condition for the query</param>
		/// <param name="connectTimeout">Optional. The connection timeout in minutes. Default 20 min.</param>
		/// <returns>IList with objects</returns>
		public static IList<Win32_PerfRawData_WindowsWorkflowFoundation3000_WindowsWorkflowFoundation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			// Results are added in enumeration order. When nothing matches, the caller gets an
			// empty list, never null.
			var resultCollection = new List<Win32_PerfRawData_WindowsWorkflowFoundation3000_WindowsWorkflowFoundation>();

			// For example, "." gives \\.\root\cimv2 and HOST gives \\HOST\root\cimv2. computerName
			// is not checked before it is joined into the path.
			var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");

			// Connecting first means an unreachable host or refused access throws here, and no
			// list is returned. This call uses the scope's default options, not connectTimeout.
			scope.Connect();

			var q = @"select * from Win32_PerfRawData_WindowsWorkflowFoundation3000_WindowsWorkflowFoundation";
			// A null or empty filter leaves the plain select. Otherwise the text is appended as it
			// stands, so "Name = 'A'" yields "... where Name = 'A'", and the filter must be a
			// valid WQL condition with its own quoting.
			if (!string.IsNullOrEmpty(filter))
			q += @" where " + filter;

			var queryObj = new ObjectQuery(q);

			// connectTimeout counts minutes, because this TimeSpan constructor takes hours,
			// minutes and seconds: the default 20 becomes 00:20:00 on the searcher's options.
			using (var searcher = new ManagementObjectSearcher(scope, queryObj) {Options = {Timeout = new TimeSpan(0, connectTimeout, 0)}})

			// Get runs the query, and each result is wrapped as it is enumerated. An error partway
			// through throws out of the method, and the partly filled list is dropped.
			using (var results = searcher.Get())
			foreach (ManagementObject instance in results)
			resultCollection.Add(new Win32_PerfRawData_WindowsWorkflowFoundation3000_WindowsWorkflowFoundation(instance));
			// The declared type is IList, but the object is a List that the caller owns and may
			// change.
			return resultCollection;
		}
	} // Class Win32_PerfRawData_WindowsWorkflowFoundation3000_WindowsWorkflowFoundation
}
