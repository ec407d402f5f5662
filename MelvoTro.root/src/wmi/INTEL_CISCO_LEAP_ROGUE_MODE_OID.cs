/*
 * Wraps one WMI object from the Root\WMI namespace and exposes three of its properties as typed
 * accessors. GetInstances connects to a machine, runs a select query with an optional caller
 * filter, and wraps each returned object. Every property then reads and writes through the stored
 * ManagementObject, so that object must be set before any property is used.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	public class INTEL_CISCO_LEAP_ROGUE_MODE_OID
	{
		public ManagementObject ManagementObject { get; set; }
		public Nullable<bool> Active
		{
			get
			{
				// The as cast yields null both when the property holds no value and when it is
				// boxed as something other than bool.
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

		public Nullable<uint> RogueLeapMask
		{
			get
			{
				return ManagementObject["RogueLeapMask"] as Nullable<uint>;
			}
			set
			{
				ManagementObject["RogueLeapMask"] = value;
			}
		}

		public INTEL_CISCO_LEAP_ROGUE_MODE_OID(ManagementObject obj)
		{
			this.ManagementObject = obj;
		}

		public static IList<INTEL_CISCO_LEAP_ROGUE_MODE_OID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<INTEL_CISCO_LEAP_ROGUE_MODE_OID>();
			var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
			scope.Connect();
			string wmiPath = "select * from INTEL_CISCO_LEAP_ROGUE_MODE_OID";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiPath = wmiPath + " where " + filter;
			}
			var query = new ObjectQuery(wmiPath);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject item in searcher.Get()) {
				instances.Add(new INTEL_CISCO_LEAP_ROGUE_MODE_OID(item));
			}
			return instances;
		}
	}
}
