/*
 * Exposes Win32_ComClassAutoEmulator instances from root\cimv2 through NewVersion and OldVersion
 * string properties backed by the wrapped ManagementObject. GetInstances opens the scope, queries
 * with an optional where filter, and wraps each result in the order the searcher returns them.
 */
using System;
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.cimv2 {
	public class Win32_ComClassAutoEmulator {
		public ManagementObject ManagementObject { get; set; }

		public string NewVersion {
			get => ManagementObject["NewVersion"] as string;
			set => ManagementObject["NewVersion"] = value;
		}

		public string OldVersion {
			get => ManagementObject["OldVersion"] as string;
			set => ManagementObject["OldVersion"] = value;
		}

		public Win32_ComClassAutoEmulator(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static System.Collections.Generic.IList<Win32_ComClassAutoEmulator> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var result = new System.Collections.Generic.List<Win32_ComClassAutoEmulator>();

			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();

			var qryString = "select * from Win32_ComClassAutoEmulator";
			if (!string.IsNullOrEmpty(filter)) {
				qryString += " where " + filter;
			}

			var qry = new ObjectQuery(qryString);
			var searcher = new ManagementObjectSearcher(scope, qry);
			// TimeSpan(0, connectTimeout, 0) reads the value as minutes, so the default 20 gives
			// the query twenty minutes; Connect above runs without this limit.
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject queryObj in searcher.Get()) {
				result.Add(new Win32_ComClassAutoEmulator(queryObj));
			}

			return result;
		}
	}
}
