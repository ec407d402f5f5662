/*
 * Wraps rows of the Win32_PerfRawData_Lsa_SecuritySystemWideStatistics WMI class, which holds
 * 32-bit uint counts plus 64-bit Frequency_ and Timestamp_ fields from the raw performance data.
 * GetInstances connects to root\cimv2 and runs a WQL select with an optional where clause supplied
 * by the caller. It wraps each returned ManagementObject and disposes the searcher and the result
 * collection. All state lives in the wrapped object, and each property reads or writes its value
 * by WMI property name. These are raw values, so a caller who wants rates must take two samples
 * and combine them with the timing fields.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Management;
namespace MelvoTro.root.cimv2
{
	public class Win32_PerfRawData_Lsa_SecuritySystemWideStatistics {
		/// <summary>
		/// Every property shares this object; if it is left null, every accessor throws
		/// NullReferenceException.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }
		public uint? ActiveSchannelSessionCacheEntries {
			get {
				return ManagementObject["ActiveSchannelSessionCacheEntries"] as uint? ;
			}
			set {
				ManagementObject["ActiveSchannelSessionCacheEntries"] = value;
			}
		}

		public string Caption {
			get {
				return ManagementObject["Caption"] as string ;
			}
			set {
				ManagementObject["Caption"] = value;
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

		public uint? DigestAuthentications {
			get {
				return ManagementObject["DigestAuthentications"] as uint? ;
			}
			set {
				ManagementObject["DigestAuthentications"] = value;
			}
		}

		public uint? ForwardedKerberosRequests {
			get {
				// This is the raw reading as stored in the row; the wrapper does no arithmetic on
				// it.
				return ManagementObject["ForwardedKerberosRequests"] as uint? ;
			}
			set {
				ManagementObject["ForwardedKerberosRequests"] = value;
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
			// Together with Timestamp_PerfTime, this gives the elapsed time between two samples:
			// seconds = (t2 - t1) / Frequency_PerfTime.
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

		public uint? KDCarmoredASRequests {
			get {
				return ManagementObject["KDCarmoredASRequests"] as uint? ;
			}
			set {
				ManagementObject["KDCarmoredASRequests"] = value;
			}
		}

		public uint? KDCarmoredTGSRequests {
			get {
				return ManagementObject["KDCarmoredTGSRequests"] as uint? ;
			}
			set {
				ManagementObject["KDCarmoredTGSRequests"] = value;
			}
		}

		public uint? KDCASRequests {
			get {
				return ManagementObject["KDCASRequests"] as uint? ;
			}
			set {
				ManagementObject["KDCASRequests"] = value;
			}
		}

		public uint? KDCclaimsawareASRequests {
			get {
				return ManagementObject["KDCclaimsawareASRequests"] as uint? ;
			}
			set {
				ManagementObject["KDCclaimsawareASRequests"] = value;
			}
		}

		public uint? KDCclaimsawareserviceassertedidentityTGSrequests {
			get {
				return ManagementObject["KDCclaimsawareserviceassertedidentityTGSrequests"] as uint? ;
			}
			set {
				ManagementObject["KDCclaimsawareserviceassertedidentityTGSrequests"] = value;
			}
		}

		public uint? KDCclaimsawareTGSRequests {
			get {
				return ManagementObject["KDCclaimsawareTGSRequests"] as uint? ;
			}
			set {
				ManagementObject["KDCclaimsawareTGSRequests"] = value;
			}
		}

		public uint? KDCclassictypeconstraineddelegationTGSRequests {
			get {
				return ManagementObject["KDCclassictypeconstraineddelegationTGSRequests"] as uint? ;
			}
			set {
				// The setter assigns to the in-memory object only; Put is never called, so WMI
				// keeps its own value.
				ManagementObject["KDCclassictypeconstraineddelegationTGSRequests"] = value;
			}
		}

		public uint? KDCresourcetypeconstraineddelegationTGSRequests {
			get {
				return ManagementObject["KDCresourcetypeconstraineddelegationTGSRequests"] as uint? ;
			}
			set {
				ManagementObject["KDCresourcetypeconstraineddelegationTGSRequests"] = value;
			}
		}

		public uint? KDCTGSRequests {
			get {
				return ManagementObject["KDCTGSRequests"] as uint? ;
			}
			set {
				ManagementObject["KDCTGSRequests"] = value;
			}
		}

		public uint? KerberosAuthentications {
			get {
				// For an event count, a rate needs two samples. For example, readings of 1000 and
				// 1600 taken 30,000,000 Timestamp_PerfTime ticks apart, at a Frequency_PerfTime of
				// 10,000,000, give 600 / 3 s = 200 per second.
				return ManagementObject["KerberosAuthentications"] as uint? ;
			}
			set {
				ManagementObject["KerberosAuthentications"] = value;
			}
		}

		public string Name {
			get {
				return ManagementObject["Name"] as string ;
			}
			set {
				// Name is read with as string, so a value that is not a string returns null.
				ManagementObject["Name"] = value;
			}
		}

		public uint? NTLMAuthentications {
			get {
				return ManagementObject["NTLMAuthentications"] as uint? ;
			}
			set {
				ManagementObject["NTLMAuthentications"] = value;
			}
		}

		public uint? SchannelSessionCacheEntries {
			get {
				return ManagementObject["SchannelSessionCacheEntries"] as uint? ;
			}
			set {
				ManagementObject["SchannelSessionCacheEntries"] = value;
			}
		}

		public uint? SSLClientSideFullHandshakes {
			get {
				return ManagementObject["SSLClientSideFullHandshakes"] as uint? ;
			}
			set {
				ManagementObject["SSLClientSideFullHandshakes"] = value;
			}
		}

		public uint? SSLClientSideReconnectHandshakes {
			get {
				return ManagementObject["SSLClientSideReconnectHandshakes"] as uint? ;
			}
			set {
				ManagementObject["SSLClientSideReconnectHandshakes"] = value;
			}
		}

		public uint? SSLServerSideFullHandshakes {
			get {
				return ManagementObject["SSLServerSideFullHandshakes"] as uint? ;
			}
			set {
				ManagementObject["SSLServerSideFullHandshakes"] = value;
			}
		}

		public uint? SSLServerSideReconnectHandshakes {
			get {
				return ManagementObject["SSLServerSideReconnectHandshakes"] as uint? ;
			}
			set {
				ManagementObject["SSLServerSideReconnectHandshakes"] = value;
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

		public Win32_PerfRawData_Lsa_SecuritySystemWideStatistics(ManagementObject obj)
		{
			// There is no null check; every property uses this reference as it is.
			ManagementObject = obj;
		}

		public static IList<Win32_PerfRawData_Lsa_SecuritySystemWideStatistics> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			// The list is built fresh on each call and returned whole; no rows means an empty
			// list, not null.
			var instances = new List<Win32_PerfRawData_Lsa_SecuritySystemWideStatistics>();
			var scope = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
			// Connect runs first with the scope's default options, so connectTimeout does not
			// bound it; a failed connection throws before any query runs.
			scope.Connect();
			string query = "select * from Win32_PerfRawData_Lsa_SecuritySystemWideStatistics";
			if(!string.IsNullOrEmpty(filter))
			{
				// The filter is raw WQL spliced in after where: "KDCASRequests > 100" produces
				// select * from Win32_PerfRawData_Lsa_SecuritySystemWideStatistics where
				// KDCASRequests > 100.
				query = $"{query} where {filter}";
			}
			var wmiQuery = new ObjectQuery(query);
			// The searcher and the result collection are disposed at the end of these blocks, even
			// if wrapping a row throws.
			using (var searcher = new ManagementObjectSearcher(scope, wmiQuery))
			{
				// TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so 20 means a
				// 20-minute query timeout.
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				using (var results = searcher.Get())
				{
					// There is one wrapper per returned row, in enumeration order.
					foreach(ManagementObject obj in results)
					{
						var instance = new Win32_PerfRawData_Lsa_SecuritySystemWideStatistics(obj);
						instances.Add(instance);
					}
				}
			}
			return instances;
		}
	}
}
