/*
 * Fetches all instances of the WMI class Bid2Etw_MSDART_1_Trace from Root\WMI on the given machine
 * and returns them wrapped one-to-one, in the order the searcher yields them.
 */
using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi
{
	public class Bid2Etw_MSDART_1_Trace
	{
		public ManagementObject ManagementObject { get; set; }

		public Bid2Etw_MSDART_1_Trace(ManagementObject obj) => ManagementObject = obj;

		public static IList<Bid2Etw_MSDART_1_Trace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<Bid2Etw_MSDART_1_Trace>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
			scope.Connect();
			var query = $"select * from Bid2Etw_MSDART_1_Trace";
			// A null or empty filter leaves the bare select. Any other filter is appended verbatim
			// after " where ", so it must already be valid WQL.
			if (!string.IsNullOrEmpty(filter))
				query += $" where {filter}";

			var objectQuery = new ObjectQuery(query);
			using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
			{
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				foreach (ManagementObject obj in searcher.Get())
					instances.Add(new Bid2Etw_MSDART_1_Trace(obj));
			}

			return instances;
		}
	}
}
