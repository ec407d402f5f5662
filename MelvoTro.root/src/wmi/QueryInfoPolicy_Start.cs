/*
 * Fetches all instances of the WMI class QueryInfoPolicy_Start under root\WMI on the given
 * computer and wraps each one. An empty list is returned when the query matches nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// QueryInfoPolicy_Start
	/// </summary>
	public class QueryInfoPolicy_Start
	{

		public ManagementObject ManagementObject { get; set; }

		public QueryInfoPolicy_Start(ManagementObject obj) { ManagementObject = obj; }
	
		public static IList<QueryInfoPolicy_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<QueryInfoPolicy_Start> collection = new List<QueryInfoPolicy_Start>();

			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			sc.Connect();
			// Filter "Id=2", for example, turns this into "select * from QueryInfoPolicy_Start
			// where Id=2", so the filter must already be valid WQL.
			string query = "select * from QueryInfoPolicy_Start";
			if (!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			ObjectQuery q = new ObjectQuery(query);
			ManagementObjectSearcher srch = new ManagementObjectSearcher(sc, q);
			// The default is twenty, read as minutes.
			srch.Options.Timeout = new TimeSpan(0,connectTimeout,0);
			ManagementObjectCollection objs = srch.Get();
			foreach (ManagementObject s in objs)
			{
				collection.Add(new QueryInfoPolicy_Start(s));
			}
			return collection;
		}
	}
}
