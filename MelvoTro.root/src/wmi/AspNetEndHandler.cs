/*
 * Gives typed read and write access to the ConnID, ContextId, Flags and Level values of one
 * AspNetEndHandler object from the Root\WMI namespace, and lists such objects. GetInstances
 * connects to the machine, runs a select on the class, and wraps each returned object in a new
 * instance. Every property goes straight to the wrapped object's indexer by name, so a null
 * ManagementObject makes any property access throw.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
	public class AspNetEndHandler {
		public ManagementObject ManagementObject { get; set; }
		public Nullable<System.UInt64> ConnID {
			get {
				// The as cast yields null both when the stored value is null and when it is boxed
				// as any type other than UInt64.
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

		public AspNetEndHandler(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<AspNetEndHandler> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var resultList = new List<AspNetEndHandler>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string queryString = "select * from AspNetEndHandler";
			if (!String.IsNullOrEmpty(filter)) {
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			// TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the default 20
			// gives a 20-minute search timeout.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject obj in searcher.Get()) {
				resultList.Add(new AspNetEndHandler(obj));
			}
			return resultList;
		}
	}
}
