/*
 * Wraps Win32_FolderRedirectionHealthConfiguration instances and exposes their two hour thresholds
 * as nullable uint properties on top of the stored ManagementObject. GetInstances connects to
 * root\cimv2, queries with an optional where filter, and disposes the searcher and its results
 * once each object has been wrapped.
 */
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.cimv2 {
	public class Win32_FolderRedirectionHealthConfiguration {
		public ManagementObject ManagementObject { get; set; }

		public uint? LastSyncDurationCautionInHours {
			// A null result means the value was empty or not boxed as uint, so callers must check
			// HasValue before comparing hours.
			get => ManagementObject["LastSyncDurationCautionInHours"] as uint?;
			set => ManagementObject["LastSyncDurationCautionInHours"] = value;
		}

		public uint? LastSyncDurationUnhealthyInHours {
			get => ManagementObject["LastSyncDurationUnhealthyInHours"] as uint?;
			set => ManagementObject["LastSyncDurationUnhealthyInHours"] = value;
		}

		public Win32_FolderRedirectionHealthConfiguration(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static System.Collections.Generic.IList<Win32_FolderRedirectionHealthConfiguration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var result = new System.Collections.Generic.List<Win32_FolderRedirectionHealthConfiguration>();

			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();

			var qryString = "select * from Win32_FolderRedirectionHealthConfiguration";
			if (!string.IsNullOrEmpty(filter)) {
				qryString += " where " + filter;
			}

			var qry = new ObjectQuery(qryString);
			using (var searcher = new ManagementObjectSearcher(scope, qry)) {
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

				// With filter "" the query is just the select; if nothing matches, the loop never
				// runs and an empty list is returned.
				using (var queryResults = searcher.Get()) {
					foreach (ManagementObject queryObj in queryResults) {
						result.Add(new Win32_FolderRedirectionHealthConfiguration(queryObj));
					}
				}
			}

			return result;
		}
	}
}
