/*
 * Retrieves HvPpmCorePark instances from a machine's root\WMI namespace and wraps each one.
 * LpIndex and PerfCheckTime are exposed as nullable UInt64 values read from or written to the
 * wrapped object.
 */
namespace MelvoTro.root.wmi {
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;

// Class HvPpmCorePark

public class HvPpmCorePark {

	// Property ManagementObject
	public ManagementObject ManagementObject { get; set; }

	// Property LpIndex
	public Nullable<System.UInt64> LpIndex { get { return ManagementObject["LpIndex"] as Nullable<System.UInt64>; } set { ManagementObject["LpIndex"] = value; } }

	// Property PerfCheckTime
	public Nullable<System.UInt64> PerfCheckTime { get { return ManagementObject["PerfCheckTime"] as Nullable<System.UInt64>; } set { ManagementObject["PerfCheckTime"] = value; } }

	// Constructor
	public HvPpmCorePark(ManagementObject obj) {
		// The getters cast with "as", so a missing value or one of another type reads as null.
		ManagementObject = obj;
	}

	// Enumerator method
	public static IList<HvPpmCorePark> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
		// initialize the list
		List<HvPpmCorePark> baseObject = new List<HvPpmCorePark>();

		System.Management.ManagementScope objScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
		// Connect runs before the query exists, so connection errors are raised from this call.
		objScope.Connect();
		string query = "select * from HvPpmCorePark";
		if (!string.IsNullOrEmpty(filter)) { query = query + " where " + filter; }

		System.Management.ObjectQuery objQuery = new System.Management.ObjectQuery(query);

		System.Management.ManagementObjectSearcher MOS = new System.Management.ManagementObjectSearcher(objScope, objQuery);
		// The timeout is set after connecting and counts minutes: connectTimeout 20 gives
		// TimeSpan(0, 20, 0).
		MOS.Options.Timeout = new TimeSpan(0,connectTimeout,0);
		// return the results
		foreach (ManagementObject Instance in  MOS.Get() ) {
			baseObject.Add(new HvPpmCorePark(Instance));
		}
		return baseObject;
	}
} // end class HvPpmCorePark
} // end namespace
