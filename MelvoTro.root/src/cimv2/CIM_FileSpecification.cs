/*
 * Exposes CIM_FileSpecification instances from root\cimv2 as typed objects backed by a
 * ManagementObject. GetInstances queries the chosen machine, with an optional WQL where clause,
 * and wraps each result. Most properties pass straight through to the wrapped object's indexer.
 * CreateTimeStamp instead converts a DMTF datetime string into a DateTime. Invoke runs the class's
 * Invoke method on the same object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
	public class CIM_FileSpecification
	{
		/// <summary>
		/// Each property reads and writes through this object, so it must be set before any
		/// accessor is used.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public string Caption {
			get
			{
				return ManagementObject["Caption"] as string;
			}
			set
			{
				// Writes stay in memory on the wrapped object; this class never calls Put to save
				// them.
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

		public UInt32? CheckSum {
			get
			{
				return ManagementObject["CheckSum"] as UInt32?;
			}
			set
			{
				ManagementObject["CheckSum"]	 = value;
			}
		}

		public UInt32? CRC1 {
			get
			{
				return ManagementObject["CRC1"] as UInt32?;
			}
			set
			{
				ManagementObject["CRC1"]	 = value;
			}
		}

		public UInt32? CRC2 {
			get
			{
				return ManagementObject["CRC2"] as UInt32?;
			}
			set
			{
				ManagementObject["CRC2"]	 = value;
			}
		}

		public DateTime? CreateTimeStamp {
			get
			{
				// The null check comes first because the converter needs a string. Without it, a
				// missing timestamp would reach ToDateTime instead of yielding null.
				if(ManagementObject["CreateTimeStamp"] != null) {
					// ManagementDateTimeConverter parses the DMTF datetime text, including its UTC
					// offset, into a local DateTime.
					return ManagementDateTimeConverter.ToDateTime(ManagementObject["CreateTimeStamp"] as string);
				}
				return null;
			}
			set
			{
				ManagementObject["CreateTimeStamp"]	 = value;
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

		public UInt64? FileSize {
			get
			{
				// The value unboxes only if it is stored as UInt64; otherwise the result is null.
				return ManagementObject["FileSize"] as UInt64?;
			}
			set
			{
				ManagementObject["FileSize"]	 = value;
			}
		}

		public string MD5Checksum {
			get
			{
				return ManagementObject["MD5Checksum"] as string;
			}
			set
			{
				ManagementObject["MD5Checksum"]	 = value;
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

		public CIM_FileSpecification(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static IList<CIM_FileSpecification> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var results = new List<CIM_FileSpecification>();
			// The default "." addresses the local machine's root\cimv2 namespace.
			var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
			scope.Connect();
			var queryStr = "select * from CIM_FileSpecification";
			// When a filter is given, it is added verbatim after " where ". "FileSize > 100" gives
			// "select * from CIM_FileSpecification where FileSize > 100".
			if( !string.IsNullOrEmpty(filter)) 
			{
			   queryStr = queryStr + $" where {filter}";
			}
			var query = new ObjectQuery(queryStr);
			var searcher = new ManagementObjectSearcher(scope,query);
			// The timeout is in minutes because connectTimeout fills the minutes slot of
			// TimeSpan(hours, minutes, seconds).
			searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
			foreach (ManagementObject obj in searcher.Get())
			{
				results.Add(new CIM_FileSpecification(obj));
			}
			return results;
		}

		public UInt32? Invoke()
		{
			var invokeParams = ManagementObject.GetMethodParameters("Invoke");
			var results = ManagementObject.InvokeMethod("Invoke",invokeParams, null);
			// The result is null unless the method's output carries a ReturnValue boxed as UInt32.
			return results["ReturnValue"] as UInt32?;
		}
	}
}
