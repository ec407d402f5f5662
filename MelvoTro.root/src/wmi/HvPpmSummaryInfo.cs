/*
 * Returns HvPpmSummaryInfo instances from root\WMI on a named computer, optionally filtered, each
 * wrapped for typed access. DomainId, IdleStateCount, LpIndex, PccEnabled, PerfStateCount and
 * ThrottleStateCount read and write the wrapped object's values as nullable UInt64.
 */
namespace MelvoTro.root.wmi {
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;

// Class HvPpmSummaryInfo

public class HvPpmSummaryInfo {

	// Property ManagementObject
	public ManagementObject ManagementObject { get; set; }

	// Property DomainId
	public Nullable<System.UInt64> DomainId { get { return ManagementObject["DomainId"] as Nullable<System.UInt64>; } set { ManagementObject["DomainId"] = value; } }

	// Property IdleStateCount
	public Nullable<System.UInt64> IdleStateCount { get { return ManagementObject["IdleStateCount"] as Nullable<System.UInt64>; } set { ManagementObject["IdleStateCount"] = value; } }

	// Property LpIndex
	public Nullable<System.UInt64> LpIndex { get { return ManagementObject["LpIndex"] as Nullable<System.UInt64>; } set { ManagementObject["LpIndex"] = value; } }

	// Property PccEnabled
	public Nullable<System.UInt64> PccEnabled { get { return ManagementObject["PccEnabled"] as Nullable<System.UInt64>; } set { ManagementObject["PccEnabled"] = value; } }

	// Property PerfStateCount
	public Nullable<System.UInt64> PerfStateCount { get { return ManagementObject["PerfStateCount"] as Nullable<System.UInt64>; } set { ManagementObject["PerfStateCount"] = value; } }

	// Property ThrottleStateCount
	public Nullable<System.UInt64> ThrottleStateCount { get { return ManagementObject["ThrottleStateCount"] as Nullable<System.UInt64>; } set { ManagementObject["ThrottleStateCount"] = value; } }

	// Constructor
	public HvPpmSummaryInfo(ManagementObject obj) {
		// Every getter casts with "as", so a property that is missing in value or not a boxed
		// UInt64 reads as null rather than throwing.
		ManagementObject = obj;
	}

	// Enumerator method
	public static IList<HvPpmSummaryInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
		// initialize the list
		List<HvPpmSummaryInfo> baseObject = new List<HvPpmSummaryInfo>();

		// The default "." builds \\.\Root\WMI, the local machine; a remote name goes in place of
		// the dot.
		System.Management.ManagementScope objScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
		// Connecting here, before the query is built, makes connection failures throw from this
		// line.
		objScope.Connect();
		string query = "select * from HvPpmSummaryInfo";
		// "LpIndex = 2" yields "select * from HvPpmSummaryInfo where LpIndex = 2". The filter is
		// used unchanged, so it must be valid WQL.
		if (!string.IsNullOrEmpty(filter)) { query = query + " where " + filter; }

		System.Management.ObjectQuery objQuery = new System.Management.ObjectQuery(query);

		System.Management.ManagementObjectSearcher MOS = new System.Management.ManagementObjectSearcher(objScope, objQuery);
		// The timeout is connectTimeout minutes (hours, minutes, seconds order) and is set after
		// Connect, so it bounds only the search.
		MOS.Options.Timeout = new TimeSpan(0,connectTimeout,0);
		// return the results
		foreach (ManagementObject Instance in  MOS.Get() ) {
			// Each object that Get returns becomes one wrapper. No matches means an empty list is
			// returned.
			baseObject.Add(new HvPpmSummaryInfo(Instance));
		}
		return baseObject;
	}
} // end class HvPpmSummaryInfo
} // end namespace
