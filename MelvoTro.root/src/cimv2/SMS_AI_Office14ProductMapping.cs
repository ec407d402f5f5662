/*
 * Wraps instances of the WMI class SMS_AI_Office14ProductMapping in root\cimv2 so their ID, MPC
 * and ProductName values can be read and written as string properties. GetInstances connects, runs
 * a select query with an optional where clause, and wraps each returned ManagementObject. The
 * wrapper keeps that object and passes each of its three value properties straight to the object's
 * indexer.
 */
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.cimv2 {
	public class SMS_AI_Office14ProductMapping {
		public ManagementObject ManagementObject { get; set; }

		public string ID {
			// The as cast yields null when the property value is null or is not a string.
			get => ManagementObject["ID"] as string;
			set => ManagementObject["ID"] = value;
		}

		public string MPC {
			get => ManagementObject["MPC"] as string;
			set => ManagementObject["MPC"] = value;
		}

		public string ProductName {
			get => ManagementObject["ProductName"] as string;
			set => ManagementObject["ProductName"] = value;
		}

		public SMS_AI_Office14ProductMapping(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static System.Collections.Generic.IList<SMS_AI_Office14ProductMapping> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var result = new System.Collections.Generic.List<SMS_AI_Office14ProductMapping>();

			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();

			var qryString = "select * from SMS_AI_Office14ProductMapping";
			if (!string.IsNullOrEmpty(filter)) {
				qryString += " where " + filter;
			}

			var qry = new ObjectQuery(qryString);
			var searcher = new ManagementObjectSearcher(scope, qry);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject queryObj in searcher.Get()) {
				result.Add(new SMS_AI_Office14ProductMapping(queryObj));
			}

			return result;
		}
	}
}
