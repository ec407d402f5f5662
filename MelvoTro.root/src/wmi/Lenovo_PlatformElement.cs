/*
 * Wraps one object of the queried Root\WMI class without typed properties, so callers read its
 * values through the ManagementObject indexer. GetInstances queries the class on a given machine
 * with an optional where clause and wraps each result.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	public class Lenovo_PlatformElement
	{
		public ManagementObject ManagementObject { get; set; }
		public Lenovo_PlatformElement(ManagementObject obj)
		{
			this.ManagementObject = obj;
		}

		public static IList<Lenovo_PlatformElement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<Lenovo_PlatformElement>();
			var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
			// The scope is connected before any query is built, and no timeout set in this method
			// applies to this step.
			scope.Connect();
			string wmiPath = "select * from Lenovo_PlatformElement";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiPath = wmiPath + " where " + filter;
			}
			var query = new ObjectQuery(wmiPath);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject item in searcher.Get()) {
				instances.Add(new Lenovo_PlatformElement(item));
			}
			return instances;
		}
	}
}
