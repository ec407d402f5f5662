/*
 * Lists instances of the WMI class OpenTrustedDomain in root\WMI on a given computer, wrapping
 * each one in an object that holds its ManagementObject. The searcher and the result collection
 * sit in using blocks, so both are disposed once every wrapper has been built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management; 

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// OpenTrustedDomain
	/// </summary>
	public class OpenTrustedDomain
	{

		public ManagementObject ManagementObject { get; set; }

		public OpenTrustedDomain(ManagementObject obj) { ManagementObject = obj; }
	
		public static IList<OpenTrustedDomain> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<OpenTrustedDomain> collection = new List<OpenTrustedDomain>();

			ManagementScope sc = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			sc.Connect();
			string query = "select * from OpenTrustedDomain";
			if (!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			ObjectQuery q = new ObjectQuery(query);
			using (ManagementObjectSearcher srch = new ManagementObjectSearcher(sc, q))
			{
				srch.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (ManagementObjectCollection objs = srch.Get())
				{
					// The wrappers are added inside the inner using block, before the collection
					// is disposed.
					foreach (ManagementObject s in objs)
					{
						collection.Add(new OpenTrustedDomain(s));
					}
				}
			}
			return collection;
		}
	}
}
