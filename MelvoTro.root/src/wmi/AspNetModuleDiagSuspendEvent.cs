/*
 * Gives typed access to ContextId, Flags, Level, TraceWriteMsg and Uri on one
 * AspNetModuleDiagSuspendEvent object from Root\WMI; this class has no ConnID property.
 * GetInstances connects a scope, runs the select with the optional condition, and collects one
 * wrapper per result. Properties read and write the wrapped object by name.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
	public class AspNetModuleDiagSuspendEvent {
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
				// Sets only the wrapped object's in-memory value; nothing here calls Put.
				ManagementObject["TraceWriteMsg"] = value;
			}
		}
		public System.String Uri {
			get {
				return ManagementObject["Uri"] as System.String;
			}
			set {
				ManagementObject["Uri"] = value;
			}
		}

		public AspNetModuleDiagSuspendEvent(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<AspNetModuleDiagSuspendEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var resultList = new List<AspNetModuleDiagSuspendEvent>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// Connect must succeed before the searcher is created; a failure throws and returns no
			// partial list.
			scope.Connect();
			string queryString = "select * from AspNetModuleDiagSuspendEvent";
			if (!String.IsNullOrEmpty(filter)) {
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			// Get executes the query here; the list keeps the order in which results are
			// enumerated.
			foreach (ManagementObject obj in searcher.Get()) {
				resultList.Add(new AspNetModuleDiagSuspendEvent(obj));
			}
			return resultList;
		}
	}
}
