/*
 * Wraps one WMI instance of Win32_PerfRawData_Counters_AppVClientStreamedDataPercentage in
 * root\cimv2. GetInstances queries that class on a chosen computer and wraps each result. The
 * properties read and write fields of the held ManagementObject by name, so the wrapper stores no
 * values itself.
 */
using System;
using System.Net.NetworkInformation;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2
{

	// C# Version 5.11.2605 Class Win32_PerfRawData_Counters_AppVClientStreamedDataPercentage for CIM_Class
	public class Win32_PerfRawData_Counters_AppVClientStreamedDataPercentage
	{
		/// <summary>
		/// Supplies every property value. Getters use as, so a null field reads as null, as does a
		/// value boxed as another type, such as a UInt64 under PrimaryFeaturePercentStreamed.
		/// Setters alter only this local object, as nothing here calls Put.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		#region Properties

		// Property Caption of type System.String
		public string Caption { get { return ManagementObject["Caption"] as string; } set { ManagementObject["Caption"] = value; } } 

		// Property Description of type System.String
		public string Description { get { return ManagementObject["Description"] as string; } set { ManagementObject["Description"] = value; } } 

		// Property Frequency_Object of type System.UInt64
		public ulong? Frequency_Object { get { return ManagementObject["Frequency_Object"] as ulong?; } set { ManagementObject["Frequency_Object"] = value; } }

		// Property Frequency_PerfTime of type System.UInt64
		public ulong? Frequency_PerfTime { get { return ManagementObject["Frequency_PerfTime"] as ulong?; } set { ManagementObject["Frequency_PerfTime"] = value; } }

		// Property Frequency_Sys100NS of type System.UInt64
		public ulong? Frequency_Sys100NS { get { return ManagementObject["Frequency_Sys100NS"] as ulong?; } set { ManagementObject["Frequency_Sys100NS"] = value; } }

		// Property Name of type System.String
		public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } } 

		// Property PrimaryFeaturePercentStreamed of type System.UInt32
		public uint? PrimaryFeaturePercentStreamed { get { return ManagementObject["PrimaryFeaturePercentStreamed"] as uint?; } set { ManagementObject["PrimaryFeaturePercentStreamed"] = value; } }

		// Property Timestamp_Object of type System.UInt64
		public ulong? Timestamp_Object { get { return ManagementObject["Timestamp_Object"] as ulong?; } set { ManagementObject["Timestamp_Object"] = value; } }

		// Property Timestamp_PerfTime of type System.UInt64
		public ulong? Timestamp_PerfTime { get { return ManagementObject["Timestamp_PerfTime"] as ulong?; } set { ManagementObject["Timestamp_PerfTime"] = value; } }

		// Property Timestamp_Sys100NS of type System.UInt64
		public ulong? Timestamp_Sys100NS { get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; } set { ManagementObject["Timestamp_Sys100NS"] = value; } }
		#endregion Properties

		#region Constructors
		public Win32_PerfRawData_Counters_AppVClientStreamedDataPercentage(ManagementObject obj) { ManagementObject = obj; }
		#endregion Constructors

		#region Methods
		/// <summary>
		/// Returns a fully built list, which is empty rather than null when nothing matches.
		/// Exceptions from connecting, querying or enumerating are not caught.
		/// </summary>
		public static IList<Win32_PerfRawData_Counters_AppVClientStreamedDataPercentage> GetInstances(string computerName=".", string filter="", int connectTimeout = 20)
		{
			List<Win32_PerfRawData_Counters_AppVClientStreamedDataPercentage> result = new List<Win32_PerfRawData_Counters_AppVClientStreamedDataPercentage>();
			ManagementScope scope = new ManagementScope($@"\\{computerName}\root\cimv2");
			scope.Connect();
			string wql = $@"select * from Win32_PerfRawData_Counters_AppVClientStreamedDataPercentage";
			// The filter is inserted verbatim after where. For example,
			// "PrimaryFeaturePercentStreamed = 100" yields "select * from ... where
			// PrimaryFeaturePercentStreamed = 100". A null or empty filter omits the where clause.
			if (!string.IsNullOrEmpty(filter)) wql += $@" where {filter}";
			ObjectQuery query = new ObjectQuery(wql);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			// TimeSpan(0, connectTimeout, 0) treats the argument as minutes, so the default is 20
			// minutes. It is applied after Connect and bounds only the query.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach(ManagementObject mObj in searcher.Get())
				result.Add(new Win32_PerfRawData_Counters_AppVClientStreamedDataPercentage(mObj));
			return result;
		}
		#endregion Methods

	}
}
