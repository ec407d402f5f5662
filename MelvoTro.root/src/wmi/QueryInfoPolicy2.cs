/*
 * Gathers every instance of the WMI class QueryInfoPolicy2 in root\WMI on a local or remote host.
 * They are returned in a list, each held by a wrapper that exposes its ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// QueryInfoPolicy2
	/// </summary>
	public class QueryInfoPolicy2
	{

		public ManagementObject ManagementObject { get; set; }

		public QueryInfoPolicy2(ManagementObject obj) { ManagementObject = obj; }
	
		public static IList<QueryInfoPolicy2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<QueryInfoPolicy2> collection = new List<QueryInfoPolicy2>();

			// By default the concatenation gives \\.\Root\WMI; a host name replaces the dot.
			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			sc.Connect();
			string query = "select * from QueryInfoPolicy2";
			if (!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			ObjectQuery q = new ObjectQuery(query);
			ManagementObjectSearcher srch = new ManagementObjectSearcher(sc, q);
			// The value is in minutes, not seconds, so 20 means twenty minutes.
			srch.Options.Timeout = new TimeSpan(0,connectTimeout,0);
			ManagementObjectCollection objs = srch.Get();
			foreach (ManagementObject s in objs)
			{
				collection.Add(new QueryInfoPolicy2(s));
			}
			return collection;
		}
	}
}
