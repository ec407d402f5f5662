/*
 * Exposes one AspNetAppDomainEnter object from Root\WMI through typed properties, including the
 * string DomainId alongside ConnID, ContextId, Flags and Level. GetInstances connects, queries the
 * class with an optional condition, and wraps each result. Each property reads or writes the
 * wrapped object by name.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
	public class AspNetAppDomainEnter {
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
		public System.String DomainId {
			get {
				// Returns null when DomainId is unset or is not stored as a string.
				return ManagementObject["DomainId"] as System.String;
			}
			set {
				ManagementObject["DomainId"] = value;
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

		public AspNetAppDomainEnter(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<AspNetAppDomainEnter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var resultList = new List<AspNetAppDomainEnter>();
			// With the default ".", the path is \\.\Root\WMI, which addresses the local machine.
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string queryString = "select * from AspNetAppDomainEnter";
			if (!String.IsNullOrEmpty(filter)) {
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			// The value counts minutes, and it applies to the search, not to the Connect call
			// above.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject obj in searcher.Get()) {
				resultList.Add(new AspNetAppDomainEnter(obj));
			}
			return resultList;
		}
	}
}
