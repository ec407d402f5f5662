/*
 * Queries root\WMI on the given computer for HvGuestShutdown instances and wraps each one.
 * GuestRip reads and writes the wrapped object's value as a nullable UInt64.
 */
namespace MelvoTro.root.wmi {
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;

// Class HvGuestShutdown

public class HvGuestShutdown {

	// Property ManagementObject
	public ManagementObject ManagementObject { get; set; }

	// Property GuestRip
	public Nullable<System.UInt64> GuestRip { get { return ManagementObject["GuestRip"] as Nullable<System.UInt64>; } set { ManagementObject["GuestRip"] = value; } }

	// Constructor
	public HvGuestShutdown(ManagementObject obj) {
		// GuestRip reads null when the value is missing or is not a boxed UInt64, because the
		// getter casts with "as".
		ManagementObject = obj;
	}

	// Enumerator method
	public static IList<HvGuestShutdown> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
		// initialize the list
		List<HvGuestShutdown> baseObject = new List<HvGuestShutdown>();

		System.Management.ManagementScope objScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
		// Connecting first means an unreachable computer throws here, before any query text is
		// assembled.
		objScope.Connect();
		string query = "select * from HvGuestShutdown";
		if (!string.IsNullOrEmpty(filter)) { query = query + " where " + filter; }

		System.Management.ObjectQuery objQuery = new System.Management.ObjectQuery(query);

		System.Management.ManagementObjectSearcher MOS = new System.Management.ManagementObjectSearcher(objScope, objQuery);
		MOS.Options.Timeout = new TimeSpan(0,connectTimeout,0);
		// return the results
		foreach (ManagementObject Instance in  MOS.Get() ) {
			// Each object that Get returns becomes one wrapper, and no matches gives an empty
			// list.
			baseObject.Add(new HvGuestShutdown(Instance));
		}
		return baseObject;
	}
} // end class HvGuestShutdown
} // end namespace
