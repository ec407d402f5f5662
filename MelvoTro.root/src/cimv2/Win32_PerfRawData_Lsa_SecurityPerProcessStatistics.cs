/*
 * Wraps rows of the Win32_PerfRawData_Lsa_SecurityPerProcessStatistics WMI class, which carries
 * two uint handle counts and raw timing fields. GetInstances connects to root\cimv2 on a chosen
 * machine and appends any where clause to a WQL select. It wraps each returned ManagementObject
 * inside using blocks that dispose the searcher and the results. Each property reads or writes the
 * same-named value of the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Management;
namespace MelvoTro.root.cimv2
{
	public class Win32_PerfRawData_Lsa_SecurityPerProcessStatistics {
		public ManagementObject ManagementObject { get; set; }
		public string Caption {
			get {
				return ManagementObject["Caption"] as string ;
			}
			set {
				ManagementObject["Caption"] = value;
			}
		}

		public uint? ContextHandles {
			get {
				// Null comes back when the value is null or is not boxed as a uint; the cast never
				// throws.
				return ManagementObject["ContextHandles"] as uint? ;
			}
			set {
				// The assignment only updates the in-memory object; nothing in this class sends it
				// to WMI.
				ManagementObject["ContextHandles"] = value;
			}
		}

		public uint? CredentialHandles {
			get {
				return ManagementObject["CredentialHandles"] as uint? ;
			}
			set {
				ManagementObject["CredentialHandles"] = value;
			}
		}

		public string Description {
			get {
				return ManagementObject["Description"] as string ;
			}
			set {
				ManagementObject["Description"] = value;
			}
		}

		public ulong? Frequency_Object {
			get {
				return ManagementObject["Frequency_Object"] as ulong? ;
			}
			set {
				ManagementObject["Frequency_Object"] = value;
			}
		}

		public ulong? Frequency_PerfTime {
			get {
				return ManagementObject["Frequency_PerfTime"] as ulong? ;
			}
			set {
				ManagementObject["Frequency_PerfTime"] = value;
			}
		}

		public ulong? Frequency_Sys100NS {
			get {
				return ManagementObject["Frequency_Sys100NS"] as ulong? ;
			}
			set {
				ManagementObject["Frequency_Sys100NS"] = value;
			}
		}

		public string Name {
			get {
				return ManagementObject["Name"] as string ;
			}
			set {
				ManagementObject["Name"] = value;
			}
		}

		public ulong? Timestamp_Object {
			get {
				return ManagementObject["Timestamp_Object"] as ulong? ;
			}
			set {
				ManagementObject["Timestamp_Object"] = value;
			}
		}

		public ulong? Timestamp_PerfTime {
			get {
				return ManagementObject["Timestamp_PerfTime"] as ulong? ;
			}
			set {
				ManagementObject["Timestamp_PerfTime"] = value;
			}
		}

		public ulong? Timestamp_Sys100NS {
			get {
				return ManagementObject["Timestamp_Sys100NS"] as ulong? ;
			}
			set {
				ManagementObject["Timestamp_Sys100NS"] = value;
			}
		}

		public Win32_PerfRawData_Lsa_SecurityPerProcessStatistics(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static IList<Win32_PerfRawData_Lsa_SecurityPerProcessStatistics> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<Win32_PerfRawData_Lsa_SecurityPerProcessStatistics>();
			// The default computerName "." gives \\.\root\cimv2, the local machine.
			var scope = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
			scope.Connect();
			string query = "select * from Win32_PerfRawData_Lsa_SecurityPerProcessStatistics";
			if(!string.IsNullOrEmpty(filter))
			{
				query = $"{query} where {filter}";
			}
			var wmiQuery = new ObjectQuery(query);
			using (var searcher = new ManagementObjectSearcher(scope, wmiQuery))
			{
				// This is minutes, not seconds: TimeSpan(0, connectTimeout, 0) turns the default
				// 20 into 20 minutes for the query.
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				using (var results = searcher.Get())
				{
					// Each row is wrapped before the using blocks end and dispose the collection
					// and the searcher.
					foreach(ManagementObject obj in results)
					{
						var instance = new Win32_PerfRawData_Lsa_SecurityPerProcessStatistics(obj);
						instances.Add(instance);
					}
				}
			}
			return instances;
		}
	}
}
