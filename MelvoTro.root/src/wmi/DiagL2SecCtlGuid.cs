/*
 * Gathers every instance of the WMI class DiagL2SecCtlGuid on a machine ("." is the local one) and
 * wraps each, with Flags as a typed accessor over the underlying property.
 */
using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi
{
	public class DiagL2SecCtlGuid
	{
		public ManagementObject ManagementObject { get; set; }

		public uint? Flags
		{
			get => ManagementObject["Flags"] as uint?;
			set => ManagementObject["Flags"] = value;
		}

		public DiagL2SecCtlGuid(ManagementObject obj) => ManagementObject = obj;

		/// <summary>
		/// computerName is inserted into the \\host\Root\WMI path as given; for "." the path
		/// becomes \\.\Root\WMI.
		/// </summary>
		public static IList<DiagL2SecCtlGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<DiagL2SecCtlGuid>();
			var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
			scope.Connect();
			var query = $"select * from DiagL2SecCtlGuid";
			if (!string.IsNullOrEmpty(filter))
				query += $" where {filter}";

			var objectQuery = new ObjectQuery(query);
			// The using block disposes the searcher, while the ManagementObjects it returned live
			// on inside the wrappers.
			using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
			{
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				foreach (ManagementObject obj in searcher.Get())
					instances.Add(new DiagL2SecCtlGuid(obj));
			}

			return instances;
		}
	}
}
