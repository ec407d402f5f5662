/*
 * Wraps one row of the WMI class
 * Win32_PerfFormattedData_Counters_PerProcessorNetworkActivityCycles in typed properties, and
 * fetches the matching rows from a machine. GetInstances connects to root\cimv2, runs a select-all
 * WQL query with an optional where clause, and passes each returned ManagementObject to the
 * constructor. Every property then reads and writes that one shared ManagementObject by property
 * name, so the wrapper keeps no values of its own. A null ManagementObject makes every accessor
 * throw.
 */
namespace MelvoTro.root.cimv2 {
	public class Win32_PerfFormattedData_Counters_PerProcessorNetworkActivityCycles {

		/// <summary>
		/// This is the only state. Every accessor indexes into it, so replacing it makes all
		/// properties read the new object at once.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// The string key, not the C# property name, picks the WMI property. `as uint?` gives null
		/// both when the value is null and when it is boxed as another type, so a null result does
		/// not tell these apart. A key the object lacks makes the indexer throw instead of
		/// returning null.
		/// </summary>
		public uint? BuildScatterGatherCyclesPersec {
			get { return ManagementObject["BuildScatterGatherCyclesPersec"] as uint?;; }
			// Assignment changes only the in-memory property value. Nothing in this class writes
			// it back to WMI.
			set { ManagementObject["BuildScatterGatherCyclesPersec"]= value; }
		}
	
		public string Caption {
			get { return ManagementObject["Caption"] as string;; }
			set { ManagementObject["Caption"]= value; }
		}
	
		public string Description {
			get { return ManagementObject["Description"] as string;; }
			set { ManagementObject["Description"]= value; }
		}
	
		/// <summary>
		/// The Frequency and Timestamp values are 64-bit and are read as ulong?. An unboxing `as`
		/// must match the boxed type exactly, so reading them as uint? would always give null.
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
	
		public uint? InterruptCyclesPersec {
			get { return ManagementObject["InterruptCyclesPersec"] as uint?;; }
			set { ManagementObject["InterruptCyclesPersec"]= value; }
		}
	
		public uint? InterruptDPCCyclesPersec {
			get { return ManagementObject["InterruptDPCCyclesPersec"] as uint?;; }
			set { ManagementObject["InterruptDPCCyclesPersec"]= value; }
		}
	
		public uint? InterruptDPCLatencyCyclesPersec {
			get { return ManagementObject["InterruptDPCLatencyCyclesPersec"] as uint?;; }
			set { ManagementObject["InterruptDPCLatencyCyclesPersec"]= value; }
		}
	
		public uint? MiniportReturnPacketCyclesPersec {
			get { return ManagementObject["MiniportReturnPacketCyclesPersec"] as uint?;; }
			set { ManagementObject["MiniportReturnPacketCyclesPersec"]= value; }
		}
	
		public uint? MiniportRSSIndirectionTableChangeCycles {
			get { return ManagementObject["MiniportRSSIndirectionTableChangeCycles"] as uint?;; }
			set { ManagementObject["MiniportRSSIndirectionTableChangeCycles"]= value; }
		}
	
		public uint? MiniportSendCyclesPersec {
			get { return ManagementObject["MiniportSendCyclesPersec"] as uint?;; }
			set { ManagementObject["MiniportSendCyclesPersec"]= value; }
		}
	
		public string Name {
			get { return ManagementObject["Name"] as string;; }
			set { ManagementObject["Name"]= value; }
		}
	
		public uint? NDISReceiveIndicationCyclesPersec {
			get { return ManagementObject["NDISReceiveIndicationCyclesPersec"] as uint?;; }
			set { ManagementObject["NDISReceiveIndicationCyclesPersec"]= value; }
		}
	
		public uint? NDISReturnPacketCyclesPersec {
			get { return ManagementObject["NDISReturnPacketCyclesPersec"] as uint?;; }
			set { ManagementObject["NDISReturnPacketCyclesPersec"]= value; }
		}
	
		public uint? NDISSendCompleteCyclesPersec {
			get { return ManagementObject["NDISSendCompleteCyclesPersec"] as uint?;; }
			set { ManagementObject["NDISSendCompleteCyclesPersec"]= value; }
		}
	
		public uint? NDISSendCyclesPersec {
			get { return ManagementObject["NDISSendCyclesPersec"] as uint?;; }
			set { ManagementObject["NDISSendCyclesPersec"]= value; }
		}
	
		public uint? StackReceiveIndicationCyclesPersec {
			get { return ManagementObject["StackReceiveIndicationCyclesPersec"] as uint?;; }
			set { ManagementObject["StackReceiveIndicationCyclesPersec"]= value; }
		}
	
		public uint? StackSendCompleteCyclesPersec {
			get { return ManagementObject["StackSendCompleteCyclesPersec"] as uint?;; }
			set { ManagementObject["StackSendCompleteCyclesPersec"]= value; }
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
		/// There is no null check. A null obj is stored as given and fails only at the first
		/// property access.
		/// </summary>
		public Win32_PerfFormattedData_Counters_PerProcessorNetworkActivityCycles(System.Management.ManagementObject obj) {
			ManagementObject = obj;
		}

		/// <summary>
		/// Returns an empty list, never null, when nothing matches. Failures to connect or to query
		/// surface as exceptions from Connect or Get rather than as an empty result.
		/// </summary>
		public static System.Collections.Generic.IList<Win32_PerfFormattedData_Counters_PerProcessorNetworkActivityCycles> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var instances = new System.Collections.Generic.List<Win32_PerfFormattedData_Counters_PerProcessorNetworkActivityCycles>();
			// With the default computerName "." the path is \\.\root\cimv2, the local machine. A
			// host name such as SRV1 gives \\SRV1\root\cimv2.
			var managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			managementScope.Connect();
			var queryString = "select * from Win32_PerfFormattedData_Counters_PerProcessorNetworkActivityCycles";
			// The filter text goes in as-is after " where ", so it must be a WQL condition. For
			// example, Name = '0' yields select * from ... where Name = '0'. A null or empty
			// filter leaves the query unfiltered.
			if (!string.IsNullOrEmpty(filter)) { queryString += " where " + filter; }
			var query = new System.Management.ObjectQuery(queryString);
			using (var searcher = new System.Management.ManagementObjectSearcher(managementScope, query)) {
				// TimeSpan(0, connectTimeout, 0) takes the value as minutes, so the default 20
				// gives a 20-minute limit. It applies to the search, not to the Connect call
				// above.
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (var results = searcher.Get()) {
					// Each result is wrapped by reference in a new instance. The using blocks
					// dispose the searcher and the result collection once the loop ends.
					foreach (System.Management.ManagementObject mgmtObject in results) {
						instances.Add(new Win32_PerfFormattedData_Counters_PerProcessorNetworkActivityCycles(mgmtObject));
					}
				}
			}
			return instances;
		}
	}
}
