/*
 * Wraps one ISCSI_TargetMapping object from Root\WMI, giving typed get and set access to its eight
 * properties through the held ManagementObject. GetInstances is the usual entry point: it opens
 * the scope, queries the class with an optional where clause, and builds one wrapper per result in
 * enumeration order.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	public class ISCSI_TargetMapping
	{
		public ManagementObject ManagementObject { get; set; }
		public Nullable<bool> FromPersistentLogin
		{
			get
			{
				return ManagementObject["FromPersistentLogin"] as Nullable<bool>;
			}
			set
			{
				ManagementObject["FromPersistentLogin"] = value;
			}
		}

		public Nullable<uint> LUNCount
		{
			get
			{
				return ManagementObject["LUNCount"] as Nullable<uint>;
			}
			set
			{
				ManagementObject["LUNCount"] = value;
			}
		}

		public object[] LUNList
		{
			get
			{
				// Array-valued properties come back as object[] only when the stored value is such
				// an array; otherwise the cast gives null, so callers must check before indexing.
				return ManagementObject["LUNList"] as object[];
			}
			set
			{
				// Assignment changes only the local copy of the property; this class never calls
				// Put, so nothing here writes the change back to WMI.
				ManagementObject["LUNList"] = value;
			}
		}

		public Nullable<uint> OSBus
		{
			get
			{
				return ManagementObject["OSBus"] as Nullable<uint>;
			}
			set
			{
				ManagementObject["OSBus"] = value;
			}
		}

		public Nullable<uint> OSTarget
		{
			get
			{
				return ManagementObject["OSTarget"] as Nullable<uint>;
			}
			set
			{
				ManagementObject["OSTarget"] = value;
			}
		}

		public Nullable<ulong> Reserved
		{
			get
			{
				return ManagementObject["Reserved"] as Nullable<ulong>;
			}
			set
			{
				ManagementObject["Reserved"] = value;
			}
		}

		public string TargetName
		{
			get
			{
				return ManagementObject["TargetName"] as string;
			}
			set
			{
				ManagementObject["TargetName"] = value;
			}
		}

		public Nullable<ulong> UniqueSessionId
		{
			get
			{
				return ManagementObject["UniqueSessionId"] as Nullable<ulong>;
			}
			set
			{
				ManagementObject["UniqueSessionId"] = value;
			}
		}

		public ISCSI_TargetMapping(ManagementObject obj)
		{
			this.ManagementObject = obj;
		}

		public static IList<ISCSI_TargetMapping> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var instances = new List<ISCSI_TargetMapping>();
			// With the default computerName "." the path becomes \\.\Root\WMI, which is the local
			// machine.
			var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
			scope.Connect();
			string wmiPath = "select * from ISCSI_TargetMapping";
			if (!string.IsNullOrEmpty(filter))
			{
				wmiPath = wmiPath + " where " + filter;
			}
			var query = new ObjectQuery(wmiPath);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject item in searcher.Get()) {
				instances.Add(new ISCSI_TargetMapping(item));
			}
			return instances;
		}
	}
}
