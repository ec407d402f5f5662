/*
 * Gives typed access to one row of the WMI formatted per-thread detail class and loads every row
 * from a chosen machine. GetInstances builds the \\machine\root\cimv2 scope, connects, queries
 * with an optional where clause, and wraps each result. All properties then read and write that
 * single wrapped ManagementObject by name.
 */
namespace MelvoTro.root.cimv2 { 
	using System; 
	using System.ComponentModel;
	using System.Management;
	using System.Collections;
	using System.Collections.Generic;

	public class Win32_PerfFormattedData_PerfProc_ThreadDetails_Costly
	{
		/// <summary>
		/// Holds the object every property indexes into; if it is left null, any property access
		/// throws.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public String Caption
		{
			get { return ManagementObject["Caption"] as string; }
			set { ManagementObject["Caption"] = value; }
		}

		public String Description
		{
			get { return ManagementObject["Description"] as string; }
			set { ManagementObject["Description"] = value; }
		}

		public UInt64? Frequency_Object
		{
			get { return ManagementObject["Frequency_Object"] as UInt64?; }
			set { ManagementObject["Frequency_Object"] = value; }
		}

		public UInt64? Frequency_PerfTime
		{
			get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
			set { ManagementObject["Frequency_PerfTime"] = value; }
		}

		public UInt64? Frequency_Sys100NS
		{
			get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
			set { ManagementObject["Frequency_Sys100NS"] = value; }
		}

		public String Name
		{
			get { return ManagementObject["Name"] as string; }
			set { ManagementObject["Name"] = value; }
		}

		public UInt64? Timestamp_Object
		{
			get { return ManagementObject["Timestamp_Object"] as UInt64?; }
			set { ManagementObject["Timestamp_Object"] = value; }
		}

		public UInt64? Timestamp_PerfTime
		{
			get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
			set { ManagementObject["Timestamp_PerfTime"] = value; }
		}

		public UInt64? Timestamp_Sys100NS
		{
			get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
			set { ManagementObject["Timestamp_Sys100NS"] = value; }
		}

		public UInt64? UserPC
		{
			// UserPC comes back null if WMI supplies no value or a type other than UInt64. A write
			// only changes the local copy, since no Put call follows here.
			get { return ManagementObject["UserPC"] as UInt64?; }
			set { ManagementObject["UserPC"] = value; }
		}

		public Win32_PerfFormattedData_PerfProc_ThreadDetails_Costly(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static IList<Win32_PerfFormattedData_PerfProc_ThreadDetails_Costly> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var results = new List<Win32_PerfFormattedData_PerfProc_ThreadDetails_Costly>();

			var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
			scope.Connect();
			
			var queryString = "select * from Win32_PerfFormattedData_PerfProc_ThreadDetails_Costly";
			// An empty or null filter leaves a plain select-all query; otherwise " where " plus
			// the filter text is appended unchanged.
			if(filter != null && filter.Length > 0)
			{
				queryString += " where " + filter;
			}

			var query = new ObjectQuery(queryString);

			using (var searcher = new ManagementObjectSearcher(scope, query))
			{
				// The integer lands in the minutes argument of TimeSpan, so 20 gives a 20-minute
				// limit on the query itself.
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

				using (var queryCollection = searcher.Get())
				{
					foreach (ManagementObject mi in queryCollection)
					{
						results.Add(new Win32_PerfFormattedData_PerfProc_ThreadDetails_Costly(mi));
					}
				}
			}

			return results;
		}
	}
} 
