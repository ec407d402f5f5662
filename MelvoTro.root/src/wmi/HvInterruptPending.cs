/*
 * Fetches HvInterruptPending instances from root\WMI on a local or remote machine and wraps each
 * one. GuestRip is a nullable UInt64 view of the wrapped object's property.
 */
namespace MelvoTro.root.wmi {
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;

// Class HvInterruptPending

public class HvInterruptPending {

	// Property ManagementObject
	public ManagementObject ManagementObject { get; set; }

	// Property GuestRip
	public Nullable<System.UInt64> GuestRip { get { return ManagementObject["GuestRip"] as Nullable<System.UInt64>; } set { ManagementObject["GuestRip"] = value; } }

	// Constructor
	public HvInterruptPending(ManagementObject obj) {
		// Reading GuestRip after constructing with null throws a NullReferenceException.
		ManagementObject = obj;
	}

	// Enumerator method
	public static IList<HvInterruptPending> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
		// initialize the list
		List<HvInterruptPending> baseObject = new List<HvInterruptPending>();

		// The default "." builds \\.\Root\WMI, which is the local machine's namespace.
		System.Management.ManagementScope objScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
		objScope.Connect();
		string query = "select * from HvInterruptPending";
		if (!string.IsNullOrEmpty(filter)) { query = query + " where " + filter; }

		System.Management.ObjectQuery objQuery = new System.Management.ObjectQuery(query);

		System.Management.ManagementObjectSearcher MOS = new System.Management.ManagementObjectSearcher(objScope, objQuery);
		MOS.Options.Timeout = new TimeSpan(0,connectTimeout,0);
		// return the results
		foreach (ManagementObject Instance in  MOS.Get() ) {
			// Wrappers are added in enumeration order. The list is created up front, so it is
			// returned empty, never null, when nothing matches.
			baseObject.Add(new HvInterruptPending(Instance));
		}
		return baseObject;
	}
} // end class HvInterruptPending
} // end namespace
