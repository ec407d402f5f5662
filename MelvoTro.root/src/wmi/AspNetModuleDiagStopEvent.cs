/*
 * Reads and writes ContextId, Flags, Level and the string properties TraceWriteMsg and Uri on one
 * AspNetModuleDiagStopEvent object from Root\WMI. Unlike the ConnID-bearing wrappers, it has no
 * ConnID accessor. GetInstances connects, queries the class with an optional condition, and wraps
 * each result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
	public class AspNetModuleDiagStopEvent {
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
				// Returns null when the message is unset or not held as a string.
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

		public AspNetModuleDiagStopEvent(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<AspNetModuleDiagStopEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var resultList = new List<AspNetModuleDiagStopEvent>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// Throws here if the connection fails, before any search is attempted.
			scope.Connect();
			string queryString = "select * from AspNetModuleDiagStopEvent";
			if (!String.IsNullOrEmpty(filter)) {
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			// The default 20 yields TimeSpan(0, 20, 0), twenty minutes.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject obj in searcher.Get()) {
				resultList.Add(new AspNetModuleDiagStopEvent(obj));
			}
			return resultList;
		}
	}
}
