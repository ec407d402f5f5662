/*
 * Wraps Win32_NTLogEventLog instances, which carry Log and Record reference strings, and loads
 * them from root\cimv2. GetInstances builds the query and runs it inside using blocks, so the
 * searcher and its result collection are disposed. It then returns the wrapped objects gathered
 * before that disposal.
 */
using System;
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.cimv2 {
	public class Win32_NTLogEventLog {
		public ManagementObject ManagementObject { get; set; }

		public string Log {
			get => ManagementObject["Log"] as string;
			set => ManagementObject["Log"] = value;
		}

		public string Record {
			// Record is read as a string; a value stored as any other type comes back null.
			get => ManagementObject["Record"] as string;
			set => ManagementObject["Record"] = value;
		}

		public Win32_NTLogEventLog(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static System.Collections.Generic.IList<Win32_NTLogEventLog> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var result = new System.Collections.Generic.List<Win32_NTLogEventLog>();

			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			// Connect runs before the searcher is built, so an unreachable host fails here rather
			// than during enumeration.
			scope.Connect();

			var qryString = "select * from Win32_NTLogEventLog";
			if (!string.IsNullOrEmpty(filter)) {
				qryString += " where " + filter;
			}

			var qry = new ObjectQuery(qryString);
			using (var searcher = new ManagementObjectSearcher(scope, qry)) {
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

				using (var found = searcher.Get()) {
					foreach (ManagementObject queryObj in found) {
						result.Add(new Win32_NTLogEventLog(queryObj));
					}
				}
			}

			return result;
		}
	}
}
