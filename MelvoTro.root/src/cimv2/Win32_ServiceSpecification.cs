/*
 * Maps Win32_ServiceSpecification instances in root\cimv2 onto typed objects. GetInstances
 * connects to a machine, runs a select with an optional where clause, and wraps each returned
 * ManagementObject. It disposes the searcher and collection once wrapping is done. The properties
 * read and write named values on the wrapped object: strings pass through, some numbers unbox as
 * Int32, and others unbox as UInt16 and widen to UInt32. Invoke runs the WMI method on that same
 * object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
	public class Win32_ServiceSpecification
	{
		/// <summary>
		/// This object holds all the state; each property and Invoke dereference it, so it must not
		/// be null.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public string Caption {
			get
			{
				return ManagementObject["Caption"] as string;
			}
			set
			{
				// Assigning through the indexer changes the local object only; this class has no
				// Put call to save the change.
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

		public string Dependencies {
			get
			{
				return ManagementObject["Dependencies"] as string;
			}
			set
			{
				ManagementObject["Dependencies"]	 = value;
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

		public string DisplayName {
			get
			{
				return ManagementObject["DisplayName"] as string;
			}
			set
			{
				ManagementObject["DisplayName"]	 = value;
			}
		}

		public Int32? ErrorControl {
			get
			{
				// ErrorControl unboxes as a signed Int32. A value boxed as any other type gives
				// null.
				return ManagementObject["ErrorControl"] as Int32?;
			}
			set
			{
				ManagementObject["ErrorControl"]	 = value;
			}
		}

		public string ID {
			get
			{
				return ManagementObject["ID"] as string;
			}
			set
			{
				ManagementObject["ID"]	 = value;
			}
		}

		public string LoadOrderGroup {
			get
			{
				return ManagementObject["LoadOrderGroup"] as string;
			}
			set
			{
				ManagementObject["LoadOrderGroup"]	 = value;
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

		public string Password {
			get
			{
				return ManagementObject["Password"] as string;
			}
			set
			{
				ManagementObject["Password"]	 = value;
			}
		}

		public Int32? ServiceType {
			get
			{
				// ServiceType uses the same signed Int32 unboxing as ErrorControl.
				return ManagementObject["ServiceType"] as Int32?;
			}
			set
			{
				ManagementObject["ServiceType"]	 = value;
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
				// This reads a boxed UInt16 and widens it to UInt32. A null or other type gives
				// null.
				return ManagementObject["SoftwareElementState"] as UInt16?;
			}
			set
			{
				ManagementObject["SoftwareElementState"]	 = value;
			}
		}

		public string StartName {
			get
			{
				return ManagementObject["StartName"] as string;
			}
			set
			{
				ManagementObject["StartName"]	 = value;
			}
		}

		public Int32? StartType {
			get
			{
				// StartType is read as a signed Int32, like ServiceType.
				return ManagementObject["StartType"] as Int32?;
			}
			set
			{
				ManagementObject["StartType"]	 = value;
			}
		}

		public UInt32? TargetOperatingSystem {
			get
			{
				// TargetOperatingSystem also unboxes as UInt16 and widens, matching
				// SoftwareElementState.
				return ManagementObject["TargetOperatingSystem"] as UInt16?;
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

		public Win32_ServiceSpecification(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static IList<Win32_ServiceSpecification> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var results = new List<Win32_ServiceSpecification>();
			// The default "." resolves to \\.\root\cimv2 on the local machine.
			var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
			scope.Connect();
			var queryStr = "select * from Win32_ServiceSpecification";
			// A non-empty filter is appended as written: "StartType=2" gives "select * from
			// Win32_ServiceSpecification where StartType=2".
			if( !string.IsNullOrEmpty(filter)) 
			{
			   queryStr = queryStr + $" where {filter}";
			}
			var query = new ObjectQuery(queryStr);
			// The using blocks release the searcher and its result collection once the loop ends.
			using (var searcher = new ManagementObjectSearcher(scope,query))
			{
				// connectTimeout fills the minutes slot, so 20 allows the query 20 minutes.
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
				using (var collection = searcher.Get())
				{
					foreach (ManagementObject obj in collection)
					{
						results.Add(new Win32_ServiceSpecification(obj));
					}
				}
			}
			return results;
		}

		public UInt32? Invoke()
		{
			var invokeParams = ManagementObject.GetMethodParameters("Invoke");
			var results = ManagementObject.InvokeMethod("Invoke",invokeParams, null);
			// The WMI method runs with its default in-parameters. The return is null unless
			// ReturnValue is a UInt32.
			return results["ReturnValue"] as UInt32?;
		}
	}
}
