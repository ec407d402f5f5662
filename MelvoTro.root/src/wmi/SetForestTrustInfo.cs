/*
 * Retrieves SetForestTrustInfo instances from root\WMI on the named computer, or on the local one
 * for ".". Each returned ManagementObject is wrapped so callers can read its properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// SetForestTrustInfo
	/// </summary>
	public class SetForestTrustInfo
	{

		public ManagementObject ManagementObject { get; set; }

		public SetForestTrustInfo(ManagementObject obj) { ManagementObject = obj; }
	
		/// <summary>
		/// The steps run in this order: connect, build the query with an optional where clause, set
		/// a timeout in minutes, search, then wrap each result. A null or empty filter means all
		/// instances are returned.
		/// </summary>
		public static IList<SetForestTrustInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<SetForestTrustInfo> collection = new List<SetForestTrustInfo>();

			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			sc.Connect();
			string query = "select * from SetForestTrustInfo";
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
				collection.Add(new SetForestTrustInfo(s));
			}
			return collection;
		}
	}
}
