/*
 * Exposes ConnID, ContextId, Flags and Level on one AspNetStop object from Root\WMI as typed
 * properties. GetInstances connects to the given machine, queries the class with an optional
 * condition, and wraps each returned object. Properties act on the wrapped object's indexer, so it
 * must be non-null.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
	public class AspNetStop {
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
				// The value lands only in the wrapped object's in-memory copy; this class never
				// calls Put.
				ManagementObject["Level"] = value;
			}
		}

		public AspNetStop(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<AspNetStop> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var resultList = new List<AspNetStop>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// A failed connection throws here, and no list is returned.
			scope.Connect();
			string queryString = "select * from AspNetStop";
			if (!String.IsNullOrEmpty(filter)) {
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			// TimeSpan(0, 20, 0) under the default is twenty minutes for the search.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject obj in searcher.Get()) {
				resultList.Add(new AspNetStop(obj));
			}
			return resultList;
		}
	}
}
