/*
 * Wraps one WMI instance of Win32_PerfRawData_ConfigMgr2012Console_ConfigMgr2012Console in
 * root\cimv2 and exposes its fields as nullable UInt32, UInt64 and string properties. GetInstances
 * opens the namespace on the chosen computer, selects that class and wraps each returned
 * ManagementObject. Each property then goes straight to that held object by field name, so reads
 * show its current contents.
 */
using System;
using System.Net.NetworkInformation;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2
{

	// C# Version 5.11.2605 Class Win32_PerfRawData_ConfigMgr2012Console_ConfigMgr2012Console for CIM_Class
	public class Win32_PerfRawData_ConfigMgr2012Console_ConfigMgr2012Console
	{
		/// <summary>
		/// Every property reads and writes through this object's indexer. The as casts turn a null
		/// value, or one boxed as another type, into null; for example, a UInt64 stored under
		/// Numberresultobjectsinmemory reads as null. Setters change only this local object,
		/// because nothing here calls Put.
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

		// Property LastBuildActionevaluationtimems of type System.UInt64
		public ulong? LastBuildActionevaluationtimems { get { return ManagementObject["LastBuildActionevaluationtimems"] as ulong?; } set { ManagementObject["LastBuildActionevaluationtimems"] = value; } }

		// Property LastStateActionevaluationtimems of type System.UInt64
		public ulong? LastStateActionevaluationtimems { get { return ManagementObject["LastStateActionevaluationtimems"] as ulong?; } set { ManagementObject["LastStateActionevaluationtimems"] = value; } }

		// Property Name of type System.String
		public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } } 

		// Property Numberexceptions of type System.UInt32
		public uint? Numberexceptions { get { return ManagementObject["Numberexceptions"] as uint?; } set { ManagementObject["Numberexceptions"] = value; } }

		// Property Numberimages of type System.UInt32
		public uint? Numberimages { get { return ManagementObject["Numberimages"] as uint?; } set { ManagementObject["Numberimages"] = value; } }

		// Property Numberresultobjectsinmemory of type System.UInt32
		public uint? Numberresultobjectsinmemory { get { return ManagementObject["Numberresultobjectsinmemory"] as uint?; } set { ManagementObject["Numberresultobjectsinmemory"] = value; } }

		// Property NumberViewDescriptions of type System.UInt32
		public uint? NumberViewDescriptions { get { return ManagementObject["NumberViewDescriptions"] as uint?; } set { ManagementObject["NumberViewDescriptions"] = value; } }

		// Property Timestamp_Object of type System.UInt64
		public ulong? Timestamp_Object { get { return ManagementObject["Timestamp_Object"] as ulong?; } set { ManagementObject["Timestamp_Object"] = value; } }

		// Property Timestamp_PerfTime of type System.UInt64
		public ulong? Timestamp_PerfTime { get { return ManagementObject["Timestamp_PerfTime"] as ulong?; } set { ManagementObject["Timestamp_PerfTime"] = value; } }

		// Property Timestamp_Sys100NS of type System.UInt64
		public ulong? Timestamp_Sys100NS { get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; } set { ManagementObject["Timestamp_Sys100NS"] = value; } }
		#endregion Properties

		#region Constructors
		/// <summary>
		/// Stores obj without a null check. A null argument only shows up as a
		/// NullReferenceException when a property is first used.
		/// </summary>
		public Win32_PerfRawData_ConfigMgr2012Console_ConfigMgr2012Console(ManagementObject obj) { ManagementObject = obj; }
		#endregion Constructors

		#region Methods
		/// <summary>
		/// Returns a fully populated list, which is empty rather than null when nothing matches.
		/// Errors from Connect, the query or the enumeration are not caught and reach the caller.
		/// </summary>
		public static IList<Win32_PerfRawData_ConfigMgr2012Console_ConfigMgr2012Console> GetInstances(string computerName=".", string filter="", int connectTimeout = 20)
		{
			List<Win32_PerfRawData_ConfigMgr2012Console_ConfigMgr2012Console> result = new List<Win32_PerfRawData_ConfigMgr2012Console_ConfigMgr2012Console>();
			// The default "." addresses the local machine, giving \\.\root\cimv2.
			ManagementScope scope = new ManagementScope($@"\\{computerName}\root\cimv2");
			scope.Connect();
			string wql = $@"select * from Win32_PerfRawData_ConfigMgr2012Console_ConfigMgr2012Console";
			// The filter is added verbatim, so it must be a WQL condition. For example,
			// "NumberViewDescriptions > 0" gives "select * from ... where NumberViewDescriptions >
			// 0". A null or empty filter selects every instance.
			if (!string.IsNullOrEmpty(filter)) wql += $@" where {filter}";
			ObjectQuery query = new ObjectQuery(wql);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			// TimeSpan(hours, minutes, seconds) makes connectTimeout a number of minutes, 20 by
			// default. It is set after scope.Connect, so it limits the query rather than the
			// connection.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach(ManagementObject mObj in searcher.Get())
				result.Add(new Win32_PerfRawData_ConfigMgr2012Console_ConfigMgr2012Console(mObj));
			return result;
		}
		#endregion Methods

	}
}
