/*
 * Wraps Win32_DirectorySpecification instances from root\cimv2 in typed objects. GetInstances
 * connects to a machine, runs a select query with an optional where clause, and builds one wrapper
 * per returned ManagementObject. The using blocks release the searcher and the result collection.
 * Property getters unbox named values from the wrapped object, with some widening a UInt16 to
 * UInt32, and setters write back into it. Invoke runs the class's WMI method on the same object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
	public class Win32_DirectorySpecification
	{
		/// <summary>
		/// This is the shared state for all members below; it must be non-null before any property
		/// or Invoke is used.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public string Caption {
			get
			{
				return ManagementObject["Caption"] as string;
			}
			set
			{
				// The change stays in the in-memory object; nothing here persists it with Put.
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

		public string DefaultDir {
			get
			{
				return ManagementObject["DefaultDir"] as string;
			}
			set
			{
				ManagementObject["DefaultDir"]	 = value;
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

		public string Directory {
			get
			{
				return ManagementObject["Directory"] as string;
			}
			set
			{
				ManagementObject["Directory"]	 = value;
			}
		}

		public string DirectoryPath {
			get
			{
				return ManagementObject["DirectoryPath"] as string;
			}
			set
			{
				ManagementObject["DirectoryPath"]	 = value;
			}
		}

		public UInt32? DirectoryType {
			get
			{
				// This reads a boxed UInt16 and widens it implicitly to UInt32. A null or
				// differently typed value gives null.
				return ManagementObject["DirectoryType"] as UInt16?;
			}
			set
			{
				ManagementObject["DirectoryType"]	 = value;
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
				// SoftwareElementState is unboxed the same way as DirectoryType: UInt16 widened to
				// UInt32.
				return ManagementObject["SoftwareElementState"] as UInt16?;
			}
			set
			{
				ManagementObject["SoftwareElementState"]	 = value;
			}
		}

		public UInt32? TargetOperatingSystem {
			get
			{
				// Unlike the two properties above, this one unboxes directly as UInt32.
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

		public Win32_DirectorySpecification(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static IList<Win32_DirectorySpecification> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var results = new List<Win32_DirectorySpecification>();
			// The default "." gives the path \\.\root\cimv2.
			var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
			scope.Connect();
			var queryStr = "select * from Win32_DirectorySpecification";
			// A non-empty filter is concatenated verbatim: "Directory='d'" yields "select * from
			// Win32_DirectorySpecification where Directory='d'".
			if( !string.IsNullOrEmpty(filter)) 
			{
			   queryStr = queryStr + $" where {filter}";
			}
			var query = new ObjectQuery(queryStr);
			using (var searcher = new ManagementObjectSearcher(scope,query))
			{
				// Because connectTimeout is the minutes field of the TimeSpan, 20 means a
				// 20-minute limit.
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (var collection = searcher.Get())
				{
					foreach (ManagementObject obj in collection)
					{
						results.Add(new Win32_DirectorySpecification(obj));
					}
				}
			}
			return results;
		}

		public UInt32? Invoke()
		{
			var invokeParams = ManagementObject.GetMethodParameters("Invoke");
			var results = ManagementObject.InvokeMethod("Invoke",invokeParams, null);
			// A missing ReturnValue, or one boxed as another type, gives null.
			return results["ReturnValue"] as UInt32?;
		}
	}
}
