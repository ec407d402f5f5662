/*
 * Enumerates instances of the WMI class CtlGuid in Root\WMI on the named computer and wraps each
 * one, exposing its Flags property as a nullable uint.
 */
using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi
{
	public class CtlGuid
	{
		public ManagementObject ManagementObject { get; set; }

		public uint? Flags
		{
			// Null when the property value is null or is not boxed as a uint.
			get => ManagementObject["Flags"] as uint?;
			set => ManagementObject["Flags"] = value;
		}

		public CtlGuid(ManagementObject obj) => ManagementObject = obj;

		public static IList<CtlGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<CtlGuid>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
			// Connects before the query, so an unreachable host or namespace fails here, before
			// any searcher is created.
			scope.Connect();
			var query = $"select * from CtlGuid";
			if (!string.IsNullOrEmpty(filter))
				query += $" where {filter}";

			var objectQuery = new ObjectQuery(query);
			using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
			{
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				foreach (ManagementObject obj in searcher.Get())
					instances.Add(new CtlGuid(obj));
			}

			return instances;
		}
	}
}
