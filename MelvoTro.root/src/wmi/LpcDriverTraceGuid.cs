/*
 * Returns every instance of the WMI class LpcDriverTraceGuid found in Root\WMI on the target
 * computer. Each is wrapped so its Flags and Level properties read as nullable uints and can be
 * assigned locally.
 */
using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi
{
	public class LpcDriverTraceGuid
	{
		public ManagementObject ManagementObject { get; set; }

		public uint? Flags
		{
			get => ManagementObject["Flags"] as uint?;
			set => ManagementObject["Flags"] = value;
		}

		public uint? Level
		{
			get => ManagementObject["Level"] as uint?;
			set => ManagementObject["Level"] = value;
		}

		public LpcDriverTraceGuid(ManagementObject obj) => ManagementObject = obj;

		/// <summary>
		/// connectTimeout only limits the search through the searcher options; the Connect call on
		/// the scope runs with the scope's default options.
		/// </summary>
		public static IList<LpcDriverTraceGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<LpcDriverTraceGuid>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
			scope.Connect();
			var query = $"select * from LpcDriverTraceGuid";
			if (!string.IsNullOrEmpty(filter))
				query += $" where {filter}";

			var objectQuery = new ObjectQuery(query);
			using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
			{
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				// The results are enumerated inside the using block, so all of them are consumed
				// before the searcher is disposed.
				foreach (ManagementObject obj in searcher.Get())
					instances.Add(new LpcDriverTraceGuid(obj));
			}

			return instances;
		}
	}
}
