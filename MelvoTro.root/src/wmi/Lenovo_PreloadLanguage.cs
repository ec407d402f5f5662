/*
 * Wraps one object of the queried Root\WMI class with typed access to Active, CurrentSetting and
 * InstanceName, and lists matching objects through GetInstances.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	public class Lenovo_PreloadLanguage
	{
		public ManagementObject ManagementObject { get; set; }
		public Nullable<bool> Active
		{
			get
			{
				return ManagementObject["Active"] as Nullable<bool>;
			}
			set
			{
				ManagementObject["Active"] = value;
			}
		}

		public Nullable<ulong> CurrentSetting
		{
			get
			{
				// Here CurrentSetting is read as ulong? rather than as the string used by the
				// platform-setting wrapper; a value boxed as another numeric type comes back null.
				return ManagementObject["CurrentSetting"] as Nullable<ulong>;
			}
			set
			{
				ManagementObject["CurrentSetting"] = value;
			}
		}

		public string InstanceName
		{
			get
			{
				return ManagementObject["InstanceName"] as string;
			}
			set
			{
				ManagementObject["InstanceName"] = value;
			}
		}

		public Lenovo_PreloadLanguage(ManagementObject obj)
		{
			this.ManagementObject = obj;
		}

		public static IList<Lenovo_PreloadLanguage> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<Lenovo_PreloadLanguage>();
			var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
			scope.Connect();
			string wmiPath = "select * from Lenovo_PreloadLanguage";
			if (!string.IsNullOrEmpty(filter))
			{
				// The filter is spliced in as raw WQL text, so it must be a complete condition
				// such as "Active = TRUE".
				wmiPath = wmiPath + " where " + filter;
			}
			var query = new ObjectQuery(wmiPath);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject item in searcher.Get()) {
				instances.Add(new Lenovo_PreloadLanguage(item));
			}
			return instances;
		}
	}
}
