/*
 * Wraps Win32_SoftwareFeatureAction instances and exposes their Action and Element values as
 * strings. GetInstances connects to root\cimv2 and runs the select, filtered when a filter is
 * given. It encloses the searcher and the result collection in using blocks, so both are disposed
 * after the loop has wrapped each object.
 */
using System;
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.cimv2 {
	public class Win32_SoftwareFeatureAction {
		public ManagementObject ManagementObject { get; set; }

		public string Action {
			get => ManagementObject["Action"] as string;
			set => ManagementObject["Action"] = value;
		}

		public string Element {
			get => ManagementObject["Element"] as string;
			set => ManagementObject["Element"] = value;
		}

		public Win32_SoftwareFeatureAction(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static System.Collections.Generic.IList<Win32_SoftwareFeatureAction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var result = new System.Collections.Generic.List<Win32_SoftwareFeatureAction>();

			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();

			// For a filter of "Action='x'", the final text is this select followed by " where
			// Action='x'", with the condition left unchanged.
			var qryString = "select * from Win32_SoftwareFeatureAction";
			if (!string.IsNullOrEmpty(filter)) {
				qryString += " where " + filter;
			}

			var qry = new ObjectQuery(qryString);
			using (var searcher = new ManagementObjectSearcher(scope, qry)) {
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

				using (var collection = searcher.Get()) {
					foreach (ManagementObject queryObj in collection) {
						result.Add(new Win32_SoftwareFeatureAction(queryObj));
					}
				}
			}

			return result;
		}
	}
}
