/*
 * Wraps one WMI object of the CIM_Battery class in the root\cimv2 namespace and exposes its
 * properties and two methods as typed C# members. GetInstances connects to a machine, runs a WQL
 * select with an optional where clause and wraps each returned object. The typed properties then
 * read and write the wrapped object's property bag by name, and SetPowerState and Reset invoke the
 * WMI methods of the same names on it. All members share the single ManagementObject, so it must
 * be set before any property or method is used.
 */
using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.cimv2 {

	using System;
	using System.Collections.Generic;
	using System.Management;
	
	public class CIM_Battery {
		
		/// <summary>
		/// The wrapped WMI instance that every property and method indexes into; when it is null,
		/// each accessor throws NullReferenceException. Setters change only this in-memory object,
		/// since this class never calls Put.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }
		
		/// <summary>
		/// Reads use the as operator, so a value that is missing, null or boxed as a type other
		/// than uint (for example a ushort) yields null instead of throwing.
		/// </summary>
		public uint? Availability { get { return ManagementObject["Availability"] as uint?; } set { ManagementObject["Availability"] = value; } }
		public uint? BatteryStatus { get { return ManagementObject["BatteryStatus"] as uint?; } set { ManagementObject["BatteryStatus"] = value; } }
		public string Caption { get { return ManagementObject["Caption"] as string; } set { ManagementObject["Caption"] = value; } }
		public uint? Chemistry { get { return ManagementObject["Chemistry"] as uint?; } set { ManagementObject["Chemistry"] = value; } }
		public uint? ConfigManagerErrorCode { get { return ManagementObject["ConfigManagerErrorCode"] as uint?; } set { ManagementObject["ConfigManagerErrorCode"] = value; } }
		public bool? ConfigManagerUserConfig { get { return ManagementObject["ConfigManagerUserConfig"] as bool?; } set { ManagementObject["ConfigManagerUserConfig"] = value; } }
		public string CreationClassName { get { return ManagementObject["CreationClassName"] as string; } set { ManagementObject["CreationClassName"] = value; } }
		public string Description { get { return ManagementObject["Description"] as string; } set { ManagementObject["Description"] = value; } }
		public uint? DesignCapacity { get { return ManagementObject["DesignCapacity"] as uint?; } set { ManagementObject["DesignCapacity"] = value; } }
		public UInt64? DesignVoltage { get { return ManagementObject["DesignVoltage"] as UInt64?; } set { ManagementObject["DesignVoltage"] = value; } }
		public string DeviceID { get { return ManagementObject["DeviceID"] as string; } set { ManagementObject["DeviceID"] = value; } }
		public bool? ErrorCleared { get { return ManagementObject["ErrorCleared"] as bool?; } set { ManagementObject["ErrorCleared"] = value; } }
		public string ErrorDescription { get { return ManagementObject["ErrorDescription"] as string; } set { ManagementObject["ErrorDescription"] = value; } }
		public uint? EstimatedChargeRemaining { get { return ManagementObject["EstimatedChargeRemaining"] as uint?; } set { ManagementObject["EstimatedChargeRemaining"] = value; } }
		public uint? EstimatedRunTime { get { return ManagementObject["EstimatedRunTime"] as uint?; } set { ManagementObject["EstimatedRunTime"] = value; } }
		public uint? ExpectedLife { get { return ManagementObject["ExpectedLife"] as uint?; } set { ManagementObject["ExpectedLife"] = value; } }
		public uint? FullChargeCapacity { get { return ManagementObject["FullChargeCapacity"] as uint?; } set { ManagementObject["FullChargeCapacity"] = value; } }
		/// <summary>
		/// Null is checked first so that an absent date returns null; otherwise
		/// ManagementDateTimeConverter parses the stored DMTF string into a DateTime.
		/// </summary>
		public DateTime? InstallDate { get { if (ManagementObject["InstallDate"] != null) { return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string); } return null; } set { ManagementObject["InstallDate"] = value; } }
		public uint? LastErrorCode { get { return ManagementObject["LastErrorCode"] as uint?; } set { ManagementObject["LastErrorCode"] = value; } }
		public uint? MaxRechargeTime { get { return ManagementObject["MaxRechargeTime"] as uint?; } set { ManagementObject["MaxRechargeTime"] = value; } }
		public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } }
		public string PNPDeviceID { get { return ManagementObject["PNPDeviceID"] as string; } set { ManagementObject["PNPDeviceID"] = value; } }
		/// <summary>
		/// The conversion of the raw array value is handed to the static helper
		/// CIM_VolatileStorage.ToNullableUIntArray, so this property depends on that type.
		/// </summary>
		public uint?[] PowerManagementCapabilities { get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); } set { ManagementObject["PowerManagementCapabilities"] = value; } }
		public bool? PowerManagementSupported { get { return ManagementObject["PowerManagementSupported"] as bool?; } set { ManagementObject["PowerManagementSupported"] = value; } }
		public string SmartBatteryVersion { get { return ManagementObject["SmartBatteryVersion"] as string; } set { ManagementObject["SmartBatteryVersion"] = value; } }
		public string Status { get { return ManagementObject["Status"] as string; } set { ManagementObject["Status"] = value; } }
		public uint? StatusInfo { get { return ManagementObject["StatusInfo"] as uint?; } set { ManagementObject["StatusInfo"] = value; } }
		public string SystemCreationClassName { get { return ManagementObject["SystemCreationClassName"] as string; } set { ManagementObject["SystemCreationClassName"] = value; } }
		public string SystemName { get { return ManagementObject["SystemName"] as string; } set { ManagementObject["SystemName"] = value; } }
		public uint? TimeOnBattery { get { return ManagementObject["TimeOnBattery"] as uint?; } set { ManagementObject["TimeOnBattery"] = value; } }
		public uint? TimeToFullCharge { get { return ManagementObject["TimeToFullCharge"] as uint?; } set { ManagementObject["TimeToFullCharge"] = value; } }

		/// <summary>
		/// Stores the object without checking its WMI class or whether it is null; GetInstances is
		/// the usual source.
		/// </summary>
		public CIM_Battery(ManagementObject obj) {
			this.ManagementObject = obj;
		}
		
		/// <summary>
		/// Returns a new list with one wrapper per object the query yields, and an empty list when
		/// nothing matches. Connection and query failures surface as exceptions, because nothing
		/// here catches them.
		/// </summary>
		public static IList<CIM_Battery> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<CIM_Battery> instances = new List<CIM_Battery>();
			// Builds the path \\computerName\root\cimv2; the default "." gives \\.\root\cimv2,
			// which is the local machine.
			ManagementScope scope = new ManagementScope($@"\\{computerName}\root\cimv2");
			// Connects explicitly, so connection errors are raised here before the query is built.
			scope.Connect();

			string queryString = @"select * from CIM_Battery";
			// The filter text is appended verbatim as a WQL where clause: filter "Name='X'" yields
			// select * from CIM_Battery where Name='X'. An empty or null filter selects all
			// instances.
			if(!string.IsNullOrEmpty(filter)) { queryString += $" where {filter}"; }

			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			// The TimeSpan constructor takes hours, minutes and seconds, so connectTimeout is a
			// count of minutes: the default 20 gives 20 minutes. It limits the searcher's
			// operation, not the Connect call above.
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			// Get runs the query, and each enumerated object is wrapped directly in a new
			// CIM_Battery.
			foreach (ManagementObject queryObj in searcher.Get()) {
				instances.Add(new CIM_Battery(queryObj));
			}
			return instances;
		}
		
		/// <summary>
		/// Fetches the method's input-parameter object from the instance, fills PowerState and
		/// Time, invokes SetPowerState with default options and returns the ReturnValue
		/// out-parameter. A ReturnValue that is not boxed as uint becomes null.
		/// </summary>
		public uint? SetPowerState(uint? PowerState, string Time) {
			ManagementBaseObject methodParams = this.ManagementObject.GetMethodParameters("SetPowerState");
			methodParams["PowerState"] = PowerState;
			methodParams["Time"] = Time;
			ManagementBaseObject outParams = this.ManagementObject.InvokeMethod("SetPowerState", methodParams, null);
			return outParams["ReturnValue"] as uint?;
		}
		
		/// <summary>
		/// Uses the same call pattern as SetPowerState but sets no inputs; the parameter object
		/// from GetMethodParameters is passed unchanged.
		/// </summary>
		public uint? Reset() {
			ManagementBaseObject methodParams = this.ManagementObject.GetMethodParameters("Reset");
			ManagementBaseObject outParams = this.ManagementObject.InvokeMethod("Reset", methodParams, null);
			return outParams["ReturnValue"] as uint?;
		}
		
	}
}
