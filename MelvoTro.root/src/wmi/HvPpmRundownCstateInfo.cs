/*
 * Lists HvPpmRundownCstateInfo instances from the root\WMI namespace of a local or remote machine.
 * PowerConsumption0 to 2 and Type0 to 2 are exposed as nullable UInt64 properties backed by each
 * wrapped ManagementObject.
 */
namespace MelvoTro.root.wmi {
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;

// Class HvPpmRundownCstateInfo

public class HvPpmRundownCstateInfo {

	// Property ManagementObject
	public ManagementObject ManagementObject { get; set; }

	// Property PowerConsumption0
	public Nullable<System.UInt64> PowerConsumption0 { get { return ManagementObject["PowerConsumption0"] as Nullable<System.UInt64>; } set { ManagementObject["PowerConsumption0"] = value; } }

	// Property PowerConsumption1
	public Nullable<System.UInt64> PowerConsumption1 { get { return ManagementObject["PowerConsumption1"] as Nullable<System.UInt64>; } set { ManagementObject["PowerConsumption1"] = value; } }

	// Property PowerConsumption2
	public Nullable<System.UInt64> PowerConsumption2 { get { return ManagementObject["PowerConsumption2"] as Nullable<System.UInt64>; } set { ManagementObject["PowerConsumption2"] = value; } }

	// Property Type0
	public Nullable<System.UInt64> Type0 { get { return ManagementObject["Type0"] as Nullable<System.UInt64>; } set { ManagementObject["Type0"] = value; } }

	// Property Type1
	public Nullable<System.UInt64> Type1 { get { return ManagementObject["Type1"] as Nullable<System.UInt64>; } set { ManagementObject["Type1"] = value; } }

	// Property Type2
	public Nullable<System.UInt64> Type2 { get { return ManagementObject["Type2"] as Nullable<System.UInt64>; } set { ManagementObject["Type2"] = value; } }

	// Constructor
	public HvPpmRundownCstateInfo(ManagementObject obj) {
		// The object is kept by reference. Setter writes change it in memory only and reach the
		// provider only if a caller later calls Put on it.
		ManagementObject = obj;
	}

	// Enumerator method
	public static IList<HvPpmRundownCstateInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
		// initialize the list
		List<HvPpmRundownCstateInfo> baseObject = new List<HvPpmRundownCstateInfo>();

		System.Management.ManagementScope objScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
		// An explicit Connect means a bad host name or an absent namespace throws here, before the
		// searcher is built.
		objScope.Connect();
		string query = "select * from HvPpmRundownCstateInfo";
		// With "Type0 = 1" the query reads "select * from HvPpmRundownCstateInfo where Type0 = 1".
		// The filter text is not altered or checked.
		if (!string.IsNullOrEmpty(filter)) { query = query + " where " + filter; }

		System.Management.ObjectQuery objQuery = new System.Management.ObjectQuery(query);

		System.Management.ManagementObjectSearcher MOS = new System.Management.ManagementObjectSearcher(objScope, objQuery);
		// connectTimeout counts minutes, since new TimeSpan(0, connectTimeout, 0) puts it in the
		// minutes slot; 20 gives a 20-minute search limit.
		MOS.Options.Timeout = new TimeSpan(0,connectTimeout,0);
		// return the results
		foreach (ManagementObject Instance in  MOS.Get() ) {
			// Get executes the query and each returned object is wrapped in enumeration order.
			baseObject.Add(new HvPpmRundownCstateInfo(Instance));
		}
		// A new list is returned on every call, empty when nothing matched.
		return baseObject;
	}
} // end class HvPpmRundownCstateInfo
} // end namespace
