/*
 * Lists HvContextSwitch instances from a machine's root\WMI namespace, each wrapped in an object
 * of this class. ProcessId, Quantum, Reason, ThreadId, TscOffset and WaitTime are exposed as
 * nullable UInt64 values backed by the wrapped ManagementObject.
 */
namespace MelvoTro.root.wmi {
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;

// Class HvContextSwitch

public class HvContextSwitch {

	// Property ManagementObject
	public ManagementObject ManagementObject { get; set; }

	// Property ProcessId
	public Nullable<System.UInt64> ProcessId { get { return ManagementObject["ProcessId"] as Nullable<System.UInt64>; } set { ManagementObject["ProcessId"] = value; } }

	// Property Quantum
	public Nullable<System.UInt64> Quantum { get { return ManagementObject["Quantum"] as Nullable<System.UInt64>; } set { ManagementObject["Quantum"] = value; } }

	// Property Reason
	public Nullable<System.UInt64> Reason { get { return ManagementObject["Reason"] as Nullable<System.UInt64>; } set { ManagementObject["Reason"] = value; } }

	// Property ThreadId
	public Nullable<System.UInt64> ThreadId { get { return ManagementObject["ThreadId"] as Nullable<System.UInt64>; } set { ManagementObject["ThreadId"] = value; } }

	// Property TscOffset
	public Nullable<System.UInt64> TscOffset { get { return ManagementObject["TscOffset"] as Nullable<System.UInt64>; } set { ManagementObject["TscOffset"] = value; } }

	// Property WaitTime
	public Nullable<System.UInt64> WaitTime { get { return ManagementObject["WaitTime"] as Nullable<System.UInt64>; } set { ManagementObject["WaitTime"] = value; } }

	// Constructor
	public HvContextSwitch(ManagementObject obj) {
		// Getters use "as", so a property that is absent in value or not stored as a UInt64 reads
		// back as null instead of throwing.
		ManagementObject = obj;
	}

	// Enumerator method
	public static IList<HvContextSwitch> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
		// initialize the list
		List<HvContextSwitch> baseObject = new List<HvContextSwitch>();

		// With the default computer name "." the path becomes \\.\Root\WMI, which is the local
		// machine. A name such as "host1" gives \\host1\Root\WMI.
		System.Management.ManagementScope objScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
		objScope.Connect();
		string query = "select * from HvContextSwitch";
		if (!string.IsNullOrEmpty(filter)) { query = query + " where " + filter; }

		System.Management.ObjectQuery objQuery = new System.Management.ObjectQuery(query);

		System.Management.ManagementObjectSearcher MOS = new System.Management.ManagementObjectSearcher(objScope, objQuery);
		// TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the default 20 means
		// 20 minutes. It is set after Connect has already run, so it limits only the search.
		MOS.Options.Timeout = new TimeSpan(0,connectTimeout,0);
		// return the results
		foreach (ManagementObject Instance in  MOS.Get() ) {
			baseObject.Add(new HvContextSwitch(Instance));
		}
		return baseObject;
	}
} // end class HvContextSwitch
} // end namespace
