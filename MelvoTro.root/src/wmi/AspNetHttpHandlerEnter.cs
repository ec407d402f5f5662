/*
 * Provides typed ConnID, ContextId, Flags and Level properties over one AspNetHttpHandlerEnter
 * object from Root\WMI. GetInstances connects to a machine, runs a select on the class with an
 * optional condition, and creates one wrapper per result. Values are read and written on the
 * wrapped object by property name.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
	public class AspNetHttpHandlerEnter {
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
				// Yields null if Flags is unset or boxed as a type other than UInt32.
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

		public AspNetHttpHandlerEnter(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<AspNetHttpHandlerEnter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var resultList = new List<AspNetHttpHandlerEnter>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string queryString = "select * from AspNetHttpHandlerEnter";
			if (!String.IsNullOrEmpty(filter)) {
				// The condition is inserted verbatim, so its quoting and syntax are the caller's
				// responsibility.
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject obj in searcher.Get()) {
				// Results are wrapped as enumerated; no filtering happens on the client side.
				resultList.Add(new AspNetHttpHandlerEnter(obj));
			}
			return resultList;
		}
	}
}
