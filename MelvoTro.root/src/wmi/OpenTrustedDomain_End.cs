/*
 * Retrieves instances of the WMI class OpenTrustedDomain_End from root\WMI on a local or remote
 * machine and returns them wrapped, one wrapper per ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// OpenTrustedDomain_End
	/// </summary>
	public class OpenTrustedDomain_End
	{

		public ManagementObject ManagementObject { get; set; }

		public OpenTrustedDomain_End(ManagementObject obj) { ManagementObject = obj; }
	
		/// <summary>
		/// An empty or null filter means no where clause; otherwise the filter is appended raw, so
		/// it must already be valid WQL. The using blocks dispose the search and its results both
		/// on return and on an exception.
		/// </summary>
		public static IList<OpenTrustedDomain_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<OpenTrustedDomain_End> collection = new List<OpenTrustedDomain_End>();

			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			sc.Connect();
			string query = "select * from OpenTrustedDomain_End";
			if (!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			ObjectQuery q = new ObjectQuery(query);
			using (ManagementObjectSearcher srch = new ManagementObjectSearcher(sc, q))
			{
				srch.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (ManagementObjectCollection objs = srch.Get())
				{
					foreach (ManagementObject s in objs)
					{
						collection.Add(new OpenTrustedDomain_End(s));
					}
				}
			}
			return collection;
		}
	}
}
