/*
 * Gives typed access to one row of the WMI class
 * Win32_PerfFormattedData_Counters_PerProcessorNetworkInterfaceCardActivity, and loads such rows
 * from a local or remote machine. The static GetInstances opens root\cimv2 on the named computer
 * and issues a WQL select-all query, narrowed by an optional condition. It hands each row to the
 * constructor, which stores it in ManagementObject. All counter, name and timing properties are
 * thin pass-throughs keyed by WMI property name into that stored object. The object must therefore
 * be set before any property is touched.
 */
namespace MelvoTro.root.cimv2 {
	public class Win32_PerfFormattedData_Counters_PerProcessorNetworkInterfaceCardActivity {

		/// <summary>
		/// This is the backing store for every property below; the wrapper holds nothing else.
		/// Setting it to another ManagementObject redirects all reads and writes.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// This reads the WMI property named by the string literal. Renaming the C# property is
		/// harmless, but changing the literal changes what is read. The result is null if the value
		/// is absent or boxed as a type other than uint, and a name the class lacks throws.
		/// </summary>
		public uint? BuildScatterGatherListCallsPersec {
			get { return ManagementObject["BuildScatterGatherListCallsPersec"] as uint?;; }
			// The assigned value lands only in the local object's property bag. This class never
			// commits it back to the WMI provider.
			set { ManagementObject["BuildScatterGatherListCallsPersec"]= value; }
		}
	
		public string Caption {
			get { return ManagementObject["Caption"] as string;; }
			set { ManagementObject["Caption"]= value; }
		}
	
		public string Description {
			get { return ManagementObject["Description"] as string;; }
			set { ManagementObject["Description"]= value; }
		}
	
		public uint? DPCsDeferredPersec {
			get { return ManagementObject["DPCsDeferredPersec"] as uint?;; }
			set { ManagementObject["DPCsDeferredPersec"]= value; }
		}
	
		public uint? DPCsQueuedonOtherCPUsPersec {
			get { return ManagementObject["DPCsQueuedonOtherCPUsPersec"] as uint?;; }
			set { ManagementObject["DPCsQueuedonOtherCPUsPersec"]= value; }
		}
	
		public uint? DPCsQueuedPersec {
			get { return ManagementObject["DPCsQueuedPersec"] as uint?;; }
			set { ManagementObject["DPCsQueuedPersec"]= value; }
		}
	
		/// <summary>
		/// The timing fields are uint64 in WMI and are therefore read as ulong?. A uint? read of
		/// the same value would come back null, because `as` does not convert between integer
		/// types.
		/// </summary>
		public ulong? Frequency_Object {
			get { return ManagementObject["Frequency_Object"] as ulong?;; }
			set { ManagementObject["Frequency_Object"]= value; }
		}
	
		public ulong? Frequency_PerfTime {
			get { return ManagementObject["Frequency_PerfTime"] as ulong?;; }
			set { ManagementObject["Frequency_PerfTime"]= value; }
		}
	
		public ulong? Frequency_Sys100NS {
			get { return ManagementObject["Frequency_Sys100NS"] as ulong?;; }
			set { ManagementObject["Frequency_Sys100NS"]= value; }
		}
	
		public uint? InterruptsPersec {
			get { return ManagementObject["InterruptsPersec"] as uint?;; }
			set { ManagementObject["InterruptsPersec"]= value; }
		}
	
		public uint? LowResourceReceivedPacketsPersec {
			get { return ManagementObject["LowResourceReceivedPacketsPersec"] as uint?;; }
			set { ManagementObject["LowResourceReceivedPacketsPersec"]= value; }
		}
	
		public uint? LowResourceReceiveIndicationsPersec {
			get { return ManagementObject["LowResourceReceiveIndicationsPersec"] as uint?;; }
			set { ManagementObject["LowResourceReceiveIndicationsPersec"]= value; }
		}
	
		/// <summary>
		/// `as string` returns null when the property is null or holds a non-string.
		/// </summary>
		public string Name {
			get { return ManagementObject["Name"] as string;; }
			set { ManagementObject["Name"]= value; }
		}
	
		public uint? PacketsCoalescedPersec {
			get { return ManagementObject["PacketsCoalescedPersec"] as uint?;; }
			set { ManagementObject["PacketsCoalescedPersec"]= value; }
		}
	
		public uint? ReceivedPacketsPersec {
			get { return ManagementObject["ReceivedPacketsPersec"] as uint?;; }
			set { ManagementObject["ReceivedPacketsPersec"]= value; }
		}
	
		public uint? ReceiveIndicationsPersec {
			get { return ManagementObject["ReceiveIndicationsPersec"] as uint?;; }
			set { ManagementObject["ReceiveIndicationsPersec"]= value; }
		}
	
		public uint? ReturnedPacketsPersec {
			get { return ManagementObject["ReturnedPacketsPersec"] as uint?;; }
			set { ManagementObject["ReturnedPacketsPersec"]= value; }
		}
	
		public uint? ReturnPacketCallsPersec {
			get { return ManagementObject["ReturnPacketCallsPersec"] as uint?;; }
			set { ManagementObject["ReturnPacketCallsPersec"]= value; }
		}
	
		public uint? RSSIndirectionTableChangeCallsPersec {
			get { return ManagementObject["RSSIndirectionTableChangeCallsPersec"] as uint?;; }
			set { ManagementObject["RSSIndirectionTableChangeCallsPersec"]= value; }
		}
	
		public uint? SendCompleteCallsPersec {
			get { return ManagementObject["SendCompleteCallsPersec"] as uint?;; }
			set { ManagementObject["SendCompleteCallsPersec"]= value; }
		}
	
		public uint? SendRequestCallsPersec {
			get { return ManagementObject["SendRequestCallsPersec"] as uint?;; }
			set { ManagementObject["SendRequestCallsPersec"]= value; }
		}
	
		public uint? SentCompletePacketsPersec {
			get { return ManagementObject["SentCompletePacketsPersec"] as uint?;; }
			set { ManagementObject["SentCompletePacketsPersec"]= value; }
		}
	
		public uint? SentPacketsPersec {
			get { return ManagementObject["SentPacketsPersec"] as uint?;; }
			set { ManagementObject["SentPacketsPersec"]= value; }
		}
	
		public uint? TcpOffloadReceivebytesPersec {
			get { return ManagementObject["TcpOffloadReceivebytesPersec"] as uint?;; }
			set { ManagementObject["TcpOffloadReceivebytesPersec"]= value; }
		}
	
		public uint? TcpOffloadReceiveIndicationsPersec {
			get { return ManagementObject["TcpOffloadReceiveIndicationsPersec"] as uint?;; }
			set { ManagementObject["TcpOffloadReceiveIndicationsPersec"]= value; }
		}
	
		public uint? TcpOffloadSendbytesPersec {
			get { return ManagementObject["TcpOffloadSendbytesPersec"] as uint?;; }
			set { ManagementObject["TcpOffloadSendbytesPersec"]= value; }
		}
	
		public uint? TcpOffloadSendRequestCallsPersec {
			get { return ManagementObject["TcpOffloadSendRequestCallsPersec"] as uint?;; }
			set { ManagementObject["TcpOffloadSendRequestCallsPersec"]= value; }
		}
	
		public ulong? Timestamp_Object {
			get { return ManagementObject["Timestamp_Object"] as ulong?;; }
			set { ManagementObject["Timestamp_Object"]= value; }
		}
	
		public ulong? Timestamp_PerfTime {
			get { return ManagementObject["Timestamp_PerfTime"] as ulong?;; }
			set { ManagementObject["Timestamp_PerfTime"]= value; }
		}
	
		public ulong? Timestamp_Sys100NS {
			get { return ManagementObject["Timestamp_Sys100NS"] as ulong?;; }
			set { ManagementObject["Timestamp_Sys100NS"]= value; }
		}
	
		/// <summary>
		/// Stores obj unchecked. Passing null succeeds here but makes every later property access
		/// throw.
		/// </summary>
		public Win32_PerfFormattedData_Counters_PerProcessorNetworkInterfaceCardActivity(System.Management.ManagementObject obj) {
			ManagementObject = obj;
		}

		/// <summary>
		/// Always returns a new list, possibly empty. Each call opens its own scope and runs its
		/// own query, so results are a snapshot taken at call time.
		/// </summary>
		public static System.Collections.Generic.IList<Win32_PerfFormattedData_Counters_PerProcessorNetworkInterfaceCardActivity> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var instances = new System.Collections.Generic.List<Win32_PerfFormattedData_Counters_PerProcessorNetworkInterfaceCardActivity>();
			// The default "." gives \\.\root\cimv2, the local machine. Any other value is used
			// unaltered as the host part of the path.
			var managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			// Connect runs before any query is built, so an unreachable machine or a denied
			// connection throws here.
			managementScope.Connect();
			var queryString = "select * from Win32_PerfFormattedData_Counters_PerProcessorNetworkInterfaceCardActivity";
			// The condition is appended verbatim. A filter such as Name like '%1%' becomes select
			// * from ... where Name like '%1%'. Null and empty both skip the where clause.
			if (!string.IsNullOrEmpty(filter)) { queryString += " where " + filter; }
			var query = new System.Management.ObjectQuery(queryString);
			using (var searcher = new System.Management.ManagementObjectSearcher(managementScope, query)) {
				// The middle TimeSpan argument is minutes, so connectTimeout 20 means 20 minutes
				// and 1 means one minute. This sets the searcher's operation timeout only.
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (var results = searcher.Get()) {
					// Results are read in the order the searcher enumerates them, and every row is
					// kept.
					foreach (System.Management.ManagementObject mgmtObject in results) {
						instances.Add(new Win32_PerfFormattedData_Counters_PerProcessorNetworkInterfaceCardActivity(mgmtObject));
					}
				}
			}
			// The wrappers still refer to the ManagementObject instances from the enumeration
			// after the using blocks have disposed the searcher and the collection.
			return instances;
		}
	}
}
