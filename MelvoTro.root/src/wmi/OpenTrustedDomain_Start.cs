/*
 * Queries the WMI class OpenTrustedDomain_Start under root\WMI and returns a list of wrappers,
 * each exposing one matching ManagementObject. An empty list means no instances matched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// OpenTrustedDomain_Start
	/// </summary>
	public class OpenTrustedDomain_Start
	{

		public ManagementObject ManagementObject { get; set; }

		public OpenTrustedDomain_Start(ManagementObject obj) { ManagementObject = obj; }
	
		public static IList<OpenTrustedDomain_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<OpenTrustedDomain_Start> collection = new List<OpenTrustedDomain_Start>();

			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// Connect must come first; a failed connection throws and no search is run.
			sc.Connect();
			string query = "select * from OpenTrustedDomain_Start";
			if (!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			ObjectQuery q = new ObjectQuery(query);
			using (ManagementObjectSearcher srch = new ManagementObjectSearcher(sc, q))
			{
				// The options are set before Get, so the limit applies to this search. With the
				// default value, new TimeSpan(0, 20, 0) is 20 minutes.
				srch.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (ManagementObjectCollection objs = srch.Get())
				{
					foreach (ManagementObject s in objs)
					{
						collection.Add(new OpenTrustedDomain_Start(s));
					}
				}
			}
			return collection;
		}
	}
}
