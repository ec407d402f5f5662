/*
 * Wraps Win32_ReliabilityRecords instances from root\cimv2 and calls the class's static
 * GetRecordCount method. GetInstances queries and wraps records with typed properties, converting
 * TimeGenerated from a DMTF date string. GetRecordCount binds a ManagementClass, invokes the
 * method with its default in-parameters and wraps the out-parameters in the nested return type,
 * whose RecordCount and ReturnValue are read as uint?.
 */
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.cimv2 {
	public class Win32_ReliabilityRecords {
		public ManagementObject ManagementObject { get; set; }

		public string ComputerName {
			get => ManagementObject["ComputerName"] as string;
			set => ManagementObject["ComputerName"] = value;
		}

		public uint? EventIdentifier {
			get => ManagementObject["EventIdentifier"] as uint?;
			set => ManagementObject["EventIdentifier"] = value;
		}

		public string[] InsertionStrings {
			get => ManagementObject["InsertionStrings"] as string[];
			set => ManagementObject["InsertionStrings"] = value;
		}

		public string Logfile {
			get => ManagementObject["Logfile"] as string;
			set => ManagementObject["Logfile"] = value;
		}

		public string Message {
			get => ManagementObject["Message"] as string;
			set => ManagementObject["Message"] = value;
		}

		public string ProductName {
			get => ManagementObject["ProductName"] as string;
			set => ManagementObject["ProductName"] = value;
		}

		public uint? RecordNumber {
			get => ManagementObject["RecordNumber"] as uint?;
			set => ManagementObject["RecordNumber"] = value;
		}

		public string SourceName {
			get => ManagementObject["SourceName"] as string;
			set => ManagementObject["SourceName"] = value;
		}

		public System.DateTime? TimeGenerated {
			// The getter checks the raw value for null first, giving a null DateTime?; otherwise
			// it parses the value as a DMTF datetime string with ManagementDateTimeConverter.
			get => ManagementObject["TimeGenerated"] != null ? ManagementDateTimeConverter.ToDateTime(ManagementObject["TimeGenerated"] as string) : (System.DateTime?)null;
			set => ManagementObject["TimeGenerated"] = value;
		}

		public string User {
			get => ManagementObject["User"] as string;
			set => ManagementObject["User"] = value;
		}

		public Win32_ReliabilityRecords(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static System.Collections.Generic.IList<Win32_ReliabilityRecords> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var result = new System.Collections.Generic.List<Win32_ReliabilityRecords>();

			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();

			var qryString = "select * from Win32_ReliabilityRecords";
			if (!string.IsNullOrEmpty(filter)) {
				qryString += " where " + filter;
			}

			var qry = new ObjectQuery(qryString);
			var searcher = new ManagementObjectSearcher(scope, qry);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject queryObj in searcher.Get()) {
				result.Add(new Win32_ReliabilityRecords(queryObj));
			}

			return result;
		}

		/// <summary>
		/// The class path is built from computerName, and the in-parameter object from
		/// GetMethodParameters is passed on unchanged, so the method runs with its parameters left
		/// at their defaults.
		/// </summary>
		public static Win32_ReliabilityRecords_GetRecordCountReturnValue GetRecordCount(string computerName = ".") {
			var classInstance = new ManagementClass("\\\\" + computerName + "\\:Win32_ReliabilityRecords");
			var inParams = classInstance.GetMethodParameters("GetRecordCount");
			// Passing null as the third argument means no InvokeMethodOptions, so the call uses
			// default options and blocks until WMI returns the out-parameters.
			var results = classInstance.InvokeMethod("GetRecordCount", inParams, null);
			return new Win32_ReliabilityRecords_GetRecordCountReturnValue(results);
		}

		/// <summary>
		/// Wraps the out-parameter object from GetRecordCount; ReturnValue holds the method's
		/// return value and RecordCount the count, each null when absent or not boxed as uint.
		/// </summary>
		public class Win32_ReliabilityRecords_GetRecordCountReturnValue {
			public ManagementBaseObject ManagementBaseObject { get; set; }

			public uint? RecordCount {
				get => ManagementBaseObject["RecordCount"] as uint?;
				set => ManagementBaseObject["RecordCount"] = value;
			}

			public uint? ReturnValue {
				get => ManagementBaseObject["ReturnValue"] as uint?;
				set => ManagementBaseObject["ReturnValue"] = value;
			}

			public Win32_ReliabilityRecords_GetRecordCountReturnValue(ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}
	}
}
