/*
 * Presents Win32_ODBCDriverSpecification instances in root\cimv2 as typed objects. GetInstances
 * connects to the target machine, runs a WQL select with an optional where clause, and wraps each
 * result. Each property is a thin pass-through to one named value on the wrapped ManagementObject.
 * Invoke calls the WMI method of the same name and returns its numeric result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
	public class Win32_ODBCDriverSpecification
	{
		/// <summary>
		/// All accessors act on this object, so it must be assigned, normally by the constructor,
		/// before use.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public string Caption {
			get
			{
				return ManagementObject["Caption"] as string;
			}
			set
			{
				// Setting a property edits only the local copy; no Put follows, so WMI itself is
				// unchanged.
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

		public string Driver {
			get
			{
				return ManagementObject["Driver"] as string;
			}
			set
			{
				ManagementObject["Driver"]	 = value;
			}
		}

		public string File {
			get
			{
				return ManagementObject["File"] as string;
			}
			set
			{
				ManagementObject["File"]	 = value;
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

		public string SetupFile {
			get
			{
				return ManagementObject["SetupFile"] as string;
			}
			set
			{
				ManagementObject["SetupFile"]	 = value;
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
				// The value is null unless it is boxed as UInt32.
				return ManagementObject["SoftwareElementState"] as UInt32?;
			}
			set
			{
				ManagementObject["SoftwareElementState"]	 = value;
			}
		}

		public UInt32? TargetOperatingSystem {
			get
			{
				return ManagementObject["TargetOperatingSystem"] as UInt32?;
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

		public Win32_ODBCDriverSpecification(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static IList<Win32_ODBCDriverSpecification> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var results = new List<Win32_ODBCDriverSpecification>();
			// The default computerName "." connects to the local machine.
			var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
			scope.Connect();
			var queryStr = "select * from Win32_ODBCDriverSpecification";
			// The filter text becomes the where clause unchanged. "Driver='x'" gives "select *
			// from Win32_ODBCDriverSpecification where Driver='x'".
			if( !string.IsNullOrEmpty(filter)) 
			{
			   queryStr = queryStr + $" where {filter}";
			}
			var query = new ObjectQuery(queryStr);
			var searcher = new ManagementObjectSearcher(scope,query);
			// The TimeSpan takes hours, minutes and seconds, so connectTimeout counts minutes; the
			// default 20 is 20 minutes.
			searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
			// The query runs when Get is called, and each returned object is wrapped in the order
			// the enumeration yields it.
			foreach (ManagementObject obj in searcher.Get())
			{
				results.Add(new Win32_ODBCDriverSpecification(obj));
			}
			return results;
		}

		public UInt32? Invoke()
		{
			var invokeParams = ManagementObject.GetMethodParameters("Invoke");
			var results = ManagementObject.InvokeMethod("Invoke",invokeParams, null);
			// The result is null when the output has no UInt32 ReturnValue.
			return results["ReturnValue"] as UInt32?;
		}
	}
}
