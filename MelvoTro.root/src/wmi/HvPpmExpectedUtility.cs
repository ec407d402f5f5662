/*
 * Queries root\WMI on a given computer for HvPpmExpectedUtility instances, optionally narrowed by
 * a WQL condition, and wraps each result. ExcessBusyTime, IdleTime, LpIndex,
 * PercentageOfMaxFrequency and PerfCheckTime are nullable UInt64 views onto the wrapped
 * ManagementObject.
 */
namespace MelvoTro.root.wmi {
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;

// Class HvPpmExpectedUtility

public class HvPpmExpectedUtility {

	// Property ManagementObject
	public ManagementObject ManagementObject { get; set; }

	// Property ExcessBusyTime
	public Nullable<System.UInt64> ExcessBusyTime { get { return ManagementObject["ExcessBusyTime"] as Nullable<System.UInt64>; } set { ManagementObject["ExcessBusyTime"] = value; } }

	// Property IdleTime
	public Nullable<System.UInt64> IdleTime { get { return ManagementObject["IdleTime"] as Nullable<System.UInt64>; } set { ManagementObject["IdleTime"] = value; } }

	// Property LpIndex
	public Nullable<System.UInt64> LpIndex { get { return ManagementObject["LpIndex"] as Nullable<System.UInt64>; } set { ManagementObject["LpIndex"] = value; } }

	// Property PercentageOfMaxFrequency
	public Nullable<System.UInt64> PercentageOfMaxFrequency { get { return ManagementObject["PercentageOfMaxFrequency"] as Nullable<System.UInt64>; } set { ManagementObject["PercentageOfMaxFrequency"] = value; } }

	// Property PerfCheckTime
	public Nullable<System.UInt64> PerfCheckTime { get { return ManagementObject["PerfCheckTime"] as Nullable<System.UInt64>; } set { ManagementObject["PerfCheckTime"] = value; } }

	// Constructor
	public HvPpmExpectedUtility(ManagementObject obj) {
		// The wrapper holds no copies of values, so each property read goes to this object. A null
		// object makes every read throw.
		ManagementObject = obj;
	}

	// Enumerator method
	public static IList<HvPpmExpectedUtility> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
		// initialize the list
		List<HvPpmExpectedUtility> baseObject = new List<HvPpmExpectedUtility>();

		// With the default "." the scope is \\.\Root\WMI on the local machine; "host1" would give
		// \\host1\Root\WMI.
		System.Management.ManagementScope objScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
		objScope.Connect();
		string query = "select * from HvPpmExpectedUtility";
		// "LpIndex = 0" becomes "select * from HvPpmExpectedUtility where LpIndex = 0". Null or
		// empty text leaves the where clause off.
		if (!string.IsNullOrEmpty(filter)) { query = query + " where " + filter; }

		System.Management.ObjectQuery objQuery = new System.Management.ObjectQuery(query);

		System.Management.ManagementObjectSearcher MOS = new System.Management.ManagementObjectSearcher(objScope, objQuery);
		// TimeSpan's arguments are hours, minutes and seconds, so connectTimeout is a count of
		// minutes and limits only the search.
		MOS.Options.Timeout = new TimeSpan(0,connectTimeout,0);
		// return the results
		foreach (ManagementObject Instance in  MOS.Get() ) {
			// One wrapper is added per returned object, and an empty result leaves the list empty,
			// not null.
			baseObject.Add(new HvPpmExpectedUtility(Instance));
		}
		return baseObject;
	}
} // end class HvPpmExpectedUtility
} // end namespace
