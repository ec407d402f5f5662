/*
 * Wraps Win32_DCOMApplicationLaunchAllowedSetting instances, keeping their Element and Setting
 * values as strings, and loads them with GetInstances. The method connects to root\cimv2 on the
 * named host, runs the select with any filter and returns the wrapped results. Connection or query
 * failures propagate to the caller, since nothing here catches them.
 */
using System;
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.cimv2 {
	public class Win32_DCOMApplicationLaunchAllowedSetting {
		public ManagementObject ManagementObject { get; set; }

		public string Element {
			get => ManagementObject["Element"] as string;
			set => ManagementObject["Element"] = value;
		}

		public string Setting {
			get => ManagementObject["Setting"] as string;
			set => ManagementObject["Setting"] = value;
		}

		public Win32_DCOMApplicationLaunchAllowedSetting(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static System.Collections.Generic.IList<Win32_DCOMApplicationLaunchAllowedSetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var result = new System.Collections.Generic.List<Win32_DCOMApplicationLaunchAllowedSetting>();

			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();

			var qryString = "select * from Win32_DCOMApplicationLaunchAllowedSetting";
			if (!string.IsNullOrEmpty(filter)) {
				// The filter text becomes the WQL where clause verbatim, so it must be a complete
				// condition; null or "" skips the clause entirely.
				qryString += " where " + filter;
			}

			var qry = new ObjectQuery(qryString);
			var searcher = new ManagementObjectSearcher(scope, qry);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject queryObj in searcher.Get()) {
				result.Add(new Win32_DCOMApplicationLaunchAllowedSetting(queryObj));
			}

			return result;
		}
	}
}
