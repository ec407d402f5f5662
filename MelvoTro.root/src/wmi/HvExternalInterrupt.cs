/*
 * Retrieves HvExternalInterrupt instances from a machine's root\WMI namespace and wraps each one.
 * The Vector property is a nullable UInt64 view of the wrapped object's "Vector" value.
 */
namespace MelvoTro.root.wmi {
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;

// Class HvExternalInterrupt

public class HvExternalInterrupt {

	// Property ManagementObject
	public ManagementObject ManagementObject { get; set; }

	// Property Vector
	public Nullable<System.UInt64> Vector { get { return ManagementObject["Vector"] as Nullable<System.UInt64>; } set { ManagementObject["Vector"] = value; } }

	// Constructor
	public HvExternalInterrupt(ManagementObject obj) {
		// The wrapper holds a reference to the object, so reads of Vector always reflect the
		// object's current value.
		ManagementObject = obj;
	}

	// Enumerator method
	public static IList<HvExternalInterrupt> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
		// initialize the list
		List<HvExternalInterrupt> baseObject = new List<HvExternalInterrupt>();

		System.Management.ManagementScope objScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
		objScope.Connect();
		string query = "select * from HvExternalInterrupt";
		// With filter "Vector = 32" the query becomes "select * from HvExternalInterrupt where
		// Vector = 32". Null or empty skips the where clause.
		if (!string.IsNullOrEmpty(filter)) { query = query + " where " + filter; }

		System.Management.ObjectQuery objQuery = new System.Management.ObjectQuery(query);

		System.Management.ManagementObjectSearcher MOS = new System.Management.ManagementObjectSearcher(objScope, objQuery);
		MOS.Options.Timeout = new TimeSpan(0,connectTimeout,0);
		// return the results
		foreach (ManagementObject Instance in  MOS.Get() ) {
			// An empty result set leaves the list empty, and that empty list is what the method
			// returns.
			baseObject.Add(new HvExternalInterrupt(Instance));
		}
		return baseObject;
	}
} // end class HvExternalInterrupt
} // end namespace
