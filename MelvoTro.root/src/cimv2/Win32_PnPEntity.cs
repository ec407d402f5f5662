/*
 * Wraps one WMI Win32_PnPEntity instance, exposing its properties as typed accessors over the
 * wrapped ManagementObject. GetInstances connects to root\cimv2 on the given computer, selects
 * every instance of the class or those matching an optional where clause, and wraps each result in
 * order. SetPowerState and Reset call the matching WMI methods on the wrapped instance and hand
 * back the numeric ReturnValue. Setters update only the in-memory object, because nothing here
 * calls Put.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2
{
  public class Win32_PnPEntity
  {

    /// <summary>
    /// This property is publicly settable, so assigning a different object re-targets every
    /// accessor and method call.
    /// </summary>
    public ManagementObject ManagementObject { get; set; }

    public UInt32? Availability { get => ManagementObject["Availability"] as UInt32?; set => ManagementObject["Availability"] = value; }
    public String Caption { get => ManagementObject["Caption"] as String; set => ManagementObject["Caption"] = value; }
    public String ClassGuid { get => ManagementObject["ClassGuid"] as String; set => ManagementObject["ClassGuid"] = value; }
    /// <summary>
    /// A string-array cast like this one yields null when the property is unset or holds a
    /// different type, never an empty array.
    /// </summary>
    public String[] CompatibleID { get => ManagementObject["CompatibleID"] as String[]; set => ManagementObject["CompatibleID"] = value; }
    public UInt32? ConfigManagerErrorCode { get => ManagementObject["ConfigManagerErrorCode"] as UInt32?; set => ManagementObject["ConfigManagerErrorCode"] = value; }
    public Boolean? ConfigManagerUserConfig { get => ManagementObject["ConfigManagerUserConfig"] as Boolean?; set => ManagementObject["ConfigManagerUserConfig"] = value; }
    public String CreationClassName { get => ManagementObject["CreationClassName"] as String; set => ManagementObject["CreationClassName"] = value; }
    public String Description { get => ManagementObject["Description"] as String; set => ManagementObject["Description"] = value; }
    public String DeviceID { get => ManagementObject["DeviceID"] as String; set => ManagementObject["DeviceID"] = value; }
    public Boolean? ErrorCleared { get => ManagementObject["ErrorCleared"] as Boolean?; set => ManagementObject["ErrorCleared"] = value; }
    public String ErrorDescription { get => ManagementObject["ErrorDescription"] as String; set => ManagementObject["ErrorDescription"] = value; }
    public String[] HardwareID { get => ManagementObject["HardwareID"] as String[]; set => ManagementObject["HardwareID"] = value; }
    /// <summary>
    /// The DMTF datetime string is parsed only when the property is non-null. Assigning this
    /// property stores the DateTime? itself rather than a DMTF string.
    /// </summary>
    public DateTime? InstallDate { get { return ManagementObject["InstallDate"] == null ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as String); } set => ManagementObject["InstallDate"] = value; }
    public UInt32? LastErrorCode { get => ManagementObject["LastErrorCode"] as UInt32?; set => ManagementObject["LastErrorCode"] = value; }
    public String Manufacturer { get => ManagementObject["Manufacturer"] as String; set => ManagementObject["Manufacturer"] = value; }
    public String Name { get => ManagementObject["Name"] as String; set => ManagementObject["Name"] = value; }
    public String PNPDeviceID { get => ManagementObject["PNPDeviceID"] as String; set => ManagementObject["PNPDeviceID"] = value; }
    /// <summary>
    /// The element conversion is delegated to the CIM_VolatileStorage helper, whose result this
    /// getter returns.
    /// </summary>
    public UInt32?[] PowerManagementCapabilities { get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); set => ManagementObject["PowerManagementCapabilities"] = value; }
    public Boolean? PowerManagementSupported { get => ManagementObject["PowerManagementSupported"] as Boolean?; set => ManagementObject["PowerManagementSupported"] = value; }
    public String Service { get => ManagementObject["Service"] as String; set => ManagementObject["Service"] = value; }
    public String Status { get => ManagementObject["Status"] as String; set => ManagementObject["Status"] = value; }
    public UInt32? StatusInfo { get => ManagementObject["StatusInfo"] as UInt32?; set => ManagementObject["StatusInfo"] = value; }
    public String SystemCreationClassName { get => ManagementObject["SystemCreationClassName"] as String; set => ManagementObject["SystemCreationClassName"] = value; }
    public String SystemName { get => ManagementObject["SystemName"] as String; set => ManagementObject["SystemName"] = value; }
    public Win32_PnPEntity(ManagementObject obj)
    {
      ManagementObject = obj;
    }

    /// <summary>
    /// The filter and computerName arguments are spliced into the query and the namespace path
    /// without escaping.
    /// </summary>
    public static IList<Win32_PnPEntity> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
      var result = new List<Win32_PnPEntity>();
      // The default "." gives \\.\root\cimv2, the local machine, and Connect runs before any query
      // is built.
      var scope = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
      scope.Connect();
      var queryStr = "select * from Win32_PnPEntity";
      // Only a non-empty filter adds a where clause. For example, "Service = 'usbhub'" gives
      // "select * from Win32_PnPEntity where Service = 'usbhub'".
      if (!string.IsNullOrEmpty(filter)) queryStr = $"{queryStr} where {filter}";
      var query = new ObjectQuery(queryStr);
      var searcher = new ManagementObjectSearcher(scope, query);
      // connectTimeout fills the minutes slot of TimeSpan(h, m, s), so the default gives the
      // search a 20-minute timeout.
      searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
      var collection = searcher.Get();
      foreach (ManagementObject managementObject in collection)
      {
        result.Add(new Win32_PnPEntity(managementObject));
      }
      return result;
    }

  /// <summary>
  /// The input parameters are taken from the WMI method's definition and filled with the arguments
  /// as passed, and the output's ReturnValue is read as UInt32?.
  /// </summary>
  public UInt32? SetPowerState(UInt32? PowerState, String Time)
  {
    var inParams = ManagementObject.GetMethodParameters("SetPowerState");
    inParams["PowerState"] = PowerState;
    inParams["Time"] = Time;
    var outParams = ManagementObject.InvokeMethod("SetPowerState", inParams, null);
    return outParams["ReturnValue"] as UInt32?;
  }
  /// <summary>
  /// The empty input parameter object is fetched and passed to InvokeMethod even though Reset takes
  /// no inputs.
  /// </summary>
  public UInt32? Reset()
  {
    var inParams = ManagementObject.GetMethodParameters("Reset");
    var outParams = ManagementObject.InvokeMethod("Reset", inParams, null);
    return outParams["ReturnValue"] as UInt32?;
  }
}
}
