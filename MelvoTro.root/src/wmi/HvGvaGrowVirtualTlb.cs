/*
 * Lists HvGvaGrowVirtualTlb instances from a machine's root\WMI namespace. NewCount and OldCount
 * are exposed as nullable UInt64 values backed by each wrapped ManagementObject.
 */
namespace MelvoTro.root.wmi {
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;

// Class HvGvaGrowVirtualTlb

public class HvGvaGrowVirtualTlb {

	// Property ManagementObject
	public ManagementObject ManagementObject { get; set; }

	// Property NewCount
	public Nullable<System.UInt64> NewCount { get { return ManagementObject["NewCount"] as Nullable<System.UInt64>; } set { ManagementObject["NewCount"] = value; } }

	// Property OldCount
	public Nullable<System.UInt64> OldCount { get { return ManagementObject["OldCount"] as Nullable<System.UInt64>; } set { ManagementObject["OldCount"] = value; } }

	// Constructor
	public HvGvaGrowVirtualTlb(ManagementObject obj) {
		// The object is referenced, not copied, so writes to NewCount or OldCount change the
		// object the caller passed in.
		ManagementObject = obj;
	}

	// Enumerator method
	public static IList<HvGvaGrowVirtualTlb> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
		// initialize the list
		List<HvGvaGrowVirtualTlb> baseObject = new List<HvGvaGrowVirtualTlb>();

		System.Management.ManagementScope objScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
		objScope.Connect();
		string query = "select * from HvGvaGrowVirtualTlb";
		// "NewCount > 100" as the filter yields "select * from HvGvaGrowVirtualTlb where NewCount
		// > 100". The string goes in unchanged.
		if (!string.IsNullOrEmpty(filter)) { query = query + " where " + filter; }

		System.Management.ObjectQuery objQuery = new System.Management.ObjectQuery(query);

		System.Management.ManagementObjectSearcher MOS = new System.Management.ManagementObjectSearcher(objScope, objQuery);
		// The default connectTimeout of 20 gives TimeSpan(0, 20, 0), a 20-minute limit on the
		// search.
		MOS.Options.Timeout = new TimeSpan(0,connectTimeout,0);
		// return the results
		foreach (ManagementObject Instance in  MOS.Get() ) {
			baseObject.Add(new HvGvaGrowVirtualTlb(Instance));
		}
		return baseObject;
	}
} // end class HvGvaGrowVirtualTlb
} // end namespace
