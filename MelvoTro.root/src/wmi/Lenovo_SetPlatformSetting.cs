/*
 * Wraps objects of the queried Root\WMI class. GetInstances finds them, and SetPlatformSetting
 * invokes the WMI method of that name on the held object, passing one string and returning the
 * string the method reports back.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	public class Lenovo_SetPlatformSetting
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

		public Lenovo_SetPlatformSetting(ManagementObject obj)
		{
			this.ManagementObject = obj;
		}

		public static IList<Lenovo_SetPlatformSetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<Lenovo_SetPlatformSetting>();
			var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
			scope.Connect();
			string wmiPath = "select * from Lenovo_SetPlatformSetting";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiPath = wmiPath + " where " + filter;
			}
			var query = new ObjectQuery(wmiPath);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject item in searcher.Get()) {
				instances.Add(new Lenovo_SetPlatformSetting(item));
			}
			return instances;
		}

		public string SetPlatformSetting(string parameter)
		{
			// GetMethodParameters fetches the method's input parameter object, so the named
			// argument can be filled in before InvokeMethod runs.
			var mparams = ManagementObject.GetMethodParameters("SetPlatformSetting");
			mparams["parameter"] = parameter;
			var result = ManagementObject.InvokeMethod("SetPlatformSetting", mparams, null);
			// The output is read from the "return" property; a missing or non-string value yields
			// null rather than an exception.
			return result["return"] as string;
		}
	}
}
