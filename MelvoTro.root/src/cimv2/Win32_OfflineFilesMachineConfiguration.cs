/*
 * Wraps Win32_OfflineFilesMachineConfiguration instances from root\cimv2, exposing their flags as
 * bool?, list values as string[], one threshold as uint? and two parameter values as raw objects.
 * GetInstances connects, queries with an optional filter and wraps each result. Every property
 * forwards to the stored ManagementObject, so reads always reflect its current in-memory values.
 */
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.cimv2 {
	public class Win32_OfflineFilesMachineConfiguration {
		public ManagementObject ManagementObject { get; set; }

		public bool? BackgroundSyncEnabled {
			// The bool? cast returns null rather than false when WMI gives no value, so null and
			// false are separate states.
			get => ManagementObject["BackgroundSyncEnabled"] as bool?;
			set => ManagementObject["BackgroundSyncEnabled"] = value;
		}

		public object BackgroundSyncParams {
			// Returned without a cast, so callers receive whatever object WMI stores for this
			// value and must cast it themselves.
			get => ManagementObject["BackgroundSyncParams"];
			set => ManagementObject["BackgroundSyncParams"] = value;
		}

		public bool? DiskSpaceLimitEnabled {
			get => ManagementObject["DiskSpaceLimitEnabled"] as bool?;
			set => ManagementObject["DiskSpaceLimitEnabled"] = value;
		}

		public object DiskSpaceLimitParams {
			get => ManagementObject["DiskSpaceLimitParams"];
			set => ManagementObject["DiskSpaceLimitParams"] = value;
		}

		public bool? EconomicalAdminPinningEnabled {
			get => ManagementObject["EconomicalAdminPinningEnabled"] as bool?;
			set => ManagementObject["EconomicalAdminPinningEnabled"] = value;
		}

		public bool? Enabled {
			get => ManagementObject["Enabled"] as bool?;
			set => ManagementObject["Enabled"] = value;
		}

		public string[] ExcludedFileTypes {
			// The string[] cast yields null for a null value or a value of another array type; an
			// empty array is returned as is.
			get => ManagementObject["ExcludedFileTypes"] as string[];
			set => ManagementObject["ExcludedFileTypes"] = value;
		}

		public bool? IsConfiguredByWMI {
			get => ManagementObject["IsConfiguredByWMI"] as bool?;
			set => ManagementObject["IsConfiguredByWMI"] = value;
		}

		public bool? MakeAvailableOfflineButtonRemoved {
			get => ManagementObject["MakeAvailableOfflineButtonRemoved"] as bool?;
			set => ManagementObject["MakeAvailableOfflineButtonRemoved"] = value;
		}

		public bool? OfflineFilesCacheEncrypted {
			get => ManagementObject["OfflineFilesCacheEncrypted"] as bool?;
			set => ManagementObject["OfflineFilesCacheEncrypted"] = value;
		}

		public bool? SlowLinkEnabled {
			get => ManagementObject["SlowLinkEnabled"] as bool?;
			set => ManagementObject["SlowLinkEnabled"] = value;
		}

		public string[] SlowLinkParams {
			get => ManagementObject["SlowLinkParams"] as string[];
			set => ManagementObject["SlowLinkParams"] = value;
		}

		public bool? SyncOnCostedNetworkEnabled {
			get => ManagementObject["SyncOnCostedNetworkEnabled"] as bool?;
			set => ManagementObject["SyncOnCostedNetworkEnabled"] = value;
		}

		public uint? TransparentCachingLatencyThreshold {
			get => ManagementObject["TransparentCachingLatencyThreshold"] as uint?;
			set => ManagementObject["TransparentCachingLatencyThreshold"] = value;
		}

		public bool? WorkOfflineButtonRemoved {
			get => ManagementObject["WorkOfflineButtonRemoved"] as bool?;
			set => ManagementObject["WorkOfflineButtonRemoved"] = value;
		}

		public Win32_OfflineFilesMachineConfiguration(ManagementObject obj) {
			ManagementObject = obj;
		}

		/// <summary>
		/// An empty list is returned when no instance matches; the returned list is never null.
		/// </summary>
		public static System.Collections.Generic.IList<Win32_OfflineFilesMachineConfiguration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var result = new System.Collections.Generic.List<Win32_OfflineFilesMachineConfiguration>();

			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			// With computerName "." the path is \\.\root\cimv2; any other name targets that host,
			// and Connect throws there if it cannot be reached.
			scope.Connect();

			var qryString = "select * from Win32_OfflineFilesMachineConfiguration";
			if (!string.IsNullOrEmpty(filter)) {
				qryString += " where " + filter;
			}

			var qry = new ObjectQuery(qryString);
			var searcher = new ManagementObjectSearcher(scope, qry);
			// The default is twenty minutes, since the TimeSpan takes hours, minutes and seconds
			// and connectTimeout fills the minutes slot.
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject queryObj in searcher.Get()) {
				result.Add(new Win32_OfflineFilesMachineConfiguration(queryObj));
			}

			return result;
		}
	}
}
