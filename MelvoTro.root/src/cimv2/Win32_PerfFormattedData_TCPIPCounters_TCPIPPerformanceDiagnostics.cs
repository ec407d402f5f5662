/*
 * Wraps one WMI result row of the TCP/IP fast-path diagnostics performance class so its counters
 * can be read as typed C# properties. GetInstances connects to the root\cimv2 namespace on the
 * named machine, runs a select-all WQL query with an optional where clause, and wraps each
 * returned ManagementObject in a new instance. Every property reads or writes the wrapped object
 * through its string indexer, so the ManagementObject must be set before any property is touched.
 * Nothing is cached, so each get goes back to the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;

//Namespace: ROOT\CIMV2
namespace MelvoTro.root.cimv2
{
	///<summary>The Win32_PerfFormattedData_TCPIPCounters_TCPIPPerformanceDiagnostics WMI class represents the state of several TCP/IP performance enhancements known as fast paths.</summary>
	public class Win32_PerfFormattedData_TCPIPCounters_TCPIPPerformanceDiagnostics
	{
		/// <summary>
		/// Backing object shared by every property below. If it is null, every getter and setter
		/// throws NullReferenceException. Replacing it makes all properties read from the new
		/// object from then on.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// Getters use 'as', so a null WMI value comes back as null rather than throwing. A string
		/// property also returns null when the stored value is not a string.
		/// </summary>
		public string Caption
		{
			get { return ManagementObject["Caption"] as string; }
			set { ManagementObject["Caption"] = value; }
		}
		/// <summary>
		/// For the uint? counters, 'as uint?' gives a value only when the stored object is a boxed
		/// UInt32. A null value, or one boxed as any other numeric type, gives null, so null here
		/// does not by itself mean zero. Setters only change the in-memory ManagementObject,
		/// because no code in this class calls Put.
		/// </summary>
		public uint? Deniedconnectorsendrequestsinlowpowermode
		{
			get { return ManagementObject["Deniedconnectorsendrequestsinlowpowermode"] as uint?; }
			set { ManagementObject["Deniedconnectorsendrequestsinlowpowermode"] = value; }
		}
		public string Description
		{
			get { return ManagementObject["Description"] as string; }
			set { ManagementObject["Description"] = value; }
		}
		/// <summary>
		/// The Frequency_* and Timestamp_* properties are read with 'as ulong?'. They come back
		/// non-null only when WMI stores them as boxed UInt64, just as the counters need UInt32.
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
		/// <summary>
		/// The IPv4 and IPv6 properties below come in pairs: one name containing 'Persec' and the
		/// same name without it. Each is read from its own WMI property, and the class never
		/// combines the two.
		/// </summary>
		public uint? IPv4NBLsindicatedwithlowresourceflag
		{
			get { return ManagementObject["IPv4NBLsindicatedwithlowresourceflag"] as uint?; }
			set { ManagementObject["IPv4NBLsindicatedwithlowresourceflag"] = value; }
		}
		public uint? IPv4NBLsindicatedwithoutprevalidation
		{
			get { return ManagementObject["IPv4NBLsindicatedwithoutprevalidation"] as uint?; }
			set { ManagementObject["IPv4NBLsindicatedwithoutprevalidation"] = value; }
		}
		public uint? IPv4NBLsPersecindicatedwithlowresourceflag
		{
			get { return ManagementObject["IPv4NBLsPersecindicatedwithlowresourceflag"] as uint?; }
			set { ManagementObject["IPv4NBLsPersecindicatedwithlowresourceflag"] = value; }
		}
		public uint? IPv4NBLsPersecindicatedwithoutprevalidation
		{
			get { return ManagementObject["IPv4NBLsPersecindicatedwithoutprevalidation"] as uint?; }
			set { ManagementObject["IPv4NBLsPersecindicatedwithoutprevalidation"] = value; }
		}
		public uint? IPv4NBLsPersectreatedasnonprevalidated
		{
			get { return ManagementObject["IPv4NBLsPersectreatedasnonprevalidated"] as uint?; }
			set { ManagementObject["IPv4NBLsPersectreatedasnonprevalidated"] = value; }
		}
		public uint? IPv4NBLstreatedasnonprevalidated
		{
			get { return ManagementObject["IPv4NBLstreatedasnonprevalidated"] as uint?; }
			set { ManagementObject["IPv4NBLstreatedasnonprevalidated"] = value; }
		}
		public uint? IPv4outboundNBLsnotprocessedviafastpath
		{
			get { return ManagementObject["IPv4outboundNBLsnotprocessedviafastpath"] as uint?; }
			set { ManagementObject["IPv4outboundNBLsnotprocessedviafastpath"] = value; }
		}
		public uint? IPv4outboundNBLsPersecnotprocessedviafastpath
		{
			get { return ManagementObject["IPv4outboundNBLsPersecnotprocessedviafastpath"] as uint?; }
			set { ManagementObject["IPv4outboundNBLsPersecnotprocessedviafastpath"] = value; }
		}
		public uint? IPv6NBLsindicatedwithlowresourceflag
		{
			get { return ManagementObject["IPv6NBLsindicatedwithlowresourceflag"] as uint?; }
			set { ManagementObject["IPv6NBLsindicatedwithlowresourceflag"] = value; }
		}
		public uint? IPv6NBLsindicatedwithoutprevalidation
		{
			get { return ManagementObject["IPv6NBLsindicatedwithoutprevalidation"] as uint?; }
			set { ManagementObject["IPv6NBLsindicatedwithoutprevalidation"] = value; }
		}
		public uint? IPv6NBLsPersecindicatedwithlowresourceflag
		{
			get { return ManagementObject["IPv6NBLsPersecindicatedwithlowresourceflag"] as uint?; }
			set { ManagementObject["IPv6NBLsPersecindicatedwithlowresourceflag"] = value; }
		}
		public uint? IPv6NBLsPersecindicatedwithoutprevalidation
		{
			get { return ManagementObject["IPv6NBLsPersecindicatedwithoutprevalidation"] as uint?; }
			set { ManagementObject["IPv6NBLsPersecindicatedwithoutprevalidation"] = value; }
		}
		public uint? IPv6NBLsPersectreatedasnonprevalidated
		{
			get { return ManagementObject["IPv6NBLsPersectreatedasnonprevalidated"] as uint?; }
			set { ManagementObject["IPv6NBLsPersectreatedasnonprevalidated"] = value; }
		}
		public uint? IPv6NBLstreatedasnonprevalidated
		{
			get { return ManagementObject["IPv6NBLstreatedasnonprevalidated"] as uint?; }
			set { ManagementObject["IPv6NBLstreatedasnonprevalidated"] = value; }
		}
		public uint? IPv6outboundNBLsnotprocessedviafastpath
		{
			get { return ManagementObject["IPv6outboundNBLsnotprocessedviafastpath"] as uint?; }
			set { ManagementObject["IPv6outboundNBLsnotprocessedviafastpath"] = value; }
		}
		public uint? IPv6outboundNBLsPersecnotprocessedviafastpath
		{
			get { return ManagementObject["IPv6outboundNBLsPersecnotprocessedviafastpath"] as uint?; }
			set { ManagementObject["IPv6outboundNBLsPersecnotprocessedviafastpath"] = value; }
		}
		public string Name
		{
			get { return ManagementObject["Name"] as string; }
			set { ManagementObject["Name"] = value; }
		}
		public uint? TCPconnectrequestsfallenoffloopbackfastpath
		{
			get { return ManagementObject["TCPconnectrequestsfallenoffloopbackfastpath"] as uint?; }
			set { ManagementObject["TCPconnectrequestsfallenoffloopbackfastpath"] = value; }
		}
		public uint? TCPconnectrequestsPersecfallenoffloopbackfastpath
		{
			get { return ManagementObject["TCPconnectrequestsPersecfallenoffloopbackfastpath"] as uint?; }
			set { ManagementObject["TCPconnectrequestsPersecfallenoffloopbackfastpath"] = value; }
		}
		public uint? TCPinboundsegmentsnotprocessedviafastpath
		{
			get { return ManagementObject["TCPinboundsegmentsnotprocessedviafastpath"] as uint?; }
			set { ManagementObject["TCPinboundsegmentsnotprocessedviafastpath"] = value; }
		}
		public uint? TCPinboundsegmentsPersecnotprocessedviafastpath
		{
			get { return ManagementObject["TCPinboundsegmentsPersecnotprocessedviafastpath"] as uint?; }
			set { ManagementObject["TCPinboundsegmentsPersecnotprocessedviafastpath"] = value; }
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
		/// Stores the given reference as is, with no null check and no check of its WMI class. The
		/// instance then reads from that same object, not from a copy.
		/// </summary>
		public Win32_PerfFormattedData_TCPIPCounters_TCPIPPerformanceDiagnostics(ManagementObject obj) { ManagementObject = obj; }
		/// <summary>
		/// Builds a new list on every call. An empty result set gives an empty list, not null. With
		/// the default arguments the query runs against the local machine with no where clause.
		/// </summary>
		public static IList<Win32_PerfFormattedData_TCPIPCounters_TCPIPPerformanceDiagnostics> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_PerfFormattedData_TCPIPCounters_TCPIPPerformanceDiagnostics> instances = new List<Win32_PerfFormattedData_TCPIPCounters_TCPIPPerformanceDiagnostics>();
			// With computerName "." the path becomes \\.\root\cimv2, the local machine. A host
			// name such as server1 gives \\server1\root\cimv2.
			ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Connects before the searcher is built. A connection failure throws straight out of
			// GetInstances, since nothing here catches it.
			scope.Connect();
			string queryString = @"select * from Win32_PerfFormattedData_TCPIPCounters_TCPIPPerformanceDiagnostics";
			// The filter is appended verbatim as WQL after ' where '. For example, filter "Name =
			// 'x'" yields select * from
			// Win32_PerfFormattedData_TCPIPCounters_TCPIPPerformanceDiagnostics where Name = 'x'.
			// A null or empty filter leaves the query unfiltered.
			if (!String.IsNullOrEmpty(filter))
				queryString += @" where " + filter;
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			// TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the default of
			// 20 means a 20-minute limit. The limit applies to the query options only; Connect has
			// already run by this point.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			// Get runs the query here. Each result object is passed directly to the constructor,
			// so each list item wraps the object the searcher returned.
			foreach (ManagementObject obj in searcher.Get())
			{
				instances.Add(new Win32_PerfFormattedData_TCPIPCounters_TCPIPPerformanceDiagnostics(obj));
			}
			return instances;
		}
	}
}
