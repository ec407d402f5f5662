/*
 * Exposes one row of the WMI class Win32_PerfRawData_Counters_PacerPipe as typed properties, and
 * retrieves those rows from a machine. GetInstances connects to root\cimv2, selects every property
 * of the class with an optional WQL condition, and wraps each row. Each property reads or writes
 * the shared ManagementObject by its WMI property name and returns the raw stored value. Any rate
 * or average derived over time is left to the caller, who can use the Frequency and Timestamp
 * properties also exposed here.
 */
namespace MelvoTro.root.cimv2 {
	public class Win32_PerfRawData_Counters_PacerPipe {

		/// <summary>
		/// This is the single source of all property values. Each getter goes back to this object
		/// rather than caching, so two reads can differ if the object is replaced between them.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// The key string must match the WMI property name exactly as spelled here, including its
		/// lowercase letters. The uint? result is null if the value is missing or stored under
		/// another boxed type.
		/// </summary>
		public uint? Averagepacketsinnetcard {
			get { return ManagementObject["Averagepacketsinnetcard"] as uint?;; }
			// The write stays in the local ManagementObject. No call in this class sends it back
			// to WMI.
			set { ManagementObject["Averagepacketsinnetcard"]= value; }
		}
	
		public uint? Averagepacketsinsequencer {
			get { return ManagementObject["Averagepacketsinsequencer"] as uint?;; }
			set { ManagementObject["Averagepacketsinsequencer"]= value; }
		}
	
		public uint? Averagepacketsinshaper {
			get { return ManagementObject["Averagepacketsinshaper"] as uint?;; }
			set { ManagementObject["Averagepacketsinshaper"]= value; }
		}
	
		public string Caption {
			get { return ManagementObject["Caption"] as string;; }
			set { ManagementObject["Caption"]= value; }
		}
	
		public string Description {
			get { return ManagementObject["Description"] as string;; }
			set { ManagementObject["Description"]= value; }
		}
	
		public uint? Flowmodsrejected {
			get { return ManagementObject["Flowmodsrejected"] as uint?;; }
			set { ManagementObject["Flowmodsrejected"]= value; }
		}
	
		public uint? Flowsclosed {
			get { return ManagementObject["Flowsclosed"] as uint?;; }
			set { ManagementObject["Flowsclosed"]= value; }
		}
	
		public uint? Flowsmodified {
			get { return ManagementObject["Flowsmodified"] as uint?;; }
			set { ManagementObject["Flowsmodified"]= value; }
		}
	
		public uint? Flowsopened {
			get { return ManagementObject["Flowsopened"] as uint?;; }
			set { ManagementObject["Flowsopened"]= value; }
		}
	
		public uint? Flowsrejected {
			get { return ManagementObject["Flowsrejected"] as uint?;; }
			set { ManagementObject["Flowsrejected"]= value; }
		}
	
		/// <summary>
		/// The 64-bit timing values are read as ulong?. Reading them as uint? would give null,
		/// since `as` needs an exact boxed-type match.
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
	
		public uint? Maxpacketsinnetcard {
			get { return ManagementObject["Maxpacketsinnetcard"] as uint?;; }
			set { ManagementObject["Maxpacketsinnetcard"]= value; }
		}
	
		public uint? Maxpacketsinsequencer {
			get { return ManagementObject["Maxpacketsinsequencer"] as uint?;; }
			set { ManagementObject["Maxpacketsinsequencer"]= value; }
		}
	
		public uint? Maxpacketsinshaper {
			get { return ManagementObject["Maxpacketsinshaper"] as uint?;; }
			set { ManagementObject["Maxpacketsinshaper"]= value; }
		}
	
		public uint? Maxsimultaneousflows {
			get { return ManagementObject["Maxsimultaneousflows"] as uint?;; }
			set { ManagementObject["Maxsimultaneousflows"]= value; }
		}
	
		public string Name {
			get { return ManagementObject["Name"] as string;; }
			set { ManagementObject["Name"]= value; }
		}
	
		public uint? Nonconformingpacketsscheduled {
			get { return ManagementObject["Nonconformingpacketsscheduled"] as uint?;; }
			set { ManagementObject["Nonconformingpacketsscheduled"]= value; }
		}
	
		/// <summary>
		/// The Persec properties of this raw class return whatever value is stored, with no
		/// division by elapsed time anywhere in this code.
		/// </summary>
		public uint? NonconformingpacketsscheduledPersec {
			get { return ManagementObject["NonconformingpacketsscheduledPersec"] as uint?;; }
			set { ManagementObject["NonconformingpacketsscheduledPersec"]= value; }
		}
	
		public uint? Nonconformingpacketstransmitted {
			get { return ManagementObject["Nonconformingpacketstransmitted"] as uint?;; }
			set { ManagementObject["Nonconformingpacketstransmitted"]= value; }
		}
	
		public uint? NonconformingpacketstransmittedPersec {
			get { return ManagementObject["NonconformingpacketstransmittedPersec"] as uint?;; }
			set { ManagementObject["NonconformingpacketstransmittedPersec"]= value; }
		}
	
		public uint? Outofpackets {
			get { return ManagementObject["Outofpackets"] as uint?;; }
			set { ManagementObject["Outofpackets"]= value; }
		}
	
		public ulong? Timestamp_Object {
			get { return ManagementObject["Timestamp_Object"] as ulong?;; }
			set { ManagementObject["Timestamp_Object"]= value; }
		}
	
		/// <summary>
		/// For a counter that counts events, a per-second rate needs two samples: (value2 - value1)
		/// / ((Timestamp_PerfTime2 - Timestamp_PerfTime1) / Frequency_PerfTime). For example,
		/// values 1000 then 3000, timestamps 10,000,000 and 30,000,000, and frequency 10,000,000
		/// give 2000 / 2 = 1000 per second.
		/// </summary>
		public ulong? Timestamp_PerfTime {
			get { return ManagementObject["Timestamp_PerfTime"] as ulong?;; }
			set { ManagementObject["Timestamp_PerfTime"]= value; }
		}
	
		public ulong? Timestamp_Sys100NS {
			get { return ManagementObject["Timestamp_Sys100NS"] as ulong?;; }
			set { ManagementObject["Timestamp_Sys100NS"]= value; }
		}
	
		/// <summary>
		/// No validation is done, so a null obj only fails when a property is first read or
		/// written.
		/// </summary>
		public Win32_PerfRawData_Counters_PacerPipe(System.Management.ManagementObject obj) {
			ManagementObject = obj;
		}

		/// <summary>
		/// Returns a fresh list that is empty, not null, when no rows match. Connection and query
		/// errors propagate as exceptions.
		/// </summary>
		public static System.Collections.Generic.IList<Win32_PerfRawData_Counters_PacerPipe> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var instances = new System.Collections.Generic.List<Win32_PerfRawData_Counters_PacerPipe>();
			// The default "." targets \\.\root\cimv2 on the local machine, and a host name
			// replaces the dot.
			var managementScope = new System.Management.ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			managementScope.Connect();
			var queryString = "select * from Win32_PerfRawData_Counters_PacerPipe";
			// The filter is glued after " where " without change, so it must be valid WQL. For
			// example, Name = 'x' gives select * from Win32_PerfRawData_Counters_PacerPipe where
			// Name = 'x'.
			if (!string.IsNullOrEmpty(filter)) { queryString += " where " + filter; }
			var query = new System.Management.ObjectQuery(queryString);
			using (var searcher = new System.Management.ManagementObjectSearcher(managementScope, query)) {
				// The value is read as minutes, so the default gives a 20-minute limit on the
				// query. Connect above does not use it.
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (var results = searcher.Get()) {
					foreach (System.Management.ManagementObject mgmtObject in results) {
						// One wrapper is made per returned row, referring to that row's
						// ManagementObject.
						instances.Add(new Win32_PerfRawData_Counters_PacerPipe(mgmtObject));
					}
				}
			}
			return instances;
		}
	}
}
