using System;
using System.Net.NetworkInformation;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2
{

	// C# Version 5.11.2605 Class Win32_PerfFormattedData_Counters_DNS64Global for CIM_Class
	public class Win32_PerfFormattedData_Counters_DNS64Global
	{
		public ManagementObject ManagementObject { get; set; }

		#region Properties

		// Property AAAAqueriesFailed of datatype UInt64 with NULL value.
		public ulong? AAAAqueriesFailed { get { return ManagementObject["AAAAqueriesFailed"] as ulong?; } set { ManagementObject["AAAAqueriesFailed"] = value; } }

		// Property AAAAqueriesSuccessful of datatype UInt64 with NULL value.
		public ulong? AAAAqueriesSuccessful { get { return ManagementObject["AAAAqueriesSuccessful"] as ulong?; } set { ManagementObject["AAAAqueriesSuccessful"] = value; } }

		// Property AAAASynthesizedrecords of datatype UInt64 with NULL value.
		public ulong? AAAASynthesizedrecords { get { return ManagementObject["AAAASynthesizedrecords"] as ulong?; } set { ManagementObject["AAAASynthesizedrecords"] = value; } }

		// Property Caption of datatype String with NULL value.
		public string Caption { get { return ManagementObject["Caption"] as string; } set { ManagementObject["Caption"] = value; } } 

		// Property Description of datatype String with NULL value.
		public string Description { get { return ManagementObject["Description"] as string; } set { ManagementObject["Description"] = value; } } 

		// Property Frequency_Object of datatype UInt64 with NULL value.
		public ulong? Frequency_Object { get { return ManagementObject["Frequency_Object"] as ulong?; } set { ManagementObject["Frequency_Object"] = value; } }

		// Property Frequency_PerfTime of datatype UInt64 with NULL value.
		public ulong? Frequency_PerfTime { get { return ManagementObject["Frequency_PerfTime"] as ulong?; } set { ManagementObject["Frequency_PerfTime"] = value; } }

		// Property Frequency_Sys100NS of datatype UInt64 with NULL value.
		public ulong? Frequency_Sys100NS { get { return ManagementObject["Frequency_Sys100NS"] as ulong?; } set { ManagementObject["Frequency_Sys100NS"] = value; } }

		// Property IP6ARPAqueriesMatched of datatype UInt64 with NULL value.
		public ulong? IP6ARPAqueriesMatched { get { return ManagementObject["IP6ARPAqueriesMatched"] as ulong?; } set { ManagementObject["IP6ARPAqueriesMatched"] = value; } }

		// Property Name of datatype String with NULL value.
		public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } } 

		// Property OtherqueriesFailed of datatype UInt64 with NULL value.
		public ulong? OtherqueriesFailed { get { return ManagementObject["OtherqueriesFailed"] as ulong?; } set { ManagementObject["OtherqueriesFailed"] = value; } }

		// Property OtherqueriesSuccessful of datatype UInt64 with NULL value.
		public ulong? OtherqueriesSuccessful { get { return ManagementObject["OtherqueriesSuccessful"] as ulong?; } set { ManagementObject["OtherqueriesSuccessful"] = value; } }

		// Property Timestamp_Object of datatype UInt64 with NULL value.
		public ulong? Timestamp_Object { get { return ManagementObject["Timestamp_Object"] as ulong?; } set { ManagementObject["Timestamp_Object"] = value; } }

		// Property Timestamp_PerfTime of datatype UInt64 with NULL value.
		public ulong? Timestamp_PerfTime { get { return ManagementObject["Timestamp_PerfTime"] as ulong?; } set { ManagementObject["Timestamp_PerfTime"] = value; } }

		// Property Timestamp_Sys100NS of datatype UInt64 with NULL value.
		public ulong? Timestamp_Sys100NS { get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; } set { ManagementObject["Timestamp_Sys100NS"] = value; } }
		#endregion Properties

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the Win32_PerfFormattedData_Counters_DNS64Global class.
		/// </summary>
		public Win32_PerfFormattedData_Counters_DNS64Global(ManagementObject obj) { ManagementObject = obj; }
		#endregion Constructors

		#region Methods

		/// <summary>
		/// Retrieves all instances of Win32_PerfFormattedData_Counters_DNS64Global.
		/// </summary>
		/// <param name="computerName">Name of the computer.</param>
		/// <param name="filter">Condition to apply to get a subset of Win32_PerfFormattedData_Counters_DNS64Global instances.</param>
		/// <param name="connectTimeout">Timeout in minutes for the WMI query.</param>
		/// <returns>Collection of Win32_PerfFormattedData_Counters_DNS64Global instances.</returns>
		public static IList<Win32_PerfFormattedData_Counters_DNS64Global> GetInstances(string computerName=".", string filter="", int connectTimeout = 20)
		{
			List<Win32_PerfFormattedData_Counters_DNS64Global> result = new List<Win32_PerfFormattedData_Counters_DNS64Global>();
			ManagementScope scope = new ManagementScope($@"\\{computerName}\root\cimv2");
			scope.Connect();
			string wql = $@"select * from Win32_PerfFormattedData_Counters_DNS64Global";
			if (!string.IsNullOrEmpty(filter)) wql += $@" where {filter}";
			ObjectQuery query = new ObjectQuery(wql);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach(ManagementObject mObj in searcher.Get())
				result.Add(new Win32_PerfFormattedData_Counters_DNS64Global(mObj));
			return result;
		}
		#endregion Methods

	}
}
