/*
 * Wraps one WMI instance of the raw work queue performance class named in its query, with the same
 * property names and types as the formatted ServerWorkQueues wrapper. GetInstances connects to
 * root\cimv2 on a chosen machine, selects instances of this class with an optional where clause,
 * and wraps each result through the constructor. All properties read and write the one shared
 * ManagementObject by name, and this class does no arithmetic on them: each returns whatever
 * number WMI stored.
 */
namespace MelvoTro.root.cimv2 {
	public class Win32_PerfRawData_PerfNet_ServerWorkQueues {
		/// <summary>
		/// Shared by every property and settable from outside; a null value makes any property
		/// access throw NullReferenceException.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }
		public System.UInt32? ActiveThreads {
			// The as-cast returns null when the value is null or boxed as a type other than
			// UInt32, instead of throwing.
			get { return ManagementObject["ActiveThreads"] as System.UInt32?; }
			// Changes only the local ManagementObject; no Put is called in this class, so WMI does
			// not receive the new value from this code.
			set { ManagementObject["ActiveThreads"] = value; }
		}
		public System.UInt32? AvailableThreads {
			get { return ManagementObject["AvailableThreads"] as System.UInt32?; }
			set { ManagementObject["AvailableThreads"] = value; }
		}
		public System.UInt32? AvailableWorkItems {
			get { return ManagementObject["AvailableWorkItems"] as System.UInt32?; }
			set { ManagementObject["AvailableWorkItems"] = value; }
		}
		public System.UInt32? BorrowedWorkItems {
			get { return ManagementObject["BorrowedWorkItems"] as System.UInt32?; }
			set { ManagementObject["BorrowedWorkItems"] = value; }
		}
		/// <summary>
		/// From here the byte and operation counters use UInt64?, while the thread and work item
		/// counts use UInt32?; a getter whose type differs from the boxed one returns null.
		/// </summary>
		public System.UInt64? BytesReceivedPersec {
			get { return ManagementObject["BytesReceivedPersec"] as System.UInt64?; }
			set { ManagementObject["BytesReceivedPersec"] = value; }
		}
		public System.UInt64? BytesSentPersec {
			get { return ManagementObject["BytesSentPersec"] as System.UInt64?; }
			set { ManagementObject["BytesSentPersec"] = value; }
		}
		public System.UInt64? BytesTransferredPersec {
			get { return ManagementObject["BytesTransferredPersec"] as System.UInt64?; }
			set { ManagementObject["BytesTransferredPersec"] = value; }
		}
		public System.String Caption {
			get { return ManagementObject["Caption"] as System.String; }
			set { ManagementObject["Caption"] = value; }
		}
		public System.UInt32? ContextBlocksQueuedPersec {
			get { return ManagementObject["ContextBlocksQueuedPersec"] as System.UInt32?; }
			set { ManagementObject["ContextBlocksQueuedPersec"] = value; }
		}
		public System.UInt32? CurrentClients {
			get { return ManagementObject["CurrentClients"] as System.UInt32?; }
			set { ManagementObject["CurrentClients"] = value; }
		}
		public System.String Description {
			get { return ManagementObject["Description"] as System.String; }
			set { ManagementObject["Description"] = value; }
		}
		/// <summary>
		/// Frequency_ and Timestamp_ values are exposed as stored; no member here uses them to
		/// derive a rate from the raw counters.
		/// </summary>
		public System.UInt64? Frequency_Object {
			get { return ManagementObject["Frequency_Object"] as System.UInt64?; }
			set { ManagementObject["Frequency_Object"] = value; }
		}
		public System.UInt64? Frequency_PerfTime {
			get { return ManagementObject["Frequency_PerfTime"] as System.UInt64?; }
			set { ManagementObject["Frequency_PerfTime"] = value; }
		}
		public System.UInt64? Frequency_Sys100NS {
			get { return ManagementObject["Frequency_Sys100NS"] as System.UInt64?; }
			set { ManagementObject["Frequency_Sys100NS"] = value; }
		}
		/// <summary>
		/// Returns null for a missing name rather than an empty string.
		/// </summary>
		public System.String Name {
			get { return ManagementObject["Name"] as System.String; }
			set { ManagementObject["Name"] = value; }
		}
		public System.UInt32? QueueLength {
			get { return ManagementObject["QueueLength"] as System.UInt32?; }
			set { ManagementObject["QueueLength"] = value; }
		}
		public System.UInt64? ReadBytesPersec {
			get { return ManagementObject["ReadBytesPersec"] as System.UInt64?; }
			set { ManagementObject["ReadBytesPersec"] = value; }
		}
		public System.UInt64? ReadOperationsPersec {
			get { return ManagementObject["ReadOperationsPersec"] as System.UInt64?; }
			set { ManagementObject["ReadOperationsPersec"] = value; }
		}
		public System.UInt64? Timestamp_Object {
			get { return ManagementObject["Timestamp_Object"] as System.UInt64?; }
			set { ManagementObject["Timestamp_Object"] = value; }
		}
		public System.UInt64? Timestamp_PerfTime {
			get { return ManagementObject["Timestamp_PerfTime"] as System.UInt64?; }
			set { ManagementObject["Timestamp_PerfTime"] = value; }
		}
		public System.UInt64? Timestamp_Sys100NS {
			get { return ManagementObject["Timestamp_Sys100NS"] as System.UInt64?; }
			set { ManagementObject["Timestamp_Sys100NS"] = value; }
		}
		public System.UInt64? TotalBytesPersec {
			get { return ManagementObject["TotalBytesPersec"] as System.UInt64?; }
			set { ManagementObject["TotalBytesPersec"] = value; }
		}
		public System.UInt64? TotalOperationsPersec {
			get { return ManagementObject["TotalOperationsPersec"] as System.UInt64?; }
			set { ManagementObject["TotalOperationsPersec"] = value; }
		}
		public System.UInt32? WorkItemShortages {
			get { return ManagementObject["WorkItemShortages"] as System.UInt32?; }
			set { ManagementObject["WorkItemShortages"] = value; }
		}
		public System.UInt64? WriteBytesPersec {
			get { return ManagementObject["WriteBytesPersec"] as System.UInt64?; }
			set { ManagementObject["WriteBytesPersec"] = value; }
		}
		public System.UInt64? WriteOperationsPersec {
			get { return ManagementObject["WriteOperationsPersec"] as System.UInt64?; }
			set { ManagementObject["WriteOperationsPersec"] = value; }
		}
		/// <summary>
		/// Accepts the object without validation, so a null argument fails only on first property
		/// use.
		/// </summary>
		public Win32_PerfRawData_PerfNet_ServerWorkQueues(System.Management.ManagementObject obj) {
		   ManagementObject = obj;
		}
		/// <summary>
		/// 	<para><paramref>filter optional query expression e.g. "BIOSVersion = 'Phoenix ROM BIOS PLUS Version 1.10 A11'" </paramref></para>
		/// 	<para><paramref> connectTimeout =  Timeout in minutes  Default =  20 mins</paramref ></para>
		///  Returns a collection with all instances
		/// </summary>
		public static System.Collections.Generic.IList<Win32_PerfRawData_PerfNet_ServerWorkQueues> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			System.Collections.Generic.List<Win32_PerfRawData_PerfNet_ServerWorkQueues> entities = new System.Collections.Generic.List<Win32_PerfRawData_PerfNet_ServerWorkQueues>();
			// "." makes the path \\.\root\cimv2, the local machine; a name like "srv01" makes
			// \\srv01\root\cimv2.
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Throws straight to the caller if the machine cannot be reached or access is refused,
			// since nothing here catches it.
			scope.Connect();
			string query = "select * from Win32_PerfRawData_PerfNet_ServerWorkQueues";
			// A null or empty filter leaves the query without a where clause, returning every
			// instance.
			if (!string.IsNullOrEmpty(filter))
			{
				// The filter is concatenated verbatim, so "QueueLength > 0" produces select * from
				// Win32_PerfRawData_PerfNet_ServerWorkQueues where QueueLength > 0.
				query += " where " + filter;
			}
			System.Management.ObjectQuery quey = new System.Management.ObjectQuery(query);
			// The searcher timeout treats connectTimeout as minutes: 20 gives 20 minutes and 90
			// normalizes to 1 hour 30 minutes; Connect above is not bound by it.
			using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, quey)
			{
				Options = { Timeout = new System.TimeSpan(0, connectTimeout, 0) }
			}) {
				// One wrapper per returned object; the wrappers keep their objects referenced
				// after the using block disposes the searcher.
				foreach (System.Management.ManagementObject obvilix in searcher.Get()) {
					entities.Add(new Win32_PerfRawData_PerfNet_ServerWorkQueues(obvilix));
				}
			}
			// An empty list, not null, comes back when no instance matches.
			return entities;
		}
	}
}
