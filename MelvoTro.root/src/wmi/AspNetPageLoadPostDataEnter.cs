/*
 * Exposes ConnID, ContextId, Flags and Level of one AspNetPageLoadPostDataEnter object from
 * Root\WMI as typed properties. GetInstances connects to the given machine, queries the class with
 * an optional condition, and wraps every returned object. Getters cast the raw value, so any value
 * not of the declared type reads as null.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
	public class AspNetPageLoadPostDataEnter {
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

		public AspNetPageLoadPostDataEnter(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<AspNetPageLoadPostDataEnter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var resultList = new List<AspNetPageLoadPostDataEnter>();
			// A remote name such as "host1" gives \\host1\Root\WMI; "." stays local.
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string queryString = "select * from AspNetPageLoadPostDataEnter";
			if (!String.IsNullOrEmpty(filter)) {
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			// The search timeout is in minutes, from TimeSpan(hours, minutes, seconds).
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject obj in searcher.Get()) {
				resultList.Add(new AspNetPageLoadPostDataEnter(obj));
			}
			return resultList;
		}
	}
}
