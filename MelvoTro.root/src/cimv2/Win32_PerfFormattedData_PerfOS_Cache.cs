/*
 * Wraps one WMI instance of the cache performance class named in its query, exposing each counter
 * as a typed property that is read from and written to the held ManagementObject by name.
 * GetInstances opens root\cimv2 on the chosen machine, selects every instance of that class,
 * narrowed by an optional where clause, and builds one wrapper per result through the constructor.
 * The properties share no state other than that object reference, so they can be read in any order
 * once it is set. Most counters are read as UInt32?, while DirtyPages, DirtyPageThreshold and the
 * Frequency_ and Timestamp_ values are read as UInt64?.
 */
namespace MelvoTro.root.cimv2 {
	/// <summary>
	/// Carries no fields beyond the wrapped object, so it can be rebuilt around any
	/// ManagementObject of the queried class without losing state.
	/// </summary>
	public class Win32_PerfFormattedData_PerfOS_Cache {
		/// <summary>
		/// Every property below dereferences this at call time; replacing it redirects all later
		/// reads and writes, and leaving it null makes each access throw NullReferenceException.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }
		public System.UInt32? AsyncCopyReadsPersec {
			// The as-cast yields null, not an exception, when WMI holds null for this property or
			// boxes it as a type other than UInt32.
			get { return ManagementObject["AsyncCopyReadsPersec"] as System.UInt32?; }
			// Assigning null stores a null property value; a non-null value is boxed as UInt32.
			// Either way only the in-memory object changes, because no Put is called here.
			set { ManagementObject["AsyncCopyReadsPersec"] = value; }
		}
		public System.UInt32? AsyncDataMapsPersec {
			get { return ManagementObject["AsyncDataMapsPersec"] as System.UInt32?; }
			set { ManagementObject["AsyncDataMapsPersec"] = value; }
		}
		public System.UInt32? AsyncFastReadsPersec {
			get { return ManagementObject["AsyncFastReadsPersec"] as System.UInt32?; }
			set { ManagementObject["AsyncFastReadsPersec"] = value; }
		}
		public System.UInt32? AsyncMDLReadsPersec {
			get { return ManagementObject["AsyncMDLReadsPersec"] as System.UInt32?; }
			set { ManagementObject["AsyncMDLReadsPersec"] = value; }
		}
		public System.UInt32? AsyncPinReadsPersec {
			get { return ManagementObject["AsyncPinReadsPersec"] as System.UInt32?; }
			set { ManagementObject["AsyncPinReadsPersec"] = value; }
		}
		/// <summary>
		/// The string getters return null both when the value is absent and when it is not a
		/// string.
		/// </summary>
		public System.String Caption {
			get { return ManagementObject["Caption"] as System.String; }
			set { ManagementObject["Caption"] = value; }
		}
		/// <summary>
		/// Percent counters come back as plain UInt32? integers; this getter neither scales nor
		/// bounds them.
		/// </summary>
		public System.UInt32? CopyReadHitsPercent {
			get { return ManagementObject["CopyReadHitsPercent"] as System.UInt32?; }
			set { ManagementObject["CopyReadHitsPercent"] = value; }
		}
		public System.UInt32? CopyReadsPersec {
			get { return ManagementObject["CopyReadsPersec"] as System.UInt32?; }
			set { ManagementObject["CopyReadsPersec"] = value; }
		}
		public System.UInt32? DataFlushesPersec {
			get { return ManagementObject["DataFlushesPersec"] as System.UInt32?; }
			set { ManagementObject["DataFlushesPersec"] = value; }
		}
		public System.UInt32? DataFlushPagesPersec {
			get { return ManagementObject["DataFlushPagesPersec"] as System.UInt32?; }
			set { ManagementObject["DataFlushPagesPersec"] = value; }
		}
		public System.UInt32? DataMapHitsPercent {
			get { return ManagementObject["DataMapHitsPercent"] as System.UInt32?; }
			set { ManagementObject["DataMapHitsPercent"] = value; }
		}
		public System.UInt32? DataMapPinsPersec {
			get { return ManagementObject["DataMapPinsPersec"] as System.UInt32?; }
			set { ManagementObject["DataMapPinsPersec"] = value; }
		}
		public System.UInt32? DataMapsPersec {
			get { return ManagementObject["DataMapsPersec"] as System.UInt32?; }
			set { ManagementObject["DataMapsPersec"] = value; }
		}
		public System.String Description {
			get { return ManagementObject["Description"] as System.String; }
			set { ManagementObject["Description"] = value; }
		}
		/// <summary>
		/// Read as UInt64?, so if WMI boxes this value as a 32-bit type the as-cast gives null
		/// rather than a widened number.
		/// </summary>
		public System.UInt64? DirtyPages {
			get { return ManagementObject["DirtyPages"] as System.UInt64?; }
			set { ManagementObject["DirtyPages"] = value; }
		}
		/// <summary>
		/// Like DirtyPages, this is only passed through; any comparison between the two values is
		/// left to the caller.
		/// </summary>
		public System.UInt64? DirtyPageThreshold {
			get { return ManagementObject["DirtyPageThreshold"] as System.UInt64?; }
			set { ManagementObject["DirtyPageThreshold"] = value; }
		}
		public System.UInt32? FastReadNotPossiblesPersec {
			get { return ManagementObject["FastReadNotPossiblesPersec"] as System.UInt32?; }
			set { ManagementObject["FastReadNotPossiblesPersec"] = value; }
		}
		public System.UInt32? FastReadResourceMissesPersec {
			get { return ManagementObject["FastReadResourceMissesPersec"] as System.UInt32?; }
			set { ManagementObject["FastReadResourceMissesPersec"] = value; }
		}
		public System.UInt32? FastReadsPersec {
			get { return ManagementObject["FastReadsPersec"] as System.UInt32?; }
			set { ManagementObject["FastReadsPersec"] = value; }
		}
		/// <summary>
		/// The Frequency_ and Timestamp_ values are returned as stored; nothing in this class uses
		/// them to adjust the counters above.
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
		public System.UInt32? LazyWriteFlushesPersec {
			get { return ManagementObject["LazyWriteFlushesPersec"] as System.UInt32?; }
			set { ManagementObject["LazyWriteFlushesPersec"] = value; }
		}
		public System.UInt32? LazyWritePagesPersec {
			get { return ManagementObject["LazyWritePagesPersec"] as System.UInt32?; }
			set { ManagementObject["LazyWritePagesPersec"] = value; }
		}
		/// <summary>
		/// Follows the same UInt32? read and in-memory write as the other per-second and percent
		/// counters.
		/// </summary>
		public System.UInt32? MDLReadHitsPercent {
			get { return ManagementObject["MDLReadHitsPercent"] as System.UInt32?; }
			set { ManagementObject["MDLReadHitsPercent"] = value; }
		}
		public System.UInt32? MDLReadsPersec {
			get { return ManagementObject["MDLReadsPersec"] as System.UInt32?; }
			set { ManagementObject["MDLReadsPersec"] = value; }
		}
		/// <summary>
		/// Null when the stored Name is null; the getter supplies no default.
		/// </summary>
		public System.String Name {
			get { return ManagementObject["Name"] as System.String; }
			set { ManagementObject["Name"] = value; }
		}
		public System.UInt32? PinReadHitsPercent {
			get { return ManagementObject["PinReadHitsPercent"] as System.UInt32?; }
			set { ManagementObject["PinReadHitsPercent"] = value; }
		}
		public System.UInt32? PinReadsPersec {
			get { return ManagementObject["PinReadsPersec"] as System.UInt32?; }
			set { ManagementObject["PinReadsPersec"] = value; }
		}
		public System.UInt32? ReadAheadsPersec {
			get { return ManagementObject["ReadAheadsPersec"] as System.UInt32?; }
			set { ManagementObject["ReadAheadsPersec"] = value; }
		}
		public System.UInt32? SyncCopyReadsPersec {
			get { return ManagementObject["SyncCopyReadsPersec"] as System.UInt32?; }
			set { ManagementObject["SyncCopyReadsPersec"] = value; }
		}
		public System.UInt32? SyncDataMapsPersec {
			get { return ManagementObject["SyncDataMapsPersec"] as System.UInt32?; }
			set { ManagementObject["SyncDataMapsPersec"] = value; }
		}
		public System.UInt32? SyncFastReadsPersec {
			get { return ManagementObject["SyncFastReadsPersec"] as System.UInt32?; }
			set { ManagementObject["SyncFastReadsPersec"] = value; }
		}
		public System.UInt32? SyncMDLReadsPersec {
			get { return ManagementObject["SyncMDLReadsPersec"] as System.UInt32?; }
			set { ManagementObject["SyncMDLReadsPersec"] = value; }
		}
		public System.UInt32? SyncPinReadsPersec {
			get { return ManagementObject["SyncPinReadsPersec"] as System.UInt32?; }
			set { ManagementObject["SyncPinReadsPersec"] = value; }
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
		/// <summary>
		/// Keeps the reference as given with no null check, so a bad argument fails only when a
		/// property is first used.
		/// </summary>
		public Win32_PerfFormattedData_PerfOS_Cache(System.Management.ManagementObject obj) {
		   ManagementObject = obj;
		}
		/// <summary>
		/// 	<para><paramref>filter optional query expression e.g. "BIOSVersion = 'Phoenix ROM BIOS PLUS Version 1.10 A11'" </paramref></para>
		/// 	<para><paramref> connectTimeout =  Timeout in minutes  Default =  20 mins</paramref ></para>
		///  Returns a collection with all instances
		/// </summary>
		public static System.Collections.Generic.IList<Win32_PerfFormattedData_PerfOS_Cache> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			// Filled and returned as the result; stays empty if the query matches nothing.
			System.Collections.Generic.List<Win32_PerfFormattedData_PerfOS_Cache> entities = new System.Collections.Generic.List<Win32_PerfFormattedData_PerfOS_Cache>();
			// "." addresses the local machine as \\.\root\cimv2; another name such as "srv01"
			// becomes \\srv01\root\cimv2.
			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Connection errors surface here as exceptions to the caller, before any query runs,
			// since the method has no try block.
			scope.Connect();
			string query = "select * from Win32_PerfFormattedData_PerfOS_Cache";
			// Both null and "" leave the query unfiltered, so every instance of the class is
			// returned.
			if (!string.IsNullOrEmpty(filter))
			{
				// Appends the caller's text unchanged after " where ", so it must already be valid
				// WQL; "DirtyPages > 0" yields select * from Win32_PerfFormattedData_PerfOS_Cache
				// where DirtyPages > 0.
				query += " where " + filter;
			}
			System.Management.ObjectQuery quey = new System.Management.ObjectQuery(query);
			// connectTimeout is taken as minutes through TimeSpan(0, minutes, 0): the default 20
			// gives 20 minutes and 75 gives 1 hour 15 minutes. It is applied to the searcher
			// options only.
			using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, quey)
			{
				Options = { Timeout = new System.TimeSpan(0, connectTimeout, 0) }
			}) {
				// Wraps each returned object in turn; the wrappers still hold those objects after
				// the searcher is disposed at the end of the using block.
				foreach (System.Management.ManagementObject obvilix in searcher.Get()) {
					entities.Add(new Win32_PerfFormattedData_PerfOS_Cache(obvilix));
				}
			}
			// Returns the list typed as IList, keeping the order in which the searcher enumerated
			// results.
			return entities;
		}
	}
}
