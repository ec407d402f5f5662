/*
 * Queries instances of the WMI class QueryInfoPolicy2_End under root\WMI and hands them back
 * wrapped, one per ManagementObject, in the order the searcher returns them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// QueryInfoPolicy2_End
	/// </summary>
	public class QueryInfoPolicy2_End
	{

		public ManagementObject ManagementObject { get; set; }

		public QueryInfoPolicy2_End(ManagementObject obj) { ManagementObject = obj; }
	
		/// <summary>
		/// A null or empty filter leaves the query as a bare select; otherwise " where " and the
		/// filter follow. Connect is called before the search, so connection errors throw before
		/// any query runs.
		/// </summary>
		public static IList<QueryInfoPolicy2_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<QueryInfoPolicy2_End> collection = new List<QueryInfoPolicy2_End>();

			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			sc.Connect();
			string query = "select * from QueryInfoPolicy2_End";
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
				collection.Add(new QueryInfoPolicy2_End(s));
			}
			return collection;
		}
	}
}
