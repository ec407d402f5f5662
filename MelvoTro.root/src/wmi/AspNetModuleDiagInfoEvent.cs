/*
 * Wraps one AspNetModuleDiagInfoEvent object from Root\WMI, exposing ContextId, Flags, Level,
 * TraceWriteMsg and Uri, with no ConnID. GetInstances is the source of wrappers: it connects to
 * the named machine, selects the class, adds the caller's condition after " where " when one is
 * given, and wraps each match.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
	public class AspNetModuleDiagInfoEvent {
		public ManagementObject ManagementObject { get; set; }
		public System.Object ContextId {
			get {
				return ManagementObject["ContextId"];
			}
			set {
				ManagementObject["ContextId"] = value;
			}
		}
		public Nullable<System.UInt32> Flags {
			get {
				return ManagementObject["Flags"] as Nullable<System.UInt32>;
			}
			set {
				ManagementObject["Flags"] = value;
			}
		}
		public Nullable<System.UInt32> Level {
			get {
				return ManagementObject["Level"] as Nullable<System.UInt32>;
			}
			set {
				ManagementObject["Level"] = value;
			}
		}
		public System.String TraceWriteMsg {
			get {
				return ManagementObject["TraceWriteMsg"] as System.String;
			}
			set {
				ManagementObject["TraceWriteMsg"] = value;
			}
		}
		public System.String Uri {
			get {
				// Uri reads as a plain string; null if unset or of another type.
				return ManagementObject["Uri"] as System.String;
			}
			set {
				ManagementObject["Uri"] = value;
			}
		}

		public AspNetModuleDiagInfoEvent(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<AspNetModuleDiagInfoEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var resultList = new List<AspNetModuleDiagInfoEvent>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string queryString = "select * from AspNetModuleDiagInfoEvent";
			if (!String.IsNullOrEmpty(filter)) {
				// For example, filter "Level = 5" produces "select * from
				// AspNetModuleDiagInfoEvent where Level = 5".
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			// Each result keeps its own ManagementObject; the wrapper copies no values out of it.
			foreach (ManagementObject obj in searcher.Get()) {
				resultList.Add(new AspNetModuleDiagInfoEvent(obj));
			}
			return resultList;
		}
	}
}
