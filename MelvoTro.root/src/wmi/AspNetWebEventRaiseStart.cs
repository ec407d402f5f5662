/*
 * Wraps one AspNetWebEventRaiseStart object from Root\WMI, exposing ConnID, ContextId, Flags and
 * Level together with three string values: EventClassName, EventCode and EventDetailCode.
 * GetInstances connects to the chosen machine, selects the class, narrows it by the caller's
 * condition if one is given, and wraps each match. All properties go through the wrapped object's
 * indexer by name, so a null ManagementObject makes any access throw.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
	public class AspNetWebEventRaiseStart {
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
		public System.String EventClassName {
			get {
				return ManagementObject["EventClassName"] as System.String;
			}
			set {
				ManagementObject["EventClassName"] = value;
			}
		}
		public System.String EventCode {
			get {
				// EventCode is cast to string, so a value stored as a number would read as null
				// here.
				return ManagementObject["EventCode"] as System.String;
			}
			set {
				ManagementObject["EventCode"] = value;
			}
		}
		public System.String EventDetailCode {
			get {
				// Same cast rule: null when unset or not held as a string.
				return ManagementObject["EventDetailCode"] as System.String;
			}
			set {
				ManagementObject["EventDetailCode"] = value;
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

		public AspNetWebEventRaiseStart(ManagementObject obj) {
			ManagementObject = obj;
		}

		public static IList<AspNetWebEventRaiseStart> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var resultList = new List<AspNetWebEventRaiseStart>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			string queryString = "select * from AspNetWebEventRaiseStart";
			// Null and empty filters are both skipped, giving a plain select on the whole class.
			if (!String.IsNullOrEmpty(filter)) {
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject obj in searcher.Get()) {
				resultList.Add(new AspNetWebEventRaiseStart(obj));
			}
			// A new list is built on every call; an empty list means no instances matched.
			return resultList;
		}
	}
}
