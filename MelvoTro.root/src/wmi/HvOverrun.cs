/*
 * Collects HvOverrun instances from the root\WMI namespace of a local or remote machine. Each is
 * wrapped so that CallCode, InterceptState, Param1, Param2 and RunTime read and write as nullable
 * UInt64 values on the underlying ManagementObject.
 */
namespace MelvoTro.root.wmi {
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;

// Class HvOverrun

public class HvOverrun {

	// Property ManagementObject
	public ManagementObject ManagementObject { get; set; }

	// Property CallCode
	public Nullable<System.UInt64> CallCode { get { return ManagementObject["CallCode"] as Nullable<System.UInt64>; } set { ManagementObject["CallCode"] = value; } }

	// Property InterceptState
	public Nullable<System.UInt64> InterceptState { get { return ManagementObject["InterceptState"] as Nullable<System.UInt64>; } set { ManagementObject["InterceptState"] = value; } }

	// Property Param1
	public Nullable<System.UInt64> Param1 { get { return ManagementObject["Param1"] as Nullable<System.UInt64>; } set { ManagementObject["Param1"] = value; } }

	// Property Param2
	public Nullable<System.UInt64> Param2 { get { return ManagementObject["Param2"] as Nullable<System.UInt64>; } set { ManagementObject["Param2"] = value; } }

	// Property RunTime
	public Nullable<System.UInt64> RunTime { get { return ManagementObject["RunTime"] as Nullable<System.UInt64>; } set { ManagementObject["RunTime"] = value; } }

	// Constructor
	public HvOverrun(ManagementObject obj) {
		// Setters change only this in-memory object. The provider sees a change only if Put is
		// later called on it.
		ManagementObject = obj;
	}

	// Enumerator method
	public static IList<HvOverrun> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
		// initialize the list
		List<HvOverrun> baseObject = new List<HvOverrun>();

		// "." targets the local machine, and any other name is placed between the leading
		// backslashes and \Root\WMI.
		System.Management.ManagementScope objScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
		objScope.Connect();
		string query = "select * from HvOverrun";
		// The filter must be valid WQL, because it is appended unchanged; "CallCode = 2" yields
		// "select * from HvOverrun where CallCode = 2".
		if (!string.IsNullOrEmpty(filter)) { query = query + " where " + filter; }

		System.Management.ObjectQuery objQuery = new System.Management.ObjectQuery(query);

		System.Management.ManagementObjectSearcher MOS = new System.Management.ManagementObjectSearcher(objScope, objQuery);
		MOS.Options.Timeout = new TimeSpan(0,connectTimeout,0);
		// return the results
		foreach (ManagementObject Instance in  MOS.Get() ) {
			// Get runs the search, and each object returned is wrapped. A query with no matches
			// returns an empty list.
			baseObject.Add(new HvOverrun(Instance));
		}
		return baseObject;
	}
} // end class HvOverrun
} // end namespace
