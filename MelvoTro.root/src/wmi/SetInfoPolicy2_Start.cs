/*
 * Returns wrappers for all SetInfoPolicy2_Start instances in the root\WMI namespace of a local or
 * remote computer. An optional WQL condition limits which instances come back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// SetInfoPolicy2_Start
	/// </summary>
	public class SetInfoPolicy2_Start
	{

		public ManagementObject ManagementObject { get; set; }

		public SetInfoPolicy2_Start(ManagementObject obj) { ManagementObject = obj; }
	
		public static IList<SetInfoPolicy2_Start> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<SetInfoPolicy2_Start> collection = new List<SetInfoPolicy2_Start>();

			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			sc.Connect();
			string query = "select * from SetInfoPolicy2_Start";
			if (!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			ObjectQuery q = new ObjectQuery(query);
			ManagementObjectSearcher srch = new ManagementObjectSearcher(sc, q);
			// connectTimeout fills the minutes slot of the TimeSpan, so the default 20 allows
			// twenty minutes for the search.
			srch.Options.Timeout = new TimeSpan(0,connectTimeout,0);
			ManagementObjectCollection objs = srch.Get();
			foreach (ManagementObject s in objs)
			{
				// One wrapper is created per returned instance, kept in the order the search
				// yields them.
				collection.Add(new SetInfoPolicy2_Start(s));
			}
			return collection;
		}
	}
}
