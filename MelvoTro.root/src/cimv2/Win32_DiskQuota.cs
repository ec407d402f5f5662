/*
 * Reads Win32_DiskQuota instances from root\cimv2 and exposes their usage, limits, status, volume
 * and user as typed properties over the wrapped ManagementObject. GetInstances builds the query,
 * then inside using blocks runs the searcher and walks its collection, wrapping each object before
 * both are disposed.
 */
using System;
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.cimv2 {
	public class Win32_DiskQuota {
		public ManagementObject ManagementObject { get; set; }

		public ulong? DiskSpaceUsed {
			// Sizes are read as ulong?, so values above uint.MaxValue fit; the cast yields null
			// when WMI returns no value.
			get => ManagementObject["DiskSpaceUsed"] as ulong?;
			set => ManagementObject["DiskSpaceUsed"] = value;
		}

		public ulong? Limit {
			get => ManagementObject["Limit"] as ulong?;
			set => ManagementObject["Limit"] = value;
		}

		public string QuotaVolume {
			get => ManagementObject["QuotaVolume"] as string;
			set => ManagementObject["QuotaVolume"] = value;
		}

		public uint? Status {
			get => ManagementObject["Status"] as uint?;
			set => ManagementObject["Status"] = value;
		}

		public string User {
			get => ManagementObject["User"] as string;
			set => ManagementObject["User"] = value;
		}

		public ulong? WarningLimit {
			get => ManagementObject["WarningLimit"] as ulong?;
			set => ManagementObject["WarningLimit"] = value;
		}

		public Win32_DiskQuota(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static System.Collections.Generic.IList<Win32_DiskQuota> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var result = new System.Collections.Generic.List<Win32_DiskQuota>();

			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();

			var qryString = "select * from Win32_DiskQuota";
			if (!string.IsNullOrEmpty(filter)) {
				qryString += " where " + filter;
			}

			var qry = new ObjectQuery(qryString);
			using (var searcher = new ManagementObjectSearcher(scope, qry)) {
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

				// The collection is enumerated fully inside this block, so every wrapper is added
				// to result before the collection and the searcher are disposed.
				using (var collection = searcher.Get()) {
					foreach (ManagementObject queryObj in collection) {
						result.Add(new Win32_DiskQuota(queryObj));
					}
				}
			}

			return result;
		}
	}
}
