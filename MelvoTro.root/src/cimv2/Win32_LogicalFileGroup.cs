/*
 * Exposes Win32_LogicalFileGroup instances, each pairing a Group and a SecuritySetting string,
 * through wrappers over ManagementObject. GetInstances connects, runs the select with any filter
 * and returns one wrapper per result in enumeration order.
 */
using System;
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.cimv2 {
	public class Win32_LogicalFileGroup {
		public ManagementObject ManagementObject { get; set; }

		public string Group {
			// Setting Group changes only the in-memory ManagementObject; writing it back to WMI
			// requires ManagementObject.Put, which this class does not call.
			get => ManagementObject["Group"] as string;
			set => ManagementObject["Group"] = value;
		}

		public string SecuritySetting {
			get => ManagementObject["SecuritySetting"] as string;
			set => ManagementObject["SecuritySetting"] = value;
		}

		public Win32_LogicalFileGroup(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static System.Collections.Generic.IList<Win32_LogicalFileGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var result = new System.Collections.Generic.List<Win32_LogicalFileGroup>();

			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();

			var qryString = "select * from Win32_LogicalFileGroup";
			if (!string.IsNullOrEmpty(filter)) {
				qryString += " where " + filter;
			}

			var qry = new ObjectQuery(qryString);
			var searcher = new ManagementObjectSearcher(scope, qry);
			// The timeout is in minutes: a connectTimeout of 5 gives the query five minutes.
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject queryObj in searcher.Get()) {
				result.Add(new Win32_LogicalFileGroup(queryObj));
			}

			return result;
		}
	}
}
