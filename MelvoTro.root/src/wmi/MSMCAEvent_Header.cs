/*
 * Wraps one MSMCAEvent_Header object from Root\WMI, giving typed get and set access to its six
 * header properties, and lists matching objects through GetInstances with an optional where
 * clause.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	public class MSMCAEvent_Header
	{
		public ManagementObject ManagementObject { get; set; }
		public Nullable<uint> AdditionalErrors
		{
			get
			{
				return ManagementObject["AdditionalErrors"] as Nullable<uint>;
			}
			set
			{
				ManagementObject["AdditionalErrors"] = value;
			}
		}

		public Nullable<uint> Cpu
		{
			get
			{
				return ManagementObject["Cpu"] as Nullable<uint>;
			}
			set
			{
				ManagementObject["Cpu"] = value;
			}
		}

		public Nullable<byte> ErrorSeverity
		{
			get
			{
				// ErrorSeverity is read as byte? while Type below is read as uint?; each getter
				// returns null if the stored value is boxed as a different type.
				return ManagementObject["ErrorSeverity"] as Nullable<byte>;
			}
			set
			{
				ManagementObject["ErrorSeverity"] = value;
			}
		}

		public Nullable<uint> LogToEventlog
		{
			get
			{
				return ManagementObject["LogToEventlog"] as Nullable<uint>;
			}
			set
			{
				ManagementObject["LogToEventlog"] = value;
			}
		}

		public Nullable<ulong> RecordId
		{
			get
			{
				return ManagementObject["RecordId"] as Nullable<ulong>;
			}
			set
			{
				ManagementObject["RecordId"] = value;
			}
		}

		public Nullable<uint> Type
		{
			get
			{
				return ManagementObject["Type"] as Nullable<uint>;
			}
			set
			{
				ManagementObject["Type"] = value;
			}
		}

		public MSMCAEvent_Header(ManagementObject obj)
		{
			this.ManagementObject = obj;
		}

		public static IList<MSMCAEvent_Header> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<MSMCAEvent_Header>();
			var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
			scope.Connect();
			string wmiPath = "select * from MSMCAEvent_Header";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiPath = wmiPath + " where " + filter;
			}
			var query = new ObjectQuery(wmiPath);
			var searcher = new ManagementObjectSearcher(scope, query);
			// connectTimeout counts minutes: the default of 20 gives TimeSpan(0, 20, 0), which is
			// twenty minutes for the query.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject item in searcher.Get()) {
				instances.Add(new MSMCAEvent_Header(item));
			}
			// The list holds every matching object in the order the searcher yields them; none is
			// filtered out here.
			return instances;
		}
	}
}
