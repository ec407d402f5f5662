/*
 * Wraps one WMI CIM_BootService instance from root\cimv2 as a typed object. Each property reads or
 * writes the value of the same name on the held ManagementObject. GetInstances queries a computer
 * and wraps each result, and StartService and StopService run the WMI methods of those names on
 * the wrapped instance. All members go through the ManagementObject property, so it must be set by
 * the constructor or later before anything else is used; if it is null, each accessor throws
 * NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.cimv2 {
  public class CIM_BootService {
    /// <summary>
    /// Every member shares this object. Setters change only this in-memory copy, and no member here
    /// calls Put to write it back to WMI.
    /// </summary>
    public ManagementObject ManagementObject { get; set; }
    public string Caption {
      get { return ManagementObject["Caption"] as string; }
      set { ManagementObject["Caption"] = value; }
    }
    public string CreationClassName {
      get { return ManagementObject["CreationClassName"] as string; }
      set { ManagementObject["CreationClassName"] = value; }
    }
    public string Description {
      get { return ManagementObject["Description"] as string; }
      set { ManagementObject["Description"] = value; }
    }
    public DateTime? InstallDate {
      get {
        if (ManagementObject["InstallDate"] != null) {
          // WMI holds dates as DMTF strings, so a non-null value is parsed into a DateTime here;
          // an absent value gives null instead of an exception.
          return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
        } else
          return null;
      }
      set { ManagementObject["InstallDate"] = value; }
    }
    public string Name {
      get { return ManagementObject["Name"] as string; }
      set { ManagementObject["Name"] = value; }
    }
    public bool? Started {
      get { return ManagementObject["Started"] as bool?; }
      set { ManagementObject["Started"] = value; }
    }
    public string StartMode {
      get { return ManagementObject["StartMode"] as string; }
      set { ManagementObject["StartMode"] = value; }
    }
    public string Status {
      get { return ManagementObject["Status"] as string; }
      set { ManagementObject["Status"] = value; }
    }
    public string SystemCreationClassName {
      get { return ManagementObject["SystemCreationClassName"] as string; }
      set { ManagementObject["SystemCreationClassName"] = value; }
    }
    public string SystemName {
      get { return ManagementObject["SystemName"] as string; }
      set { ManagementObject["SystemName"] = value; }
    }

    public CIM_BootService(ManagementObject obj) {
      ManagementObject = obj;
    }

    public static IList<CIM_BootService> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
      var retValue = new List<CIM_BootService>();
      // The default "." targets the local computer, giving \\.\root\cimv2; any other name targets
      // that host. Connect runs before the query is built.
      var s = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
      s.Connect();
      string query = @"select * from CIM_BootService";
      // The filter is appended verbatim as a WQL condition, with no escaping. For example, "Name =
      // 'x'" gives select * from CIM_BootService where Name = 'x'. A null or empty filter returns
      // every instance.
      if (!string.IsNullOrEmpty(filter))
        query += @" where " + filter;
      var q = new System.Management.ObjectQuery(query);
      var searcher = new ManagementObjectSearcher(s, q);
      // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so the default
      // 20 sets a 20-minute timeout. It applies to the search, not to Connect above.
      searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
      foreach (ManagementObject wmiObj in searcher.Get())
        retValue.Add(new CIM_BootService(wmiObj));
      return retValue;
    }

    public uint? StartService() {
      var wmiParams = ManagementObject.GetMethodParameters("StartService");
      // InvokeMethod returns the out-parameter object. ReturnValue is read with as, so it is null
      // if the value is missing or is not a uint.
      return ManagementObject.InvokeMethod("StartService", wmiParams, null)["ReturnValue"] as uint?;
    }

    public uint? StopService() {
      var wmiParams = ManagementObject.GetMethodParameters("StopService");
      return ManagementObject.InvokeMethod("StopService", wmiParams, null)["ReturnValue"] as uint?;
    }
  }
}
