/*
 * Queries root\WMI on a chosen computer for HvLivedump instances and wraps each result.
 * DepositedPageCount, Duration and PagesCopied read and write the wrapped object's values as
 * nullable UInt64.
 */
namespace MelvoTro.root.wmi {
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;

// Class HvLivedump

public class HvLivedump {

	// Property ManagementObject
	public ManagementObject ManagementObject { get; set; }

	// Property DepositedPageCount
	public Nullable<System.UInt64> DepositedPageCount { get { return ManagementObject["DepositedPageCount"] as Nullable<System.UInt64>; } set { ManagementObject["DepositedPageCount"] = value; } }

	// Property Duration
	public Nullable<System.UInt64> Duration { get { return ManagementObject["Duration"] as Nullable<System.UInt64>; } set { ManagementObject["Duration"] = value; } }

	// Property PagesCopied
	public Nullable<System.UInt64> PagesCopied { get { return ManagementObject["PagesCopied"] as Nullable<System.UInt64>; } set { ManagementObject["PagesCopied"] = value; } }

	// Constructor
	public HvLivedump(ManagementObject obj) {
		// All three properties go through this object on every access, so a wrapper built on null
		// fails on its first read.
		ManagementObject = obj;
	}

	// Enumerator method
	public static IList<HvLivedump> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
		// initialize the list
		List<HvLivedump> baseObject = new List<HvLivedump>();

		System.Management.ManagementScope objScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
		// An explicit Connect makes a wrong host or namespace throw at this point, before the
		// search starts.
		objScope.Connect();
		string query = "select * from HvLivedump";
		// A filter of "PagesCopied = 0" gives "select * from HvLivedump where PagesCopied = 0".
		// The text is used exactly as given.
		if (!string.IsNullOrEmpty(filter)) { query = query + " where " + filter; }

		System.Management.ObjectQuery objQuery = new System.Management.ObjectQuery(query);

		System.Management.ManagementObjectSearcher MOS = new System.Management.ManagementObjectSearcher(objScope, objQuery);
		// connectTimeout is in minutes here because TimeSpan's second argument is minutes; the
		// default is 20.
		MOS.Options.Timeout = new TimeSpan(0,connectTimeout,0);
		// return the results
		foreach (ManagementObject Instance in  MOS.Get() ) {
			baseObject.Add(new HvLivedump(Instance));
		}
		return baseObject;
	}
} // end class HvLivedump
} // end namespace
