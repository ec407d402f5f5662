/*
 * Looks up instances of the WMI class Close_End under root\WMI on a local or remote computer. Each
 * result comes back inside a thin wrapper that exposes only the raw ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Close_End
	/// </summary>
	public class Close_End
	{

		public ManagementObject ManagementObject { get; set; }

		public Close_End(ManagementObject obj) { ManagementObject = obj; }
	
		/// <summary>
		/// A computerName of "." means the local machine. A null or empty filter leaves the query
		/// with no condition; any other filter is appended verbatim after "where".
		/// </summary>
		public static IList<Close_End> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Close_End> collection = new List<Close_End>();

			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			sc.Connect();
			string query = "select * from Close_End";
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
				collection.Add(new Close_End(s));
			}
			return collection;
		}
	}
}
