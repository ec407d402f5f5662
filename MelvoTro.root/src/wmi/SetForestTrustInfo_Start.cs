/*
 * Queries all SetForestTrustInfo_Start instances in root\WMI of a local or remote computer. Each
 * entry in the returned list wraps one matching ManagementObject, and no matches give an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// SetForestTrustInfo_Start
	/// </summary>
	public class SetForestTrustInfo_Start
	{

		public ManagementObject ManagementObject { get; set; }

		public SetForestTrustInfo_Start(ManagementObject obj) { ManagementObject = obj; }
	
		public static IList<SetForestTrustInfo_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<SetForestTrustInfo_Start> collection = new List<SetForestTrustInfo_Start>();

			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// Connect runs before anything else, so a bad host name or a missing namespace fails
			// here with an exception.
			sc.Connect();
			string query = "select * from SetForestTrustInfo_Start";
			if (!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			ObjectQuery q = new ObjectQuery(query);
			ManagementObjectSearcher srch = new ManagementObjectSearcher(sc, q);
			// The timeout is counted in minutes.
			srch.Options.Timeout = new TimeSpan(0,connectTimeout,0);
			ManagementObjectCollection objs = srch.Get();
			foreach (ManagementObject s in objs)
			{
				collection.Add(new SetForestTrustInfo_Start(s));
			}
			return collection;
		}
	}
}
