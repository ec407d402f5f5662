/*
 * Wraps one AspNetPagePostDataChangedEnter object from Root\WMI with typed ConnID, ContextId,
 * Flags and Level accessors. GetInstances connects to the chosen machine, selects the class, and
 * returns one wrapper per returned object in a new list. Getters cast the raw value, so a missing
 * or differently typed value reads as null.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
	public class AspNetPagePostDataChangedEnter {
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

		public AspNetPagePostDataChangedEnter(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<AspNetPagePostDataChangedEnter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var resultList = new List<AspNetPagePostDataChangedEnter>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string queryString = "select * from AspNetPagePostDataChangedEnter";
			// A null or empty filter leaves the query unconditioned, so every instance is
			// returned.
			if (!String.IsNullOrEmpty(filter)) {
				// The condition must be valid query syntax, since it is concatenated as-is after "
				// where ".
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject obj in searcher.Get()) {
				resultList.Add(new AspNetPagePostDataChangedEnter(obj));
			}
			return resultList;
		}
	}
}
