/*
 * Wraps one ISCSI_TargetPortalGroup object from Root\WMI, exposing its portal count and portal
 * array, and lists such objects through GetInstances.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	public class ISCSI_TargetPortalGroup
	{
		public ManagementObject ManagementObject { get; set; }
		public Nullable<uint> PortalCount
		{
			get
			{
				return ManagementObject["PortalCount"] as Nullable<uint>;
			}
			set
			{
				ManagementObject["PortalCount"] = value;
			}
		}

		public object[] Portals
		{
			get
			{
				// PortalCount and Portals are read separately from the object, so nothing here
				// checks that the count matches the array length.
				return ManagementObject["Portals"] as object[];
			}
			set
			{
				ManagementObject["Portals"] = value;
			}
		}

		public ISCSI_TargetPortalGroup(ManagementObject obj)
		{
			this.ManagementObject = obj;
		}

		public static IList<ISCSI_TargetPortalGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<ISCSI_TargetPortalGroup>();
			var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
			scope.Connect();
			string wmiPath = "select * from ISCSI_TargetPortalGroup";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiPath = wmiPath + " where " + filter;
			}
			var query = new ObjectQuery(wmiPath);
			var searcher = new ManagementObjectSearcher(scope, query);
			// TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the default of
			// 20 sets a 20-minute query timeout.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject item in searcher.Get()) {
				instances.Add(new ISCSI_TargetPortalGroup(item));
			}
			return instances;
		}
	}
}
