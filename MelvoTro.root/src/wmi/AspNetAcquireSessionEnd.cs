/*
 * Wraps one AspNetAcquireSessionEnd object from Root\WMI so its ConnID, ContextId, Flags and Level
 * can be read and assigned as typed values. GetInstances builds the wrappers: it connects a scope,
 * queries the class, and creates one wrapper per result. Reads and writes go to the wrapped object
 * by property name.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
	public class AspNetAcquireSessionEnd {
		public ManagementObject ManagementObject { get; set; }
		public Nullable<System.UInt64> ConnID {
			get {
				return ManagementObject["ConnID"] as Nullable<System.UInt64>;
			}
			set {
				ManagementObject["ConnID"] = value;
			}
		}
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

		public AspNetAcquireSessionEnd(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<AspNetAcquireSessionEnd> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var resultList = new List<AspNetAcquireSessionEnd>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// Connect runs before the query is built, so an unreachable machine or namespace fails
			// here and no list is returned.
			scope.Connect();
			string queryString = "select * from AspNetAcquireSessionEnd";
			// The filter is appended verbatim: "Level = 4" gives "select * from
			// AspNetAcquireSessionEnd where Level = 4".
			if (!String.IsNullOrEmpty(filter)) {
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject obj in searcher.Get()) {
				resultList.Add(new AspNetAcquireSessionEnd(obj));
			}
			return resultList;
		}
	}
}
