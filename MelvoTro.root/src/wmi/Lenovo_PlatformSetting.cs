/*
 * Wraps one object of the queried Root\WMI class and exposes Active, CurrentSetting and
 * InstanceName as typed accessors over the held ManagementObject. GetInstances queries the class
 * and wraps all matching objects.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	public class Lenovo_PlatformSetting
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

		public string CurrentSetting
		{
			get
			{
				// CurrentSetting is read as a string here; a null result means the property was
				// empty or did not hold a string.
				return ManagementObject["CurrentSetting"] as string;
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

		public Lenovo_PlatformSetting(ManagementObject obj)
		{
			this.ManagementObject = obj;
		}

		public static IList<Lenovo_PlatformSetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<Lenovo_PlatformSetting>();
			var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
			// The scope must be connected before the searcher runs, and the query timeout set
			// below does not cover this step.
			scope.Connect();
			string wmiPath = "select * from Lenovo_PlatformSetting";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiPath = wmiPath + " where " + filter;
			}
			var query = new ObjectQuery(wmiPath);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject item in searcher.Get()) {
				instances.Add(new Lenovo_PlatformSetting(item));
			}
			return instances;
		}
	}
}
