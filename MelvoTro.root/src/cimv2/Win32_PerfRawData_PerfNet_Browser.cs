/*
 * Exposes the raw browser counters of the WMI class Win32_PerfRawData_PerfNet_Browser in
 * root\cimv2 on a given machine as typed nullable properties. GetInstances connects, runs a select
 * over the class with an optional WQL condition and wraps each returned ManagementObject; each
 * property then reads or writes that object's same-named property every time it is called. No
 * value is scaled or combined with the Timestamp or Frequency properties here, so counters come
 * back as the provider reported them. Setters alter only the local object, and nothing here
 * commits them to WMI.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{

	/// <summary>
	/// All state lives in the wrapped ManagementObject and the class adds no fields of its own, so
	/// two wrappers around the same object see each other's setter changes.
	/// </summary>
	public class Win32_PerfRawData_PerfNet_Browser
	{

		public ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// The as-cast returns null when the value is absent or boxed as another type; it never
		/// converts, so a width mismatch with the provider also shows up as null.
		/// </summary>
		public UInt64? AnnouncementsDomainPersec
		{
			get { return (ManagementObject["AnnouncementsDomainPersec"] as UInt64?); }
			set { ManagementObject["AnnouncementsDomainPersec"] = value; }
		}

		public UInt64? AnnouncementsServerPersec
		{
			get { return (ManagementObject["AnnouncementsServerPersec"] as UInt64?); }
			set { ManagementObject["AnnouncementsServerPersec"] = value; }
		}

		public UInt64? AnnouncementsTotalPersec
		{
			get { return (ManagementObject["AnnouncementsTotalPersec"] as UInt64?); }
			set { ManagementObject["AnnouncementsTotalPersec"] = value; }
		}

		public string Caption
		{
			get { return (ManagementObject["Caption"] as string); }
			set { ManagementObject["Caption"] = value; }
		}

		public string Description
		{
			get { return (ManagementObject["Description"] as string); }
			set { ManagementObject["Description"] = value; }
		}

		public UInt32? DuplicateMasterAnnouncements
		{
			get { return (ManagementObject["DuplicateMasterAnnouncements"] as UInt32?); }
			set { ManagementObject["DuplicateMasterAnnouncements"] = value; }
		}

		public UInt32? ElectionPacketsPersec
		{
			get { return (ManagementObject["ElectionPacketsPersec"] as UInt32?); }
			set { ManagementObject["ElectionPacketsPersec"] = value; }
		}

		public UInt32? EnumerationsDomainPersec
		{
			get { return (ManagementObject["EnumerationsDomainPersec"] as UInt32?); }
			set { ManagementObject["EnumerationsDomainPersec"] = value; }
		}

		public UInt32? EnumerationsOtherPersec
		{
			get { return (ManagementObject["EnumerationsOtherPersec"] as UInt32?); }
			set { ManagementObject["EnumerationsOtherPersec"] = value; }
		}

		public UInt32? EnumerationsServerPersec
		{
			get { return (ManagementObject["EnumerationsServerPersec"] as UInt32?); }
			set { ManagementObject["EnumerationsServerPersec"] = value; }
		}

		public UInt32? EnumerationsTotalPersec
		{
			get { return (ManagementObject["EnumerationsTotalPersec"] as UInt32?); }
			set { ManagementObject["EnumerationsTotalPersec"] = value; }
		}

		public UInt64? Frequency_Object
		{
			get { return (ManagementObject["Frequency_Object"] as UInt64?); }
			set { ManagementObject["Frequency_Object"] = value; }
		}

		public UInt64? Frequency_PerfTime
		{
			get { return (ManagementObject["Frequency_PerfTime"] as UInt64?); }
			set { ManagementObject["Frequency_PerfTime"] = value; }
		}

		public UInt64? Frequency_Sys100NS
		{
			get { return (ManagementObject["Frequency_Sys100NS"] as UInt64?); }
			set { ManagementObject["Frequency_Sys100NS"] = value; }
		}

		public UInt64? IllegalDatagramsPersec
		{
			get { return (ManagementObject["IllegalDatagramsPersec"] as UInt64?); }
			set { ManagementObject["IllegalDatagramsPersec"] = value; }
		}

		public UInt32? MailslotAllocationsFailed
		{
			get { return (ManagementObject["MailslotAllocationsFailed"] as UInt32?); }
			set { ManagementObject["MailslotAllocationsFailed"] = value; }
		}

		public UInt32? MailslotOpensFailedPersec
		{
			get { return (ManagementObject["MailslotOpensFailedPersec"] as UInt32?); }
			set { ManagementObject["MailslotOpensFailedPersec"] = value; }
		}

		public UInt32? MailslotReceivesFailed
		{
			get { return (ManagementObject["MailslotReceivesFailed"] as UInt32?); }
			set { ManagementObject["MailslotReceivesFailed"] = value; }
		}

		public UInt32? MailslotWritesFailed
		{
			get { return (ManagementObject["MailslotWritesFailed"] as UInt32?); }
			set { ManagementObject["MailslotWritesFailed"] = value; }
		}

		public UInt32? MailslotWritesPersec
		{
			get { return (ManagementObject["MailslotWritesPersec"] as UInt32?); }
			set { ManagementObject["MailslotWritesPersec"] = value; }
		}

		public UInt32? MissedMailslotDatagrams
		{
			get { return (ManagementObject["MissedMailslotDatagrams"] as UInt32?); }
			set { ManagementObject["MissedMailslotDatagrams"] = value; }
		}

		public UInt32? MissedServerAnnouncements
		{
			get { return (ManagementObject["MissedServerAnnouncements"] as UInt32?); }
			set { ManagementObject["MissedServerAnnouncements"] = value; }
		}

		public UInt32? MissedServerListRequests
		{
			get { return (ManagementObject["MissedServerListRequests"] as UInt32?); }
			set { ManagementObject["MissedServerListRequests"] = value; }
		}

		/// <summary>
		/// Name and the other string properties read null for a missing value instead of throwing.
		/// </summary>
		public string Name
		{
			get { return (ManagementObject["Name"] as string); }
			set { ManagementObject["Name"] = value; }
		}

		public UInt32? ServerAnnounceAllocationsFailedPersec
		{
			get { return (ManagementObject["ServerAnnounceAllocationsFailedPersec"] as UInt32?); }
			set { ManagementObject["ServerAnnounceAllocationsFailedPersec"] = value; }
		}

		public UInt32? ServerListRequestsPersec
		{
			get { return (ManagementObject["ServerListRequestsPersec"] as UInt32?); }
			set { ManagementObject["ServerListRequestsPersec"] = value; }
		}

		public UInt64? Timestamp_Object
		{
			get { return (ManagementObject["Timestamp_Object"] as UInt64?); }
			set { ManagementObject["Timestamp_Object"] = value; }
		}

		public UInt64? Timestamp_PerfTime
		{
			get { return (ManagementObject["Timestamp_PerfTime"] as UInt64?); }
			set { ManagementObject["Timestamp_PerfTime"] = value; }
		}

		public UInt64? Timestamp_Sys100NS
		{
			get { return (ManagementObject["Timestamp_Sys100NS"] as UInt64?); }
			set { ManagementObject["Timestamp_Sys100NS"] = value; }
		}

		/// <summary>
		/// Holds the reference as given; with no null check, a null object fails only when a
		/// property is read or set.
		/// </summary>
		public Win32_PerfRawData_PerfNet_Browser(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// computerName "." is the local machine; filter is a bare WQL condition; connectTimeout
		/// counts minutes, as it fills the minutes slot of the TimeSpan, so the default 20 allows
		/// twenty minutes.
		/// </summary>
		static public IList<Win32_PerfRawData_PerfNet_Browser> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_PerfRawData_PerfNet_Browser> ret = new List<Win32_PerfRawData_PerfNet_Browser>();
			// With HOST as computerName the scope path is \\HOST\root\cimv2.
			ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Connect runs before the searcher exists, so its failures surface first and the
			// search timeout set later does not apply to it.
			scope.Connect();
			string query = "select * from Win32_PerfRawData_PerfNet_Browser";
			// A null or empty filter leaves the query unfiltered; otherwise it is appended
			// verbatim after where, so it must be valid WQL, such as Name = 'x'.
			if (!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			ObjectQuery q = new ObjectQuery(query);
			using (ManagementObjectSearcher s = new ManagementObjectSearcher(scope, q))
			{
				s.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				// Results are wrapped in the order the enumeration yields them; the collection is
				// disposed afterward while the list keeps the wrapped objects.
				using (ManagementObjectCollection results = s.Get())
				{
					foreach (ManagementObject obj in results)
					{
						ret.Add(new Win32_PerfRawData_PerfNet_Browser(obj));
					}
				}
			}
			// Returns a List typed as IList, empty rather than null when nothing matches.
			return ret;
		}
	}
}
