/*
 * Fetches all instances of the WMI class MSLSA_LookupIsolatedNameInTrustedDomains from root\WMI on
 * a named or local computer, optionally filtered by a WQL condition. Each result is wrapped so the
 * raw ManagementObject stays reachable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// MSLSA_LookupIsolatedNameInTrustedDomains
	/// </summary>
	public class MSLSA_LookupIsolatedNameInTrustedDomains
	{

		public ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// Stores the object as given, without checks; the wrapper adds no state of its own.
		/// </summary>
		public MSLSA_LookupIsolatedNameInTrustedDomains(ManagementObject obj) { ManagementObject = obj; }
	
		public static IList<MSLSA_LookupIsolatedNameInTrustedDomains> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSLSA_LookupIsolatedNameInTrustedDomains> collection = new List<MSLSA_LookupIsolatedNameInTrustedDomains>();

			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			sc.Connect();
			string query = "select * from MSLSA_LookupIsolatedNameInTrustedDomains";
			if (!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			ObjectQuery q = new ObjectQuery(query);
			ManagementObjectSearcher srch = new ManagementObjectSearcher(sc, q);
			// The TimeSpan is built from hours, minutes and seconds, so connectTimeout is a count
			// of minutes.
			srch.Options.Timeout = new TimeSpan(0,connectTimeout,0);
			ManagementObjectCollection objs = srch.Get();
			foreach (ManagementObject s in objs)
			{
				collection.Add(new MSLSA_LookupIsolatedNameInTrustedDomains(s));
			}
			return collection;
		}
	}
}
