/*
 * Wraps the WMI class SetInfoPolicy2 from root\WMI. GetInstances connects to the given machine,
 * selects every instance (narrowed by an optional WQL filter) and returns one wrapper per result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// SetInfoPolicy2
	/// </summary>
	public class SetInfoPolicy2
	{

		public ManagementObject ManagementObject { get; set; }

		public SetInfoPolicy2(ManagementObject obj) { ManagementObject = obj; }
	
		public static IList<SetInfoPolicy2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<SetInfoPolicy2> collection = new List<SetInfoPolicy2>();

			// "." gives \\.\Root\WMI, the local machine; any other name targets that remote host.
			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			sc.Connect();
			string query = "select * from SetInfoPolicy2";
			if (!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			ObjectQuery q = new ObjectQuery(query);
			ManagementObjectSearcher srch = new ManagementObjectSearcher(sc, q);
			// The limit is in minutes.
			srch.Options.Timeout = new TimeSpan(0,connectTimeout,0);
			ManagementObjectCollection objs = srch.Get();
			foreach (ManagementObject s in objs)
			{
				collection.Add(new SetInfoPolicy2(s));
			}
			return collection;
		}
	}
}
