/*
 * Wraps instances of the WMI class Close from the root\WMI namespace of a given machine.
 * GetInstances connects, queries every instance (optionally narrowed by a WQL condition) and wraps
 * each returned ManagementObject unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Close
	/// </summary>
	public class Close
	{

		public ManagementObject ManagementObject { get; set; }

		public Close(ManagementObject obj) { ManagementObject = obj; }
	
		public static IList<Close> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Close> collection = new List<Close>();

			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			sc.Connect();
			string query = "select * from Close";
			if (!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			ObjectQuery q = new ObjectQuery(query);
			ManagementObjectSearcher srch = new ManagementObjectSearcher(sc, q);
			// The TimeSpan arguments are hours, minutes and seconds, so the default 20 sets a
			// 20-minute limit on the query.
			srch.Options.Timeout = new TimeSpan(0,connectTimeout,0);
			ManagementObjectCollection objs = srch.Get();
			foreach (ManagementObject s in objs)
			{
				collection.Add(new Close(s));
			}
			return collection;
		}
	}
}
