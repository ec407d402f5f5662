/*
 * Runs a WQL query for HvApicWrite instances in the root\WMI namespace of a chosen machine and
 * wraps each result. The ByteOffset, Data and GuestRip properties read and write straight through
 * to the wrapped ManagementObject as nullable UInt64 values. Callers get wrappers from the static
 * GetInstances, or they can wrap an object they already hold.
 */
namespace MelvoTro.root.wmi {
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;

// Class HvApicWrite

public class HvApicWrite {

	// Property ManagementObject
	public ManagementObject ManagementObject { get; set; }

	// Property ByteOffset
	public Nullable<System.UInt64> ByteOffset { get { return ManagementObject["ByteOffset"] as Nullable<System.UInt64>; } set { ManagementObject["ByteOffset"] = value; } }

	// Property Data
	public Nullable<System.UInt64> Data { get { return ManagementObject["Data"] as Nullable<System.UInt64>; } set { ManagementObject["Data"] = value; } }

	// Property GuestRip
	public Nullable<System.UInt64> GuestRip { get { return ManagementObject["GuestRip"] as Nullable<System.UInt64>; } set { ManagementObject["GuestRip"] = value; } }

	// Constructor
	public HvApicWrite(ManagementObject obj) {
		// The object is stored as given. A null here makes every property accessor throw on first
		// use.
		ManagementObject = obj;
	}

	// Enumerator method
	public static IList<HvApicWrite> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
		// initialize the list
		List<HvApicWrite> baseObject = new List<HvApicWrite>();

		System.Management.ManagementScope objScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
		objScope.Connect();
		string query = "select * from HvApicWrite";
		// The filter is appended word for word, so "GuestRip = 0" yields "select * from
		// HvApicWrite where GuestRip = 0". A null or empty filter selects every instance.
		if (!string.IsNullOrEmpty(filter)) { query = query + " where " + filter; }

		System.Management.ObjectQuery objQuery = new System.Management.ObjectQuery(query);

		System.Management.ManagementObjectSearcher MOS = new System.Management.ManagementObjectSearcher(objScope, objQuery);
		MOS.Options.Timeout = new TimeSpan(0,connectTimeout,0);
		// return the results
		foreach (ManagementObject Instance in  MOS.Get() ) {
			baseObject.Add(new HvApicWrite(Instance));
		}
		return baseObject;
	}
} // end class HvApicWrite
} // end namespace
