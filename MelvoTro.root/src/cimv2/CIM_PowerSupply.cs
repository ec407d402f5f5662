using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;

namespace MelvoTro.root.cimv2
{
	//*****************************************************************************
	/// <summary>
	///  WMI class to hold CIM_PowerSupply
	/// </summary>
	public class CIM_PowerSupply
	{
		/// <summary>
		/// Gets or sets the WMI object to which this class is bound to.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// Gets or sets the ActiveInputVoltage property from the management object.
		/// </summary>
		/// <get>
		///  Defines the voltage range of the power supply when it 
		///  is operating and suppports two voltage ranges. Under 
		///  these conditions, this property contains the voltage 
		///  currently used by the power supply, in tenths of volts. 
		///  For example, a power supply with a primary AC input 
		///  voltage of 110 volts will show an ActiveInputVoltage 
		///  value of 1100. In contrast, a power supply with a 
		///  primary AC input voltage of 220 volts will show an 
		///  ActiveInputVoltage value of 2200. For any power supply 
		///  which only supports one voltage range, and for any 
		///  power supply which supports two voltage ranges but 
		///  does not indicate that property-by having values 
		///  of 4 or 5 for the TypeOfRangeSwitching property, 
		///  this property is null.
		///</get>
		public UInt32? ActiveInputVoltage {
			get {
				return (UInt32?)(ManagementObject["ActiveInputVoltage"] as UInt16?);
			}
			set {
				ManagementObject["ActiveInputVoltage"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the Availability property from the management object.
		/// </summary>
		/// <get>
		///  Specifies the availability and status of the device.
		///</get>
		public UInt32? Availability {
			get {
				return (UInt32?)(ManagementObject["Availability"] as UInt16?);
			}
			set {
				ManagementObject["Availability"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the Caption property from the management object.
		/// </summary>
		/// <get>
		///  Short description of the object—a one-line string.
		///</get>
		public string Caption {
			get {
				return ManagementObject["Caption"] as string;
			}
			set {
				ManagementObject["Caption"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the ConfigManagerErrorCode property from the management object.
		/// </summary>
		/// <get>
		///  Win32 Configuration Manager error code.
		///</get>
		public UInt32? ConfigManagerErrorCode {
			get {
				return ManagementObject["ConfigManagerErrorCode"] as UInt32?;
			}
			set {
				ManagementObject["ConfigManagerErrorCode"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the ConfigManagerUserConfig property from the management object.
		/// </summary>
		/// <get>
		///  If True, the device is using a user-defined configuration.
		///</get>
		public bool? ConfigManagerUserConfig {
			get {
				return ManagementObject["ConfigManagerUserConfig"] as bool?;
			}
			set {
				ManagementObject["ConfigManagerUserConfig"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the CreationClassName property from the management object.
		/// </summary>
		/// <get>
		///  Name of the first concrete class to appear in the inheritance chain used 
		///  in the creation of an instance. When used with the other key properties 
		///  of this class, the property allows all instances of this class and its 
		///  subclasses to be uniquely identified.
		///</get>
		public string CreationClassName {
			get {
				return ManagementObject["CreationClassName"] as string;
			}
			set {
				ManagementObject["CreationClassName"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the Description property from the management object.
		/// </summary>
		/// <get>
		///  Description of the object.
		///</get>
		public string Description {
			get {
				return ManagementObject["Description"] as string;
			}
			set {
				ManagementObject["Description"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the DeviceID property from the management object.
		/// </summary>
		/// <get>
		///  Unique identifier of the device in the device registry. 
		///</get>
		public string DeviceID {
			get {
				return ManagementObject["DeviceID"] as string;
			}
			set {
				ManagementObject["DeviceID"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the ErrorCleared property from the management object.
		/// </summary>
		/// <get>
		///  Define if last error code reported by logical device is still valid.
		///</get>
		public bool? ErrorCleared {
			get {
				return ManagementObject["ErrorCleared"] as bool?;
			}
			set {
				ManagementObject["ErrorCleared"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the ErrorDescription property from the management object.
		/// </summary>
		/// <get>
		///  Information in addition to that provided in LastErrorCode, if 
		///  any, about the last error detected by the device.
		///</get>
		public string ErrorDescription {
			get {
				return ManagementObject["ErrorDescription"] as string;
			}
			set {
				ManagementObject["ErrorDescription"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the InstallDate property from the management object.
		/// </summary>
		/// <get>
		///  Date the object was installed. This property does not require a 
		///  value to indicate that the object is installed.
		///</get>
		public DateTime? InstallDate {
			get {
				if ((ManagementObject["InstallDate"] != null)) {
					return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
				}
				else {
					return null;
				}
			}
			set {
				ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
			}
		}
		/// <summary>
		/// Gets or sets the IsSwitchingSupply property from the management object.
		/// </summary>
		/// <get>
		///  True for indicating Switching Supply, False for Linear.
		///</get>
		public bool? IsSwitchingSupply {
			get {
				return ManagementObject["IsSwitchingSupply"] as bool?;
			}
			set {
				ManagementObject["IsSwitchingSupply"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the LastErrorCode property from the management object.
		/// </summary>
		/// <get>
		///  Last error code reported by the device.
		///</get>
		public UInt32? LastErrorCode {
			get {
				return ManagementObject["LastErrorCode"] as UInt32?;
			}
			set {
				ManagementObject["LastErrorCode"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the Name property from the management object.
		/// </summary>
		/// <get>
		///  Label by which the object is known. When subclassed, the property can be overridden to be a key property.
		///</get>
		public string Name {
			get {
				return ManagementObject["Name"] as string;
			}
			set {
				ManagementObject["Name"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the PNPDeviceID property from the management object.
		/// </summary>
		/// <get>
		///  Windows Plug and Play device identifier of the 
		///  logical device.
		///</get>
		public string PNPDeviceID {
			get {
				return ManagementObject["PNPDeviceID"] as string;
			}
			set {
				ManagementObject["PNPDeviceID"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the PowerManagementCapabilities property from the management object.
		/// </summary>
		/// <get>
		///  Array of the specific power-related capabilities of 
		///  a device.  If 0 ("Unknown") is the only value specified, 
		///  capabilities are not supported.
		///</get>
		public UInt32?[] PowerManagementCapabilities {
			get {
				return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]);
			}
			set {
				ManagementObject["PowerManagementCapabilities"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the PowerManagementSupported property from the management object.
		/// </summary>
		/// <get>
		///  Creates a qualified list of the PowerManagementCapabilities values. 
		///  This property is used as an additional level of specification for 
		///  PowerManagementCapabilities.
		///</get>
		public bool? PowerManagementSupported {
			get {
				return ManagementObject["PowerManagementSupported"] as bool?;
			}
			set {
				ManagementObject["PowerManagementSupported"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the Range1InputFrequencyHigh property from the management object.
		/// </summary>
		/// <get>
		///  High end of the AC input frequency of this power a supply 
		///  with Range 1.
		///</get>
		public UInt32? Range1InputFrequencyHigh {
			get {
				return ManagementObject["Range1InputFrequencyHigh"] as UInt32?;
			}
			set {
				ManagementObject["Range1InputFrequencyHigh"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the Range1InputFrequencyLow property from the management object.
		/// </summary>
		/// <get>
		///  Low end of the AC input frequency of this power a supply 
		///  with Range 1.
		///</get>
		public UInt32? Range1InputFrequencyLow {
			get {
				return ManagementObject["Range1InputFrequencyLow"] as UInt32?;
			}
			set {
				ManagementObject["Range1InputFrequencyLow"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the Range1InputVoltageHigh property from the management object.
		/// </summary>
		/// <get>
		///  High end of the AC input voltage range of this power a 
		///  supply with Range 1.
		///</get>
		public UInt32? Range1InputVoltageHigh {
			get {
				return ManagementObject["Range1InputVoltageHigh"] as UInt32?;
			}
			set {
				ManagementObject["Range1InputVoltageHigh"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the Range1InputVoltageLow property from the management object.
		/// </summary>
		/// <get>
		///  Low end of the AC input voltage range of this power a supply 
		///  with Range 1.
		///</get>
		public UInt32? Range1InputVoltageLow {
			get {
				return ManagementObject["Range1InputVoltageLow"] as UInt32?;
			}
			set {
				ManagementObject["Range1InputVoltageLow"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the Range2InputFrequencyHigh property from the management object.
		/// </summary>
		/// <get>
		///  High end of the AC input frequency of this power a supply 
		///  with Range 2.
		///</get>
		public UInt32? Range2InputFrequencyHigh {
			get {
				return ManagementObject["Range2InputFrequencyHigh"] as UInt32?;
			}
			set {
				ManagementObject["Range2InputFrequencyHigh"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the Range2InputFrequencyLow property from the management object.
		/// </summary>
		/// <get>
		///  Low end of the AC input frequency of this power supply 
		///  with Range 2.
		///</get>
		public UInt32? Range2InputFrequencyLow {
			get {
				return ManagementObject["Range2InputFrequencyLow"] as UInt32?;
			}
			set {
				ManagementObject["Range2InputFrequencyLow"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the Range2InputVoltageHigh property from the management object.
		/// </summary>
		/// <get>
		///  High end of the AC input voltage range of this power 
		///  supply with Range 2.
		///</get>
		public UInt32? Range2InputVoltageHigh {
			get {
				return ManagementObject["Range2InputVoltageHigh"] as UInt32?;
			}
			set {
				ManagementObject["Range2InputVoltageHigh"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the Range2InputVoltageLow property from the management object.
		/// </summary>
		/// <get>
		///  Low end of the AC input voltage range of this power supply 
		///  with Range 2.
		///</get>
		public UInt32? Range2InputVoltageLow {
			get {
				return ManagementObject["Range2InputVoltageLow"] as UInt32?;
			}
			set {
				ManagementObject["Range2InputVoltageLow"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the Status property from the management object.
		/// </summary>
		/// <get>
		///  String indicating the current status of the 
		///  object. Various operational and non-operational statuses 
		///  can be defined. Operational statuses are "OK", "Degraded", 
		///  and "Pred Fail". "Pred Fail", an element may be functioning, 
		///  but predicting a failure in the near future. An example 
		///  is a SMART-enabled hard drive. Non-operational statuses 
		///  can also be specified. These are "Error", "Starting", 
		///  "Stopping", and "Service". These statuses indicate 
		///  that the Element is in a non-functional or transitional 
		///  state. The following values are deprecated in lieu 
		///  of the indications in the Availability and State 
		///  properties: "Unknown", "No Contact" and "Lost Comm".
		///</get>
		public string Status {
			get {
				return ManagementObject["Status"] as string;
			}
			set {
				ManagementObject["Status"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the StatusInfo property from the management object.
		/// </summary>
		/// <get>
		///  Returns the device statusInfo.
		///</get>
		public UInt32? StatusInfo {
			get {
				return (UInt32?)(ManagementObject["StatusInfo"] as UInt16?);
			}
			set {
				ManagementObject["StatusInfo"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the SystemCreationClassName property from the management object.
		/// </summary>
		/// <get>
		///  Contains the scoping system's creation class name.
		///</get>
		public string SystemCreationClassName {
			get {
				return ManagementObject["SystemCreationClassName"] as string;
			}
			set {
				ManagementObject["SystemCreationClassName"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the SystemName property from the management object.
		/// </summary>
		/// <get>
		///  Name of the scoping system.
		///</get>
		public string SystemName {
			get {
				return ManagementObject["SystemName"] as string;
			}
			set {
				ManagementObject["SystemName"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the TotalOutputPower property from the management object.
		/// </summary>
		/// <get>
		///  Total output power, in Watts, of this power supply.
		///</get>
		public UInt32? TotalOutputPower {
			get {
				return ManagementObject["TotalOutputPower"] as UInt32?;
			}
			set {
				ManagementObject["TotalOutputPower"] = value;
			}
		}
		/// <summary>
		/// Gets or sets the TypeOfRangeSwitching property from the management object.
		/// </summary>
		/// <get>
		///  Indicates the type of power supply and the mode of 
		///  operation. Voltage range switching indicates that 
		///  the power supply recognizes two input ranges and 
		///  automatically switches between the two.  Manual means 
		///  that the power supply can operate on more than one 
		///  input voltage range, but is set manually by an operator 
		///  or technician.
		///</get>
		public UInt32? TypeOfRangeSwitching {
			get {
				return (UInt32?)(ManagementObject["TypeOfRangeSwitching"] as UInt16?);
			}
			set {
				ManagementObject["TypeOfRangeSwitching"] = value;
			}
		}
		/// <summary>
		/// Creates a new instance of CIM_PowerSupply class
		/// </summary>
		/// <param name="obj">ManagementObject</param>
		public CIM_PowerSupply(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Return all instances of CIM_PowerSupply.
		/// </summary>
		public static IList<CIM_PowerSupply> GetInstances(string computerName=".", string filter="",int connectTimeout = 20)
		{
			List<CIM_PowerSupply> results = new List<CIM_PowerSupply>();

			ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();
			string path = "select * from CIM_PowerSupply";

			if (!string.IsNullOrEmpty(filter)) {
				path +=  " where " + filter;
			}

			ObjectQuery query = new ObjectQuery(path);

			using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

				using (ManagementObjectCollection collection = searcher.Get())
				{
					foreach (ManagementObject obj in collection)
					{
						results.Add(new CIM_PowerSupply(obj));
					}
				}
			}
			return (results);
		}
		/// <summary>
		///  Method to set device's power state and wake-up features according 
		///  to the requested power state.
		///</summary>
		/// <param name="PowerState">
		///  New power state of the device: 
		///  0 
		///  Unknown 
		///  1 
		///  Full Power 
		///  2 
		///  Power Save - Low Power Mode 
		///  3 
		///  Power Save - Standby 
		///  4 
		///  Power Save - Unknown 
		///  5 
		///  Power Save - Warning 
		///  6 
		///  Power Save - Hibernate 
		///  7 
		///  Power Save - Soft Off 
		///  8 - 32768 
		///  Reserved for future assignment by DMTF. 
		///  32769 - 65535 
		///  Reserved for vendor use.
		///</param>
		/// <param name="Time">
		///  Date and time when the power state of a logical 
		///  device is set to Power Save - Unknown (4). The 
		///  date and time parameters are indicated in the 
		///  following format: yyyymmddHHMMSS.mmmmmmsUUU. 
		///  For example, 3:16:15 PM on Feb 18, 1997, is 
		///  represented as follows: 19970218151615.000000:000, 
		///  where: yyyy is the year, 1997 mm is the month, 
		///  2 dd is the day of the month, 18 HH is the hour, 
		///  15 MM is the minutes, 16 SS is the seconds, 15 mmmmmm 
		///  is milliseconds, 000 s is a character that must 
		///  appear to separate milliseconds and UTC, 000 UUU 
		///  is the offset from UTC (Greenwich mean time) in 
		///  minutes. This value must be 000. This parameter 
		///  is disregarded for all power state values other 
		///  than Power Save - Unknown (4).  NOTE: If this parameter 
		///  is specified as inappropriate, an invalid parameter 
		///  error code is returned.
		///</param>
		///<returns>
		///  SetPowerState method return value
		///</returns>
		public UInt32? SetPowerState(UInt32? PowerState, string Time)
		{
			ManagementBaseObject inParameters = ManagementObject.GetMethodParameters("SetPowerState");
			inParameters["PowerState"] = PowerState;
			inParameters["Time"] = Time;

			ManagementBaseObject outParameters = ManagementObject.InvokeMethod("SetPowerState", inParameters, null);
			return outParameters["ReturnValue"] as UInt32?;
		}
		/// <summary>
		///  Method to reset a logical device.
		///</summary>
		///<returns>
		///  Reset method return value
		///</returns>
		public UInt32? Reset()
		{
			ManagementBaseObject inParameters = ManagementObject.GetMethodParameters("Reset");

			ManagementBaseObject outParameters = ManagementObject.InvokeMethod("Reset", inParameters, null);
			return outParameters["ReturnValue"] as UInt32?;
		}
	}
}
