/*
 * Reads and writes ContextId, Flags, Level, TraceWriteMsg and Uri on one
 * AspNetModuleDiagResumeEvent object from Root\WMI; there is no ConnID accessor. GetInstances
 * connects, selects the class with an optional condition, and wraps each result. The wrapper only
 * holds the ManagementObject reference, which callers may replace through its setter.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
	public class AspNetModuleDiagResumeEvent {
		public ManagementObject ManagementObject { get; set; }
		public System.Object ContextId {
			get {
				// Returned untyped; no cast is applied to ContextId.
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
				return ManagementObject["Uri"] as System.String;
			}
			set {
				ManagementObject["Uri"] = value;
			}
		}

		public AspNetModuleDiagResumeEvent(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<AspNetModuleDiagResumeEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var resultList = new List<AspNetModuleDiagResumeEvent>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// Connecting first means an unreachable host fails before the query string is even
			// built.
			scope.Connect();
			string queryString = "select * from AspNetModuleDiagResumeEvent";
			if (!String.IsNullOrEmpty(filter)) {
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			// The default 20 becomes a twenty-minute limit on the search, not on Connect.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject obj in searcher.Get()) {
				resultList.Add(new AspNetModuleDiagResumeEvent(obj));
			}
			return resultList;
		}
	}
}
