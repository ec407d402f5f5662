/*
 * Wraps each WMI Win32_POTSModem instance in root\cimv2 as a typed object whose many properties
 * map one-to-one onto WMI properties of the same name. Reads convert with as casts, with two
 * static helpers on CIM_VolatileStorage for the nullable array types, and with
 * ManagementDateTimeConverter for the three date properties. GetInstances connects to a machine,
 * runs a WQL select with an optional where clause and wraps every result. SetPowerState forwards
 * to the WMI method of that name. State lives only in the wrapped ManagementObject, which every
 * member reads or writes directly.
 */
namespace MelvoTro.root.cimv2
{
using System;
using System.ComponentModel;
using System.Management;
using System.Collections;
using System.Collections.Generic;

	public class Win32_POTSModem
	{
	/// <summary>
	/// Single source for every member. When it is null, any property access or method call throws
	/// NullReferenceException, and replacing it redirects the whole wrapper to another instance.
	/// </summary>
	public System.Management.ManagementObject ManagementObject { get; set;}
	/// <summary>
	/// Each getter casts with as, so a property WMI leaves unset, or one boxed as a type other than
	/// the declared one, reads as null rather than throwing. Each setter writes into the in-memory
	/// instance only; the class never calls Put, so changes reach WMI only if the caller commits
	/// them.
	/// </summary>
	public System.Nullable<uint> AnswerMode {
			 get {return ManagementObject["AnswerMode"] as System.Nullable<uint>; }
			 set { ManagementObject["AnswerMode"] = value; } }
	/// <summary>
	/// String properties return the stored text as is; a non-string value reads as null.
	/// </summary>
	public string AttachedTo {
			 get {return ManagementObject["AttachedTo"] as string; }
			 set { ManagementObject["AttachedTo"] = value; } }
	public System.Nullable<uint> Availability {
			 get {return ManagementObject["Availability"] as System.Nullable<uint>; }
			 set { ManagementObject["Availability"] = value; } }
	public string BlindOff {
			 get {return ManagementObject["BlindOff"] as string; }
			 set { ManagementObject["BlindOff"] = value; } }
	public string BlindOn {
			 get {return ManagementObject["BlindOn"] as string; }
			 set { ManagementObject["BlindOn"] = value; } }
	public string Caption {
			 get {return ManagementObject["Caption"] as string; }
			 set { ManagementObject["Caption"] = value; } }
	public string CompatibilityFlags {
			 get {return ManagementObject["CompatibilityFlags"] as string; }
			 set { ManagementObject["CompatibilityFlags"] = value; } }
	/// <summary>
	/// uint getters need the boxed value to be exactly uint; an integer boxed as ushort or int, for
	/// example, also reads as null.
	/// </summary>
	public System.Nullable<uint> CompressionInfo {
			 get {return ManagementObject["CompressionInfo"] as System.Nullable<uint>; }
			 set { ManagementObject["CompressionInfo"] = value; } }
	public string CompressionOff {
			 get {return ManagementObject["CompressionOff"] as string; }
			 set { ManagementObject["CompressionOff"] = value; } }
	public string CompressionOn {
			 get {return ManagementObject["CompressionOn"] as string; }
			 set { ManagementObject["CompressionOn"] = value; } }
	/// <summary>
	/// ConfigManagerErrorCode, LastErrorCode and StatusInfo are read as raw numbers; the wrapper
	/// maps none of them to names.
	/// </summary>
	public System.Nullable<uint> ConfigManagerErrorCode {
			 get {return ManagementObject["ConfigManagerErrorCode"] as System.Nullable<uint>; }
			 set { ManagementObject["ConfigManagerErrorCode"] = value; } }
	public System.Nullable<bool> ConfigManagerUserConfig {
			 get {return ManagementObject["ConfigManagerUserConfig"] as System.Nullable<bool>; }
			 set { ManagementObject["ConfigManagerUserConfig"] = value; } }
	public string ConfigurationDialog {
			 get {return ManagementObject["ConfigurationDialog"] as string; }
			 set { ManagementObject["ConfigurationDialog"] = value; } }
	/// <summary>
	/// String-array properties use a plain as cast to string[], so a value of any other array type
	/// reads as null. The setter stores whatever array it is given.
	/// </summary>
	public string[] CountriesSupported {
			 get {return ManagementObject["CountriesSupported"] as string[]; }
			 set { ManagementObject["CountriesSupported"] = value; } }
	public string CountrySelected {
			 get {return ManagementObject["CountrySelected"] as string; }
			 set { ManagementObject["CountrySelected"] = value; } }
	public string CreationClassName {
			 get {return ManagementObject["CreationClassName"] as string; }
			 set { ManagementObject["CreationClassName"] = value; } }
	public string[] CurrentPasswords {
			 get {return ManagementObject["CurrentPasswords"] as string[]; }
			 set { ManagementObject["CurrentPasswords"] = value; } }
	/// <summary>
	/// Byte-array properties go through CIM_VolatileStorage.ToNullableByteArray instead of an as
	/// cast, because an as cast never converts between element types. The setter stores the
	/// nullable array as given.
	/// </summary>
	public System.Nullable<byte>[] DCB {
			 get {return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["DCB"]); }
			 set { ManagementObject["DCB"] = value; } }
	/// <summary>
	/// Uses the same helper as DCB; the two properties differ only in the WMI name they read.
	/// </summary>
	public System.Nullable<byte>[] Default {
			 get {return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Default"]); }
			 set { ManagementObject["Default"] = value; } }
	public string Description {
			 get {return ManagementObject["Description"] as string; }
			 set { ManagementObject["Description"] = value; } }
	public string DeviceID {
			 get {return ManagementObject["DeviceID"] as string; }
			 set { ManagementObject["DeviceID"] = value; } }
	public string DeviceLoader {
			 get {return ManagementObject["DeviceLoader"] as string; }
			 set { ManagementObject["DeviceLoader"] = value; } }
	public string DeviceType {
			 get {return ManagementObject["DeviceType"] as string; }
			 set { ManagementObject["DeviceType"] = value; } }
	public System.Nullable<uint> DialType {
			 get {return ManagementObject["DialType"] as System.Nullable<uint>; }
			 set { ManagementObject["DialType"] = value; } }
	/// <summary>
	/// The raw value is a DMTF string. A null check comes first so that an unset date reads as
	/// null; otherwise ManagementDateTimeConverter.ToDateTime parses it. A non-null value that is
	/// not a string is passed to the converter as null by the as cast.
	/// </summary>
	public System.Nullable<System.DateTime> DriverDate {
			 get {return ManagementObject["DriverDate"] != null ? (System.Nullable<System.DateTime>)(System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["DriverDate"] as string)) : null; }
			 set { ManagementObject["DriverDate"] = value; } }
	public System.Nullable<bool> ErrorCleared {
			 get {return ManagementObject["ErrorCleared"] as System.Nullable<bool>; }
			 set { ManagementObject["ErrorCleared"] = value; } }
	public string ErrorControlForced {
			 get {return ManagementObject["ErrorControlForced"] as string; }
			 set { ManagementObject["ErrorControlForced"] = value; } }
	public System.Nullable<uint> ErrorControlInfo {
			 get {return ManagementObject["ErrorControlInfo"] as System.Nullable<uint>; }
			 set { ManagementObject["ErrorControlInfo"] = value; } }
	public string ErrorControlOff {
			 get {return ManagementObject["ErrorControlOff"] as string; }
			 set { ManagementObject["ErrorControlOff"] = value; } }
	public string ErrorControlOn {
			 get {return ManagementObject["ErrorControlOn"] as string; }
			 set { ManagementObject["ErrorControlOn"] = value; } }
	public string ErrorDescription {
			 get {return ManagementObject["ErrorDescription"] as string; }
			 set { ManagementObject["ErrorDescription"] = value; } }
	public string FlowControlHard {
			 get {return ManagementObject["FlowControlHard"] as string; }
			 set { ManagementObject["FlowControlHard"] = value; } }
	public string FlowControlOff {
			 get {return ManagementObject["FlowControlOff"] as string; }
			 set { ManagementObject["FlowControlOff"] = value; } }
	public string FlowControlSoft {
			 get {return ManagementObject["FlowControlSoft"] as string; }
			 set { ManagementObject["FlowControlSoft"] = value; } }
	public string InactivityScale {
			 get {return ManagementObject["InactivityScale"] as string; }
			 set { ManagementObject["InactivityScale"] = value; } }
	/// <summary>
	/// InactivityTimeout is a plain uint, while InactivityScale above is a string; the getters do
	/// not combine them.
	/// </summary>
	public System.Nullable<uint> InactivityTimeout {
			 get {return ManagementObject["InactivityTimeout"] as System.Nullable<uint>; }
			 set { ManagementObject["InactivityTimeout"] = value; } }
	public System.Nullable<uint> Index {
			 get {return ManagementObject["Index"] as System.Nullable<uint>; }
			 set { ManagementObject["Index"] = value; } }
	/// <summary>
	/// Same null-then-convert pattern as DriverDate.
	/// </summary>
	public System.Nullable<System.DateTime> InstallDate {
			 get {return ManagementObject["InstallDate"] != null ? (System.Nullable<System.DateTime>)(System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string)) : null; }
			 set { ManagementObject["InstallDate"] = value; } }
	public System.Nullable<uint> LastErrorCode {
			 get {return ManagementObject["LastErrorCode"] as System.Nullable<uint>; }
			 set { ManagementObject["LastErrorCode"] = value; } }
	/// <summary>
	/// MaxBaudRateToPhone and MaxBaudRateToSerialPort are independent reads; no getter here relates
	/// or compares them.
	/// </summary>
	public System.Nullable<uint> MaxBaudRateToPhone {
			 get {return ManagementObject["MaxBaudRateToPhone"] as System.Nullable<uint>; }
			 set { ManagementObject["MaxBaudRateToPhone"] = value; } }
	public System.Nullable<uint> MaxBaudRateToSerialPort {
			 get {return ManagementObject["MaxBaudRateToSerialPort"] as System.Nullable<uint>; }
			 set { ManagementObject["MaxBaudRateToSerialPort"] = value; } }
	public System.Nullable<uint> MaxNumberOfPasswords {
			 get {return ManagementObject["MaxNumberOfPasswords"] as System.Nullable<uint>; }
			 set { ManagementObject["MaxNumberOfPasswords"] = value; } }
	public string Model {
			 get {return ManagementObject["Model"] as string; }
			 set { ManagementObject["Model"] = value; } }
	public string ModemInfPath {
			 get {return ManagementObject["ModemInfPath"] as string; }
			 set { ManagementObject["ModemInfPath"] = value; } }
	public string ModemInfSection {
			 get {return ManagementObject["ModemInfSection"] as string; }
			 set { ManagementObject["ModemInfSection"] = value; } }
	public string ModulationBell {
			 get {return ManagementObject["ModulationBell"] as string; }
			 set { ManagementObject["ModulationBell"] = value; } }
	public string ModulationCCITT {
			 get {return ManagementObject["ModulationCCITT"] as string; }
			 set { ManagementObject["ModulationCCITT"] = value; } }
	public System.Nullable<uint> ModulationScheme {
			 get {return ManagementObject["ModulationScheme"] as System.Nullable<uint>; }
			 set { ManagementObject["ModulationScheme"] = value; } }
	public string Name {
			 get {return ManagementObject["Name"] as string; }
			 set { ManagementObject["Name"] = value; } }
	public string PNPDeviceID {
			 get {return ManagementObject["PNPDeviceID"] as string; }
			 set { ManagementObject["PNPDeviceID"] = value; } }
	public string PortSubClass {
			 get {return ManagementObject["PortSubClass"] as string; }
			 set { ManagementObject["PortSubClass"] = value; } }
	/// <summary>
	/// Unlike the byte arrays, this one uses the uint array helper on CIM_VolatileStorage.
	/// </summary>
	public System.Nullable<uint>[] PowerManagementCapabilities {
			 get {return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); }
			 set { ManagementObject["PowerManagementCapabilities"] = value; } }
	public System.Nullable<bool> PowerManagementSupported {
			 get {return ManagementObject["PowerManagementSupported"] as System.Nullable<bool>; }
			 set { ManagementObject["PowerManagementSupported"] = value; } }
	public string Prefix {
			 get {return ManagementObject["Prefix"] as string; }
			 set { ManagementObject["Prefix"] = value; } }
	/// <summary>
	/// This reads the single WMI property named Properties through the byte-array helper; the
	/// instance's own property collection is ManagementObject.Properties.
	/// </summary>
	public System.Nullable<byte>[] Properties {
			 get {return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Properties"]); }
			 set { ManagementObject["Properties"] = value; } }
	public string ProviderName {
			 get {return ManagementObject["ProviderName"] as string; }
			 set { ManagementObject["ProviderName"] = value; } }
	public string Pulse {
			 get {return ManagementObject["Pulse"] as string; }
			 set { ManagementObject["Pulse"] = value; } }
	/// <summary>
	/// Reset here is a string property, read and written like the others. Unlike the cooling
	/// wrappers, this class has no Reset method, so modem.Reset invokes nothing.
	/// </summary>
	public string Reset {
			 get {return ManagementObject["Reset"] as string; }
			 set { ManagementObject["Reset"] = value; } }
	public string ResponsesKeyName {
			 get {return ManagementObject["ResponsesKeyName"] as string; }
			 set { ManagementObject["ResponsesKeyName"] = value; } }
	/// <summary>
	/// The only scalar byte property: as byte? yields null unless the value is boxed exactly as
	/// byte.
	/// </summary>
	public System.Nullable<byte> RingsBeforeAnswer {
			 get {return ManagementObject["RingsBeforeAnswer"] as System.Nullable<byte>; }
			 set { ManagementObject["RingsBeforeAnswer"] = value; } }
	public string SpeakerModeDial {
			 get {return ManagementObject["SpeakerModeDial"] as string; }
			 set { ManagementObject["SpeakerModeDial"] = value; } }
	public string SpeakerModeOff {
			 get {return ManagementObject["SpeakerModeOff"] as string; }
			 set { ManagementObject["SpeakerModeOff"] = value; } }
	public string SpeakerModeOn {
			 get {return ManagementObject["SpeakerModeOn"] as string; }
			 set { ManagementObject["SpeakerModeOn"] = value; } }
	public string SpeakerModeSetup {
			 get {return ManagementObject["SpeakerModeSetup"] as string; }
			 set { ManagementObject["SpeakerModeSetup"] = value; } }
	public string SpeakerVolumeHigh {
			 get {return ManagementObject["SpeakerVolumeHigh"] as string; }
			 set { ManagementObject["SpeakerVolumeHigh"] = value; } }
	public System.Nullable<uint> SpeakerVolumeInfo {
			 get {return ManagementObject["SpeakerVolumeInfo"] as System.Nullable<uint>; }
			 set { ManagementObject["SpeakerVolumeInfo"] = value; } }
	public string SpeakerVolumeLow {
			 get {return ManagementObject["SpeakerVolumeLow"] as string; }
			 set { ManagementObject["SpeakerVolumeLow"] = value; } }
	public string SpeakerVolumeMed {
			 get {return ManagementObject["SpeakerVolumeMed"] as string; }
			 set { ManagementObject["SpeakerVolumeMed"] = value; } }
	public string Status {
			 get {return ManagementObject["Status"] as string; }
			 set { ManagementObject["Status"] = value; } }
	public System.Nullable<uint> StatusInfo {
			 get {return ManagementObject["StatusInfo"] as System.Nullable<uint>; }
			 set { ManagementObject["StatusInfo"] = value; } }
	public string StringFormat {
			 get {return ManagementObject["StringFormat"] as string; }
			 set { ManagementObject["StringFormat"] = value; } }
	/// <summary>
	/// Boolean properties follow the same as-cast rule, so null means either unset or not boxed as
	/// bool, never false.
	/// </summary>
	public System.Nullable<bool> SupportsCallback {
			 get {return ManagementObject["SupportsCallback"] as System.Nullable<bool>; }
			 set { ManagementObject["SupportsCallback"] = value; } }
	public System.Nullable<bool> SupportsSynchronousConnect {
			 get {return ManagementObject["SupportsSynchronousConnect"] as System.Nullable<bool>; }
			 set { ManagementObject["SupportsSynchronousConnect"] = value; } }
	public string SystemCreationClassName {
			 get {return ManagementObject["SystemCreationClassName"] as string; }
			 set { ManagementObject["SystemCreationClassName"] = value; } }
	public string SystemName {
			 get {return ManagementObject["SystemName"] as string; }
			 set { ManagementObject["SystemName"] = value; } }
	public string Terminator {
			 get {return ManagementObject["Terminator"] as string; }
			 set { ManagementObject["Terminator"] = value; } }
	/// <summary>
	/// The third datetime property, converted with the same null check and DMTF parse as
	/// InstallDate.
	/// </summary>
	public System.Nullable<System.DateTime> TimeOfLastReset {
			 get {return ManagementObject["TimeOfLastReset"] != null ? (System.Nullable<System.DateTime>)(System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["TimeOfLastReset"] as string)) : null; }
			 set { ManagementObject["TimeOfLastReset"] = value; } }
	public string Tone {
			 get {return ManagementObject["Tone"] as string; }
			 set { ManagementObject["Tone"] = value; } }
	public string VoiceSwitchFeature {
			 get {return ManagementObject["VoiceSwitchFeature"] as string; }
			 set { ManagementObject["VoiceSwitchFeature"] = value; } }

		/// <summary>
		/// Stores the object without any null check or class check.
		/// </summary>
		public Win32_POTSModem(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		/// <summary>
		/// computerName defaults to "." for the local machine, and filter defaults to an empty
		/// string for an unfiltered query. Every matching instance ends up in the returned list,
		/// which is empty when nothing matches.
		/// </summary>
		public static System.Collections.Generic.IList<Win32_POTSModem> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var list = new System.Collections.Generic.List<Win32_POTSModem>();
			var managementScope = new ManagementScope($@"\\{computerName}\root\cimv2");
			// The scope is connected before the query is built, so a connection failure surfaces
			// here as an exception instead of as an empty list.
			managementScope.Connect();
			var queryString = "select * from Win32_POTSModem";
			// filter is pasted verbatim after where: "DeviceID = 'X'" gives select * from
			// Win32_POTSModem where DeviceID = 'X'. A null filter is treated like an empty one.
			if (!String.IsNullOrEmpty(filter))
				queryString += " where " + filter;
			var objectQuery = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(managementScope, objectQuery);
			// connectTimeout fills the minutes field of TimeSpan(hours, minutes, seconds), so 20
			// means twenty minutes and 1 means one minute. The value bounds the search, not the
			// Connect call above.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			// Iterating Get executes the query; each ManagementObject is wrapped as it arrives, so
			// the list keeps the result order.
			foreach (ManagementObject item in searcher.Get())
				list.Add(new Win32_POTSModem(item));
			return list;
		}
		/// <summary>
		/// Asks the instance for the in-parameter object WMI defines for SetPowerState, copies
		/// PowerState and Time into it without checks, and invokes the method synchronously. The
		/// null options argument means defaults.
		/// </summary>
		public System.Nullable<uint> SetPowerState(System.Nullable<uint> PowerState, string Time)
		{
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetPowerState");
			inParams["PowerState"] = PowerState;
			inParams["Time"] = Time;
			var _result = ManagementObject.InvokeMethod("SetPowerState", inParams, null);
// ReturnValue comes from the out-parameters; the as cast turns a value boxed as anything but uint
// into null.
return _result["ReturnValue"] as System.Nullable<uint>;
		}
	} 
}
