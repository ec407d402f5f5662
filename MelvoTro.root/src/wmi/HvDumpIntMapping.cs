/*
 * Fetches HvDumpIntMapping instances from the root\WMI namespace of a local or remote machine.
 * Each instance is wrapped so that DeviceId, PartitionId, TargetInfo, TargetLpset0, TargetLpset1
 * and TargetVpset can be read or assigned as nullable UInt64 values.
 */
namespace MelvoTro.root.wmi {
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;

// Class HvDumpIntMapping

public class HvDumpIntMapping {

	// Property ManagementObject
	public ManagementObject ManagementObject { get; set; }

	// Property DeviceId
	public Nullable<System.UInt64> DeviceId { get { return ManagementObject["DeviceId"] as Nullable<System.UInt64>; } set { ManagementObject["DeviceId"] = value; } }

	// Property PartitionId
	public Nullable<System.UInt64> PartitionId { get { return ManagementObject["PartitionId"] as Nullable<System.UInt64>; } set { ManagementObject["PartitionId"] = value; } }

	// Property TargetInfo
	public Nullable<System.UInt64> TargetInfo { get { return ManagementObject["TargetInfo"] as Nullable<System.UInt64>; } set { ManagementObject["TargetInfo"] = value; } }

	// Property TargetLpset0
	public Nullable<System.UInt64> TargetLpset0 { get { return ManagementObject["TargetLpset0"] as Nullable<System.UInt64>; } set { ManagementObject["TargetLpset0"] = value; } }

	// Property TargetLpset1
	public Nullable<System.UInt64> TargetLpset1 { get { return ManagementObject["TargetLpset1"] as Nullable<System.UInt64>; } set { ManagementObject["TargetLpset1"] = value; } }

	// Property TargetVpset
	public Nullable<System.UInt64> TargetVpset { get { return ManagementObject["TargetVpset"] as Nullable<System.UInt64>; } set { ManagementObject["TargetVpset"] = value; } }

	// Constructor
	public HvDumpIntMapping(ManagementObject obj) {
		// Every accessor indexes into this object on each call, so property values are never
		// cached in the wrapper.
		ManagementObject = obj;
	}

	// Enumerator method
	public static IList<HvDumpIntMapping> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
		// initialize the list
		List<HvDumpIntMapping> baseObject = new List<HvDumpIntMapping>();

		System.Management.ManagementScope objScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
		// This connects before the searcher is created, so connection failures surface from this
		// call rather than from Get.
		objScope.Connect();
		string query = "select * from HvDumpIntMapping";
		if (!string.IsNullOrEmpty(filter)) { query = query + " where " + filter; }

		System.Management.ObjectQuery objQuery = new System.Management.ObjectQuery(query);

		System.Management.ManagementObjectSearcher MOS = new System.Management.ManagementObjectSearcher(objScope, objQuery);
		// The timeout is measured in minutes (hours, minutes, seconds order), so connectTimeout 5
		// gives a five-minute limit. It applies to the search, not to the Connect above.
		MOS.Options.Timeout = new TimeSpan(0,connectTimeout,0);
		// return the results
		foreach (ManagementObject Instance in  MOS.Get() ) {
			// Get executes the query, and the loop wraps each returned object. The method builds
			// and returns a fresh list on every call, even when nothing matches.
			baseObject.Add(new HvDumpIntMapping(Instance));
		}
		return baseObject;
	}
} // end class HvDumpIntMapping
} // end namespace
