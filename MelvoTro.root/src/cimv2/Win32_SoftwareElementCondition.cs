/*
 * Gives typed access to Win32_SoftwareElementCondition instances in root\cimv2. GetInstances
 * connects, queries with an optional where clause, and wraps each result, disposing the searcher
 * and collection afterwards. Properties pass named values to and from the wrapped
 * ManagementObject, widening two UInt16 values to UInt32. Invoke runs the class's WMI method on
 * that object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
	public class Win32_SoftwareElementCondition
	{
		/// <summary>
		/// Every property and Invoke read this object, so it needs to be set before use.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public string Caption {
			get
			{
				return ManagementObject["Caption"] as string;
			}
			set
			{
				// Writes go only to the local copy; nothing here calls Put to store them in WMI.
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

		public string Condition {
			get
			{
				return ManagementObject["Condition"] as string;
			}
			set
			{
				ManagementObject["Condition"]	 = value;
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
				// ushort is UInt16, so the value unboxes as UInt16 and widens to UInt32. Null or
				// another boxed type gives null.
				return ManagementObject["SoftwareElementState"] as ushort?;
			}
			set
			{
				ManagementObject["SoftwareElementState"]	 = value;
			}
		}

		public UInt32? TargetOperatingSystem {
			get
			{
				// This is read the same way as SoftwareElementState.
				return ManagementObject["TargetOperatingSystem"] as ushort?;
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

		public Win32_SoftwareElementCondition(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static IList<Win32_SoftwareElementCondition> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var results = new List<Win32_SoftwareElementCondition>();
			// With "." as computerName, the local machine's namespace is used.
			var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
			scope.Connect();
			var queryStr = "select * from Win32_SoftwareElementCondition";
			// The filter is appended verbatim: "Condition='c'" gives "select * from
			// Win32_SoftwareElementCondition where Condition='c'".
			if( !string.IsNullOrEmpty(filter)) 
			{
			   queryStr = queryStr + $" where {filter}";
			}
			var query = new ObjectQuery(queryStr);
			using (var searcher = new ManagementObjectSearcher(scope,query))
			{
				// This is a TimeSpan of zero hours, connectTimeout minutes and zero seconds, so 20
				// gives a 20-minute limit.
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (var collection = searcher.Get())
				{
					foreach (ManagementObject obj in collection)
					{
						results.Add(new Win32_SoftwareElementCondition(obj));
					}
				}
			}
			return results;
		}

		public UInt32? Invoke()
		{
			var invokeParams = ManagementObject.GetMethodParameters("Invoke");
			var results = ManagementObject.InvokeMethod("Invoke",invokeParams, null);
			// The result is null when the output lacks a ReturnValue boxed as UInt32.
			return results["ReturnValue"] as UInt32?;
		}
	}
}
