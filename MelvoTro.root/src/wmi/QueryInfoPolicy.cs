/*
 * Wraps the WMI class QueryInfoPolicy from root\WMI. GetInstances opens a scope on the given
 * computer, runs a select-all query with an optional where clause and builds one wrapper per
 * returned instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// QueryInfoPolicy
	/// </summary>
	public class QueryInfoPolicy
	{

		public ManagementObject ManagementObject { get; set; }

		public QueryInfoPolicy(ManagementObject obj) { ManagementObject = obj; }
	
		public static IList<QueryInfoPolicy> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<QueryInfoPolicy> collection = new List<QueryInfoPolicy>();

			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			sc.Connect();
			// The filter text is appended unmodified, so a caller-supplied "Name='a'" yields
			// "select * from QueryInfoPolicy where Name='a'".
			string query = "select * from QueryInfoPolicy";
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
				collection.Add(new QueryInfoPolicy(s));
			}
			return collection;
		}
	}
}
