/*
 * Wraps one result row of the raw UDPv6 performance class. Each typed property reads or writes the
 * wrapped ManagementObject's indexer, so that object must be assigned before use. GetInstances
 * connects to root\cimv2 on the named machine and queries all instances, optionally narrowed by a
 * WQL condition. It wraps each result in a new instance and returns a fresh list, which is empty
 * when there are no matches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;

//Namespace: ROOT\CIMV2
namespace MelvoTro.root.cimv2
{
	public class Win32_PerfRawData_Tcpip_UDPv6
	{
		public ManagementObject ManagementObject { get; set; }
		public string Caption
		{
			get { return ManagementObject["Caption"] as string; }
			set { ManagementObject["Caption"] = value; }
		}
		/// <summary>
		/// Values are returned as stored, with no rate computed by this class, so per-second
		/// figures need two samples compared by the caller. 'as uint?' gives null when the value is
		/// missing or is not a boxed UInt32.
		/// </summary>
		public uint? DatagramsNoPortPersec
		{
			get { return ManagementObject["DatagramsNoPortPersec"] as uint?; }
			set { ManagementObject["DatagramsNoPortPersec"] = value; }
		}
		public uint? DatagramsPersec
		{
			get { return ManagementObject["DatagramsPersec"] as uint?; }
			set { ManagementObject["DatagramsPersec"] = value; }
		}
		public uint? DatagramsReceivedErrors
		{
			get { return ManagementObject["DatagramsReceivedErrors"] as uint?; }
			set { ManagementObject["DatagramsReceivedErrors"] = value; }
		}
		public uint? DatagramsReceivedPersec
		{
			get { return ManagementObject["DatagramsReceivedPersec"] as uint?; }
			set { ManagementObject["DatagramsReceivedPersec"] = value; }
		}
		public uint? DatagramsSentPersec
		{
			get { return ManagementObject["DatagramsSentPersec"] as uint?; }
			set { ManagementObject["DatagramsSentPersec"] = value; }
		}
		public string Description
		{
			get { return ManagementObject["Description"] as string; }
			set { ManagementObject["Description"] = value; }
		}
		/// <summary>
		/// These 64-bit properties are non-null only when stored as boxed UInt64. All setters edit
		/// just the local object, because nothing here calls Put.
		/// </summary>
		public ulong? Frequency_Object
		{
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
		/// <summary>
		/// Stores the reference without a null check. Later property access depends on it being
		/// non-null.
		/// </summary>
		public Win32_PerfRawData_Tcpip_UDPv6(ManagementObject obj) { ManagementObject = obj; }
		public static IList<Win32_PerfRawData_Tcpip_UDPv6> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_PerfRawData_Tcpip_UDPv6> instances = new List<Win32_PerfRawData_Tcpip_UDPv6>();
			// computerName "." gives \\.\root\cimv2, the local machine. Exceptions from Connect
			// are not caught here.
			ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			string queryString = @"select * from Win32_PerfRawData_Tcpip_UDPv6";
			if (!String.IsNullOrEmpty(filter))
				queryString += @" where " + filter;
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			// Minutes, not seconds: the default of 20 allows 20 minutes for the query, applied
			// after Connect.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject obj in searcher.Get())
			{
				instances.Add(new Win32_PerfRawData_Tcpip_UDPv6(obj));
			}
			return instances;
		}
	}
}
