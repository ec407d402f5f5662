/*
 * Wraps instances of the WMI class MSLSA_LookupIsolatedNameInTrustedDomains_TypeGroup1 from
 * root\WMI and exposes two of its properties as typed strings. GetInstances queries the target
 * machine and wraps each result. The properties then read and write through the wrapper's
 * ManagementObject by property name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// MSLSA_LookupIsolatedNameInTrustedDomains_TypeGroup1
	/// </summary>
	public class MSLSA_LookupIsolatedNameInTrustedDomains_TypeGroup1
	{

		public ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// A read returns null when the stored value is null or is not a string, because "as" does
		/// not throw. A write changes only the in-memory instance, and nothing in this class writes
		/// it back to WMI.
		/// </summary>
		public string ClientNetworkAddress 
		{
			get { return ManagementObject["ClientNetworkAddress"] as string; }
			set { ManagementObject["ClientNetworkAddress"] = value; }
		}

		/// <summary>
		/// Follows the same read and write rules as ClientNetworkAddress, keyed on the IsolatedName
		/// property.
		/// </summary>
		public string IsolatedName 
		{
			get { return ManagementObject["IsolatedName"] as string; }
			set { ManagementObject["IsolatedName"] = value; }
		}

		public MSLSA_LookupIsolatedNameInTrustedDomains_TypeGroup1(ManagementObject obj) { ManagementObject = obj; }
	
		public static IList<MSLSA_LookupIsolatedNameInTrustedDomains_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSLSA_LookupIsolatedNameInTrustedDomains_TypeGroup1> collection = new List<MSLSA_LookupIsolatedNameInTrustedDomains_TypeGroup1>();

			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			sc.Connect();
			string query = "select * from MSLSA_LookupIsolatedNameInTrustedDomains_TypeGroup1";
			if (!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			ObjectQuery q = new ObjectQuery(query);
			ManagementObjectSearcher srch = new ManagementObjectSearcher(sc, q);
			srch.Options.Timeout = new TimeSpan(0,connectTimeout,0);
			ManagementObjectCollection objs = srch.Get();
			foreach (ManagementObject s in objs)
			{
				collection.Add(new MSLSA_LookupIsolatedNameInTrustedDomains_TypeGroup1(s));
			}
			return collection;
		}
	}
}
