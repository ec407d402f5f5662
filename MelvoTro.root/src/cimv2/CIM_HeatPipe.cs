/*
 * Gives each WMI CIM_HeatPipe instance from root\cimv2 a typed wrapper. GetInstances opens a scope
 * on the chosen machine, selects all instances with an optional WQL where clause and wraps each
 * one. Every property maps directly to the WMI property of the same name on the held object.
 * SetPowerState and Reset forward to the WMI methods and return their ReturnValue.
 */
namespace MelvoTro.root.cimv2
{
using System;
using System.ComponentModel;
using System.Management;
using System.Collections;
using System.Collections.Generic;

	public class CIM_HeatPipe
	{
	/// <summary>
	/// All reads and writes go through this reference, so it must be non-null before any member is
	/// used.
	/// </summary>
	public System.Management.ManagementObject ManagementObject { get; set;}
	/// <summary>
	/// Reads return null when WMI has no value or boxes a type other than bool. Writes alter only
	/// the local instance, and this class never calls Put.
	/// </summary>
	public System.Nullable<bool> ActiveCooling {
			 get {return ManagementObject["ActiveCooling"] as System.Nullable<bool>; }
			 set { ManagementObject["ActiveCooling"] = value; } }
	/// <summary>
	/// No widening happens: a value boxed as any integer type other than uint reads as null.
	/// </summary>
	public System.Nullable<uint> Availability {
			 get {return ManagementObject["Availability"] as System.Nullable<uint>; }
			 set { ManagementObject["Availability"] = value; } }
	public string Caption {
			 get {return ManagementObject["Caption"] as string; }
			 set { ManagementObject["Caption"] = value; } }
	public System.Nullable<uint> ConfigManagerErrorCode {
			 get {return ManagementObject["ConfigManagerErrorCode"] as System.Nullable<uint>; }
			 set { ManagementObject["ConfigManagerErrorCode"] = value; } }
	public System.Nullable<bool> ConfigManagerUserConfig {
			 get {return ManagementObject["ConfigManagerUserConfig"] as System.Nullable<bool>; }
			 set { ManagementObject["ConfigManagerUserConfig"] = value; } }
	public string CreationClassName {
			 get {return ManagementObject["CreationClassName"] as string; }
			 set { ManagementObject["CreationClassName"] = value; } }
	public string Description {
			 get {return ManagementObject["Description"] as string; }
			 set { ManagementObject["Description"] = value; } }
	public string DeviceID {
			 get {return ManagementObject["DeviceID"] as string; }
			 set { ManagementObject["DeviceID"] = value; } }
	public System.Nullable<bool> ErrorCleared {
			 get {return ManagementObject["ErrorCleared"] as System.Nullable<bool>; }
			 set { ManagementObject["ErrorCleared"] = value; } }
	public string ErrorDescription {
			 get {return ManagementObject["ErrorDescription"] as string; }
			 set { ManagementObject["ErrorDescription"] = value; } }
	public System.Nullable<System.DateTime> InstallDate {
			 // Null is checked before ToDateTime parses the DMTF string, so an unset date reads as
			 // null without reaching the converter.
			 get {return ManagementObject["InstallDate"] != null ? (System.Nullable<System.DateTime>)(System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string)) : null; }
			 set { ManagementObject["InstallDate"] = value; } }
	public System.Nullable<uint> LastErrorCode {
			 get {return ManagementObject["LastErrorCode"] as System.Nullable<uint>; }
			 set { ManagementObject["LastErrorCode"] = value; } }
	public string Name {
			 get {return ManagementObject["Name"] as string; }
			 set { ManagementObject["Name"] = value; } }
	public string PNPDeviceID {
			 get {return ManagementObject["PNPDeviceID"] as string; }
			 set { ManagementObject["PNPDeviceID"] = value; } }
	public System.Nullable<uint>[] PowerManagementCapabilities {
			 // Shares the array helper on CIM_VolatileStorage with the other wrappers.
			 get {return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); }
			 set { ManagementObject["PowerManagementCapabilities"] = value; } }
	public System.Nullable<bool> PowerManagementSupported {
			 get {return ManagementObject["PowerManagementSupported"] as System.Nullable<bool>; }
			 set { ManagementObject["PowerManagementSupported"] = value; } }
	public string Status {
			 get {return ManagementObject["Status"] as string; }
			 set { ManagementObject["Status"] = value; } }
	public System.Nullable<uint> StatusInfo {
			 get {return ManagementObject["StatusInfo"] as System.Nullable<uint>; }
			 set { ManagementObject["StatusInfo"] = value; } }
	public string SystemCreationClassName {
			 get {return ManagementObject["SystemCreationClassName"] as string; }
			 set { ManagementObject["SystemCreationClassName"] = value; } }
	public string SystemName {
			 get {return ManagementObject["SystemName"] as string; }
			 set { ManagementObject["SystemName"] = value; } }

		/// <summary>
		/// No validation is done: any ManagementObject, including null, is accepted.
		/// </summary>
		public CIM_HeatPipe(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		/// <summary>
		/// The default "." targets the local machine and "" means no where clause. An empty list
		/// means that no instance matched.
		/// </summary>
		public static System.Collections.Generic.IList<CIM_HeatPipe> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var list = new System.Collections.Generic.List<CIM_HeatPipe>();
			var managementScope = new ManagementScope($@"\\{computerName}\root\cimv2");
			// Throws before querying if the scope cannot be connected.
			managementScope.Connect();
			var queryString = "select * from CIM_HeatPipe";
			// The filter text is inserted unchanged: "Name = 'P1'" produces select * from
			// CIM_HeatPipe where Name = 'P1'.
			if (!String.IsNullOrEmpty(filter))
				queryString += " where " + filter;
			var objectQuery = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(managementScope, objectQuery);
			// The argument is treated as minutes: new TimeSpan(0, 20, 0) is twenty minutes, and it
			// applies to the search only.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject item in searcher.Get())
				list.Add(new CIM_HeatPipe(item));
			return list;
		}
		/// <summary>
		/// Passes both arguments unchanged into the in-parameter object that WMI provides and
		/// invokes the method synchronously; the null options argument means defaults. A
		/// ReturnValue not boxed as uint comes back as null.
		/// </summary>
		public System.Nullable<uint> SetPowerState(System.Nullable<uint> PowerState, string Time)
		{
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetPowerState");
			inParams["PowerState"] = PowerState;
			inParams["Time"] = Time;
			var _result = ManagementObject.InvokeMethod("SetPowerState", inParams, null);
return _result["ReturnValue"] as System.Nullable<uint>;
		}

		/// <summary>
		/// Invokes Reset with its parameter object left empty and returns ReturnValue the same way.
		/// </summary>
		public System.Nullable<uint> Reset()
		{
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Reset");
			var _result = ManagementObject.InvokeMethod("Reset", inParams, null);
return _result["ReturnValue"] as System.Nullable<uint>;
		}
	} 
}
