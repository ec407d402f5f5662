/*
 * Wraps one AspNetPagePreInitEnter object from Root\WMI with typed ConnID, ContextId, Flags and
 * Level accessors. GetInstances connects to the named machine, selects the class, adds an optional
 * condition, and returns a list holding one wrapper per match. Each property reads or writes the
 * wrapped object directly.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
	public class AspNetPagePreInitEnter {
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
				// Null when Level is unset or not boxed as UInt32.
				return ManagementObject["Level"] as Nullable<System.UInt32>;
			}
			set {
				ManagementObject["Level"] = value;
			}
		}

		public AspNetPagePreInitEnter(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<AspNetPagePreInitEnter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var resultList = new List<AspNetPagePreInitEnter>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string queryString = "select * from AspNetPagePreInitEnter";
			if (!String.IsNullOrEmpty(filter)) {
				// With filter "ConnID = 7", the query becomes "select * from
				// AspNetPagePreInitEnter where ConnID = 7".
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			// Minutes: connectTimeout 1 gives a one-minute search timeout.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject obj in searcher.Get()) {
				resultList.Add(new AspNetPagePreInitEnter(obj));
			}
			return resultList;
		}
	}
}
