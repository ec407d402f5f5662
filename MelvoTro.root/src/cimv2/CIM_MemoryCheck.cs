/*
 * Provides a typed view of CIM_MemoryCheck instances in root\cimv2. GetInstances runs "select *
 * from CIM_MemoryCheck", plus an optional where clause, against a machine and wraps each returned
 * object. It disposes the searcher and collection with using blocks. Properties map one-to-one
 * onto the wrapped object's named values, and Invoke calls its WMI method.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
	public class CIM_MemoryCheck
	{
		/// <summary>
		/// Every accessor dereferences this object, so a null value makes each one throw.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public string Caption {
			get
			{
				return ManagementObject["Caption"] as string;
			}
			set
			{
				ManagementObject["Caption"]	 = value;
			}
		}

		public string CheckID {
			get
			{
				return ManagementObject["CheckID"] as string;
			}
			set
			{
				ManagementObject["CheckID"]	 = value;
			}
		}

		public bool? CheckMode {
			get
			{
				return ManagementObject["CheckMode"] as bool?;
			}
			set
			{
				ManagementObject["CheckMode"]	 = value;
			}
		}

		public string Description {
			get
			{
				return ManagementObject["Description"] as string;
			}
			set
			{
				ManagementObject["Description"]	 = value;
			}
		}

		public UInt64? MemorySize {
			get
			{
				// MemorySize comes back as UInt64, or null when it is absent or not boxed as
				// UInt64.
				return ManagementObject["MemorySize"] as UInt64?;
			}
			set
			{
				ManagementObject["MemorySize"]	 = value;
			}
		}

		public string Name {
			get
			{
				return ManagementObject["Name"] as string;
			}
			set
			{
				ManagementObject["Name"]	 = value;
			}
		}

		public string SoftwareElementID {
			get
			{
				return ManagementObject["SoftwareElementID"] as string;
			}
			set
			{
				ManagementObject["SoftwareElementID"]	 = value;
			}
		}

		public UInt32? SoftwareElementState {
			get
			{
				// The explicit cast widens a UInt16 to UInt32 and keeps null as null. A value
				// boxed as any other type fails the as-test and gives null.
				return (UInt32?)(ManagementObject["SoftwareElementState"] as UInt16?);
			}
			set
			{
				// Assigning here changes only the local object, with no Put afterwards.
				ManagementObject["SoftwareElementState"]	 = value;
			}
		}

		public UInt32? TargetOperatingSystem {
			get
			{
				return (UInt32?)(ManagementObject["TargetOperatingSystem"] as UInt16?);
			}
			set
			{
				ManagementObject["TargetOperatingSystem"]	 = value;
			}
		}

		public string Version {
			get
			{
				return ManagementObject["Version"] as string;
			}
			set
			{
				ManagementObject["Version"]	 = value;
			}
		}

		public CIM_MemoryCheck(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static IList<CIM_MemoryCheck> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var results = new List<CIM_MemoryCheck>();
			// The computerName "." targets the local computer.
			var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
			scope.Connect();
			var queryStr = "select * from CIM_MemoryCheck";
			// The filter is appended unmodified. "Name='m'" produces "select * from
			// CIM_MemoryCheck where Name='m'".
			if( !string.IsNullOrEmpty(filter)) 
			{
			   queryStr = queryStr + $" where {filter}";
			}
			var query = new ObjectQuery(queryStr);
			using (var searcher = new ManagementObjectSearcher(scope,query))
			{
				// connectTimeout is the minutes argument, so the default 20 means 20 minutes.
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (var collection = searcher.Get())
				{
					foreach (ManagementObject obj in collection)
					{
						results.Add(new CIM_MemoryCheck(obj));
					}
				}
			}
			return results;
		}

		public UInt32? Invoke()
		{
			var invokeParams = ManagementObject.GetMethodParameters("Invoke");
			var results = ManagementObject.InvokeMethod("Invoke",invokeParams, null);
			// The return is null when ReturnValue is missing or not a UInt32.
			return results["ReturnValue"] as UInt32?;
		}
	}
}
