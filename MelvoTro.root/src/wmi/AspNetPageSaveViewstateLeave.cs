/*
 * Lets one AspNetPageSaveViewstateLeave object from Root\WMI be read and changed through typed
 * ConnID, ContextId, Flags and Level properties. GetInstances opens a scope, selects from the
 * class, narrowed by the caller's condition if one is given, and wraps every match. The wrapper
 * holds only the ManagementObject reference.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
	public class AspNetPageSaveViewstateLeave {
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
				// ContextId is passed through as an untyped object with no cast, so callers must
				// check its runtime type.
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

		public AspNetPageSaveViewstateLeave(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<AspNetPageSaveViewstateLeave> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var resultList = new List<AspNetPageSaveViewstateLeave>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string queryString = "select * from AspNetPageSaveViewstateLeave";
			if (!String.IsNullOrEmpty(filter)) {
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			// When nothing matches, the loop never runs and an empty list is returned rather than
			// null.
			foreach (ManagementObject obj in searcher.Get()) {
				resultList.Add(new AspNetPageSaveViewstateLeave(obj));
			}
			return resultList;
		}
	}
}
