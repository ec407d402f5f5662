/*
 * Wraps one WMI CIM_PotsModem instance as typed properties, each of which reads or writes the
 * named property on the wrapped ManagementObject, so all state lives in that object. GetInstances
 * connects to the root\cimv2 namespace of a machine, runs a WQL select over the class with an
 * optional where clause, and wraps each result. SetPowerState and Reset run the WMI methods of the
 * same name on the wrapped instance and return their numeric ReturnValue. Setters only change the
 * in-memory object, and nothing in this class calls Put to store the changes back in WMI.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2
{
  public class CIM_PotsModem
  {

    /// <summary>
    /// Every property and method below dereferences this object, so a null here makes any of them
    /// throw a NullReferenceException.
    /// </summary>
    public ManagementObject ManagementObject { get; set; }

    /// <summary>
    /// The "as UInt32?" cast yields null both when WMI reports the property as null and when the
    /// boxed value is some other type, so a null result does not tell these two cases apart.
    /// </summary>
    public UInt32? AnswerMode { get => ManagementObject["AnswerMode"] as UInt32?; set => ManagementObject["AnswerMode"] = value; }
    public UInt32? Availability { get => ManagementObject["Availability"] as UInt32?; set => ManagementObject["Availability"] = value; }
    public String Caption { get => ManagementObject["Caption"] as String; set => ManagementObject["Caption"] = value; }
    public UInt32? CompressionInfo { get => ManagementObject["CompressionInfo"] as UInt32?; set => ManagementObject["CompressionInfo"] = value; }
    public UInt32? ConfigManagerErrorCode { get => ManagementObject["ConfigManagerErrorCode"] as UInt32?; set => ManagementObject["ConfigManagerErrorCode"] = value; }
    public Boolean? ConfigManagerUserConfig { get => ManagementObject["ConfigManagerUserConfig"] as Boolean?; set => ManagementObject["ConfigManagerUserConfig"] = value; }
    /// <summary>
    /// Array properties are cast the same way, so a missing value or a different element type gives
    /// null rather than an empty array.
    /// </summary>
    public String[] CountriesSupported { get => ManagementObject["CountriesSupported"] as String[]; set => ManagementObject["CountriesSupported"] = value; }
    public String CountrySelected { get => ManagementObject["CountrySelected"] as String; set => ManagementObject["CountrySelected"] = value; }
    public String CreationClassName { get => ManagementObject["CreationClassName"] as String; set => ManagementObject["CreationClassName"] = value; }
    public String[] CurrentPasswords { get => ManagementObject["CurrentPasswords"] as String[]; set => ManagementObject["CurrentPasswords"] = value; }
    public String Description { get => ManagementObject["Description"] as String; set => ManagementObject["Description"] = value; }
    public String DeviceID { get => ManagementObject["DeviceID"] as String; set => ManagementObject["DeviceID"] = value; }
    public UInt32? DialType { get => ManagementObject["DialType"] as UInt32?; set => ManagementObject["DialType"] = value; }
    public Boolean? ErrorCleared { get => ManagementObject["ErrorCleared"] as Boolean?; set => ManagementObject["ErrorCleared"] = value; }
    public UInt32? ErrorControlInfo { get => ManagementObject["ErrorControlInfo"] as UInt32?; set => ManagementObject["ErrorControlInfo"] = value; }
    public String ErrorDescription { get => ManagementObject["ErrorDescription"] as String; set => ManagementObject["ErrorDescription"] = value; }
    public UInt32? InactivityTimeout { get => ManagementObject["InactivityTimeout"] as UInt32?; set => ManagementObject["InactivityTimeout"] = value; }
    /// <summary>
    /// WMI holds datetimes as DMTF strings, so the getter checks for null first and then parses the
    /// string with ManagementDateTimeConverter. The setter stores the DateTime? as given, without
    /// converting it back to that string form.
    /// </summary>
    public DateTime? InstallDate { get { return ManagementObject["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as String); } set => ManagementObject["InstallDate"] = value; }
    public UInt32? LastErrorCode { get => ManagementObject["LastErrorCode"] as UInt32?; set => ManagementObject["LastErrorCode"] = value; }
    public UInt32? MaxBaudRateToPhone { get => ManagementObject["MaxBaudRateToPhone"] as UInt32?; set => ManagementObject["MaxBaudRateToPhone"] = value; }
    public UInt32? MaxBaudRateToSerialPort { get => ManagementObject["MaxBaudRateToSerialPort"] as UInt32?; set => ManagementObject["MaxBaudRateToSerialPort"] = value; }
    public UInt32? MaxNumberOfPasswords { get => ManagementObject["MaxNumberOfPasswords"] as UInt32?; set => ManagementObject["MaxNumberOfPasswords"] = value; }
    public UInt32? ModulationScheme { get => ManagementObject["ModulationScheme"] as UInt32?; set => ManagementObject["ModulationScheme"] = value; }
    public String Name { get => ManagementObject["Name"] as String; set => ManagementObject["Name"] = value; }
    public String PNPDeviceID { get => ManagementObject["PNPDeviceID"] as String; set => ManagementObject["PNPDeviceID"] = value; }
    /// <summary>
    /// The raw array is passed to a helper on CIM_VolatileStorage instead of a plain cast, and the
    /// helper shapes the UInt32?[] that this getter returns.
    /// </summary>
    public UInt32?[] PowerManagementCapabilities { get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); set => ManagementObject["PowerManagementCapabilities"] = value; }
    public Boolean? PowerManagementSupported { get => ManagementObject["PowerManagementSupported"] as Boolean?; set => ManagementObject["PowerManagementSupported"] = value; }
    /// <summary>
    /// This is cast to Byte? rather than UInt32?, so a value boxed as any other numeric type reads
    /// back as null.
    /// </summary>
    public Byte? RingsBeforeAnswer { get => ManagementObject["RingsBeforeAnswer"] as Byte?; set => ManagementObject["RingsBeforeAnswer"] = value; }
    public UInt32? SpeakerVolumeInfo { get => ManagementObject["SpeakerVolumeInfo"] as UInt32?; set => ManagementObject["SpeakerVolumeInfo"] = value; }
    public String Status { get => ManagementObject["Status"] as String; set => ManagementObject["Status"] = value; }
    public UInt32? StatusInfo { get => ManagementObject["StatusInfo"] as UInt32?; set => ManagementObject["StatusInfo"] = value; }
    public Boolean? SupportsCallback { get => ManagementObject["SupportsCallback"] as Boolean?; set => ManagementObject["SupportsCallback"] = value; }
    public Boolean? SupportsSynchronousConnect { get => ManagementObject["SupportsSynchronousConnect"] as Boolean?; set => ManagementObject["SupportsSynchronousConnect"] = value; }
    public String SystemCreationClassName { get => ManagementObject["SystemCreationClassName"] as String; set => ManagementObject["SystemCreationClassName"] = value; }
    public String SystemName { get => ManagementObject["SystemName"] as String; set => ManagementObject["SystemName"] = value; }
    /// <summary>
    /// The getter uses the same null check and DMTF parse as InstallDate.
    /// </summary>
    public DateTime? TimeOfLastReset { get { return ManagementObject["TimeOfLastReset"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["TimeOfLastReset"] as String); } set => ManagementObject["TimeOfLastReset"] = value; }
    /// <summary>
    /// The constructor takes the object as given, with no null or class check. GetInstances passes
    /// each search result here.
    /// </summary>
    public CIM_PotsModem(ManagementObject obj)
    {
      ManagementObject = obj;
    }

    /// <summary>
    /// The list is filled eagerly, so every instance is fetched before the method returns. If the
    /// query matches nothing, the list comes back empty.
    /// </summary>
    public static IList<CIM_PotsModem> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
      var result = new List<CIM_PotsModem>();
      // The interpolation turns the default computer name "." into \\.\root\cimv2, which is the
      // local machine, while a host name such as "pc1" gives \\pc1\root\cimv2.
      var scope = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
      scope.Connect();
      var queryStr = "select * from CIM_PotsModem";
      // The filter text is appended verbatim as a WQL where clause. For example, "Name = 'x'"
      // gives "select * from CIM_PotsModem where Name = 'x'", and an empty or null filter selects
      // all instances.
      if (!string.IsNullOrEmpty(filter)) queryStr = $"{queryStr} where {filter}";
      var query = new ObjectQuery(queryStr);
      var searcher = new ManagementObjectSearcher(scope, query);
      // TimeSpan(hours, minutes, seconds) reads connectTimeout as minutes, so the default 20 means
      // a 20-minute timeout on the search, not on scope.Connect.
      searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
      var collection = searcher.Get();
      // The loop variable's explicit type casts each item of the collection to ManagementObject as
      // it is enumerated.
      foreach (ManagementObject managementObject in collection)
      {
        result.Add(new CIM_PotsModem(managementObject));
      }
      return result;
    }

  /// <summary>
  /// GetMethodParameters supplies the input parameter object for the WMI method. Both arguments are
  /// copied into it unchanged, including nulls, and InvokeMethod runs the call on this instance.
  /// </summary>
  public UInt32? SetPowerState(UInt32? PowerState, String Time)
  {
    var inParams = ManagementObject.GetMethodParameters("SetPowerState");
    inParams["PowerState"] = PowerState;
    inParams["Time"] = Time;
    var outParams = ManagementObject.InvokeMethod("SetPowerState", inParams, null);
    // The method's status code is taken from ReturnValue, and it reads back as null if that value
    // is absent or not a UInt32.
    return outParams["ReturnValue"] as UInt32?;
  }
  /// <summary>
  /// Reset has no inputs to fill, but the empty parameter object is still fetched and passed to
  /// InvokeMethod.
  /// </summary>
  public UInt32? Reset()
  {
    var inParams = ManagementObject.GetMethodParameters("Reset");
    var outParams = ManagementObject.InvokeMethod("Reset", inParams, null);
    return outParams["ReturnValue"] as UInt32?;
  }
}
}
