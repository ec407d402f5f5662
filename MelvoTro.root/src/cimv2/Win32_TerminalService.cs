/*
 * Wraps one WMI Win32_TerminalService instance in root\cimv2 as a typed object. Properties read
 * and write named values on the held ManagementObject, and methods invoke the class's WMI service
 * methods on it and return their ReturnValue. GetInstances queries a computer, wraps each match,
 * and disposes the searcher and result collection once the list is built. GetSecurityDescriptor
 * returns a nested wrapper over the whole out-parameter object, exposing the embedded descriptor
 * and the return code, and SetSecurityDescriptor passes a wrapped descriptor's ManagementObject
 * back in. Only Create is static and calls the class instead of an instance.
 */
using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.cimv2 {
  public class Win32_TerminalService {
    /// <summary>
    /// Every member reads through this, so it must be set before use. Setters change only the local
    /// copy, and the class never calls Put.
    /// </summary>
    public ManagementObject ManagementObject { get; set; }
    public bool? AcceptPause {
      get { return ManagementObject["AcceptPause"] as bool?; }
      set { ManagementObject["AcceptPause"] = value; }
    }
    public bool? AcceptStop {
      get { return ManagementObject["AcceptStop"] as bool?; }
      set { ManagementObject["AcceptStop"] = value; }
    }
    public string Caption {
      get { return ManagementObject["Caption"] as string; }
      set { ManagementObject["Caption"] = value; }
    }
    public uint? CheckPoint {
      get { return ManagementObject["CheckPoint"] as uint?; }
      set { ManagementObject["CheckPoint"] = value; }
    }
    public string CreationClassName {
      get { return ManagementObject["CreationClassName"] as string; }
      set { ManagementObject["CreationClassName"] = value; }
    }
    public string Description {
      get { return ManagementObject["Description"] as string; }
      set { ManagementObject["Description"] = value; }
    }
    public bool? DesktopInteract {
      get { return ManagementObject["DesktopInteract"] as bool?; }
      set { ManagementObject["DesktopInteract"] = value; }
    }
    public uint? DisconnectedSessions {
      get { return ManagementObject["DisconnectedSessions"] as uint?; }
      set { ManagementObject["DisconnectedSessions"] = value; }
    }
    public string DisplayName {
      get { return ManagementObject["DisplayName"] as string; }
      set { ManagementObject["DisplayName"] = value; }
    }
    public string ErrorControl {
      get { return ManagementObject["ErrorControl"] as string; }
      set { ManagementObject["ErrorControl"] = value; }
    }
    public uint? ExitCode {
      get { return ManagementObject["ExitCode"] as uint?; }
      set { ManagementObject["ExitCode"] = value; }
    }
    public DateTime? InstallDate {
      get {
        if (ManagementObject["InstallDate"] != null) {
          // A non-null raw value is a DMTF string and is parsed into a DateTime; an absent value
          // gives null.
          return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
        } else
          return null;
      }
      // The value is converted back to DMTF form, so it reads back through the getter above; null
      // clears the property.
      set { ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
    }
    public string Name {
      get { return ManagementObject["Name"] as string; }
      set { ManagementObject["Name"] = value; }
    }
    public string PathName {
      get { return ManagementObject["PathName"] as string; }
      set { ManagementObject["PathName"] = value; }
    }
    public uint? ProcessId {
      get { return ManagementObject["ProcessId"] as uint?; }
      set { ManagementObject["ProcessId"] = value; }
    }
    public uint? ServiceSpecificExitCode {
      get { return ManagementObject["ServiceSpecificExitCode"] as uint?; }
      set { ManagementObject["ServiceSpecificExitCode"] = value; }
    }
    public string ServiceType {
      get { return ManagementObject["ServiceType"] as string; }
      set { ManagementObject["ServiceType"] = value; }
    }
    public bool? Started {
      get { return ManagementObject["Started"] as bool?; }
      set { ManagementObject["Started"] = value; }
    }
    public string StartMode {
      get { return ManagementObject["StartMode"] as string; }
      set { ManagementObject["StartMode"] = value; }
    }
    public string StartName {
      get { return ManagementObject["StartName"] as string; }
      set { ManagementObject["StartName"] = value; }
    }
    public string State {
      get { return ManagementObject["State"] as string; }
      set { ManagementObject["State"] = value; }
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
    public uint? TagId {
      get { return ManagementObject["TagId"] as uint?; }
      set { ManagementObject["TagId"] = value; }
    }
    public uint? TotalSessions {
      get { return ManagementObject["TotalSessions"] as uint?; }
      set { ManagementObject["TotalSessions"] = value; }
    }
    public uint? WaitHint {
      get { return ManagementObject["WaitHint"] as uint?; }
      set { ManagementObject["WaitHint"] = value; }
    }

    public Win32_TerminalService(ManagementObject obj) {
      ManagementObject = obj;
    }

    public static IList<Win32_TerminalService> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
      var retValue = new List<Win32_TerminalService>();
      // The default "." targets the local computer as \\.\root\cimv2; Connect is called before the
      // query is built.
      var s = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
      s.Connect();
      string query = @"select * from Win32_TerminalService";
      // The filter is appended unescaped as a WQL condition, for example "Name = 'x'". A null or
      // empty filter selects every instance.
      if (!string.IsNullOrEmpty(filter))
        query += @" where " + filter;
      var q = new System.Management.ObjectQuery(query);
      // The using blocks dispose the searcher and the result collection when the loop ends. The
      // ManagementObjects already added stay referenced by their wrappers in the returned list.
      using (var searcher = new ManagementObjectSearcher(s, q)) {
        // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so the
        // default 20 means 20 minutes. It applies to the search, not to Connect.
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
        using (var results = searcher.Get())
          foreach (ManagementObject wmiObj in results)
            retValue.Add(new Win32_TerminalService(wmiObj));
      }
      return retValue;
    }

    public uint? StartService() {
      var wmiParams = ManagementObject.GetMethodParameters("StartService");
      // InvokeMethod with null options returns the out-parameters. ReturnValue is read with as, so
      // it is null when missing or not a uint.
      return ManagementObject.InvokeMethod("StartService", wmiParams, null)["ReturnValue"] as uint?;
    }

    public uint? StopService() {
      var wmiParams = ManagementObject.GetMethodParameters("StopService");
      return ManagementObject.InvokeMethod("StopService", wmiParams, null)["ReturnValue"] as uint?;
    }

    public uint? PauseService() {
      var wmiParams = ManagementObject.GetMethodParameters("PauseService");
      return ManagementObject.InvokeMethod("PauseService", wmiParams, null)["ReturnValue"] as uint?;
    }

    public uint? ResumeService() {
      var wmiParams = ManagementObject.GetMethodParameters("ResumeService");
      return ManagementObject.InvokeMethod("ResumeService", wmiParams, null)["ReturnValue"] as uint?;
    }

    public uint? InterrogateService() {
      var wmiParams = ManagementObject.GetMethodParameters("InterrogateService");
      return ManagementObject.InvokeMethod("InterrogateService", wmiParams, null)["ReturnValue"] as uint?;
    }

    public uint? UserControlService(byte ControlCode) {
      var wmiParams = ManagementObject.GetMethodParameters("UserControlService");
      // The byte goes into the in-parameters unchanged; which codes are honoured is decided by
      // WMI.
      wmiParams["ControlCode"] = ControlCode;
      return ManagementObject.InvokeMethod("UserControlService", wmiParams, null)["ReturnValue"] as uint?;
    }

    public static uint? Create(bool? DesktopInteract
    , string DisplayName
    , byte ErrorControl
    , string LoadOrderGroup
    , string[] LoadOrderGroupDependencies
    , string Name
    , string PathName
    , string[] ServiceDependencies
    , byte ServiceType
    , string StartMode
    , string StartName
    , string StartPassword
    , string computerName = ".") {
      // Binds to the class on computerName, not to an instance, so Create can run without any
      // existing wrapper.
      var wmiClass = new ManagementClass(@"\\" + computerName + @"\:Win32_TerminalService");
      var wmiParams = wmiClass.GetMethodParameters("Create");
      // Every argument is copied into the in-parameters as given, nulls included; nothing is
      // checked here.
      wmiParams["DesktopInteract"] = DesktopInteract;
      wmiParams["DisplayName"] = DisplayName;
      wmiParams["ErrorControl"] = ErrorControl;
      wmiParams["LoadOrderGroup"] = LoadOrderGroup;
      wmiParams["LoadOrderGroupDependencies"] = LoadOrderGroupDependencies;
      wmiParams["Name"] = Name;
      wmiParams["PathName"] = PathName;
      wmiParams["ServiceDependencies"] = ServiceDependencies;
      wmiParams["ServiceType"] = ServiceType;
      wmiParams["StartMode"] = StartMode;
      wmiParams["StartName"] = StartName;
      wmiParams["StartPassword"] = StartPassword;
      return wmiClass.InvokeMethod("Create", wmiParams, null)["ReturnValue"] as uint?;
    }

    public uint? Change(bool? DesktopInteract
    , string DisplayName
    , byte ErrorControl
    , string LoadOrderGroup
    , string[] LoadOrderGroupDependencies
    , string PathName
    , string[] ServiceDependencies
    , byte ServiceType
    , string StartMode
    , string StartName
    , string StartPassword) {
      // Runs on the wrapped instance, so there is no Name argument. Each other argument is copied
      // as given, including nulls.
      var wmiParams = ManagementObject.GetMethodParameters("Change");
      wmiParams["DesktopInteract"] = DesktopInteract;
      wmiParams["DisplayName"] = DisplayName;
      wmiParams["ErrorControl"] = ErrorControl;
      wmiParams["LoadOrderGroup"] = LoadOrderGroup;
      wmiParams["LoadOrderGroupDependencies"] = LoadOrderGroupDependencies;
      wmiParams["PathName"] = PathName;
      wmiParams["ServiceDependencies"] = ServiceDependencies;
      wmiParams["ServiceType"] = ServiceType;
      wmiParams["StartMode"] = StartMode;
      wmiParams["StartName"] = StartName;
      wmiParams["StartPassword"] = StartPassword;
      return ManagementObject.InvokeMethod("Change", wmiParams, null)["ReturnValue"] as uint?;
    }

    public uint? ChangeStartMode(string StartMode) {
      var wmiParams = ManagementObject.GetMethodParameters("ChangeStartMode");
      // The start mode string is passed through unchecked.
      wmiParams["StartMode"] = StartMode;
      return ManagementObject.InvokeMethod("ChangeStartMode", wmiParams, null)["ReturnValue"] as uint?;
    }

    public uint? Delete() {
      // ManagementObject is not cleared after the call, so the wrapper keeps the deleted
      // instance's last-read values.
      var wmiParams = ManagementObject.GetMethodParameters("Delete");
      return ManagementObject.InvokeMethod("Delete", wmiParams, null)["ReturnValue"] as uint?;
    }

    public Win32_TerminalService_GetSecurityDescriptorReturnValue GetSecurityDescriptor() {
      var wmiParams = ManagementObject.GetMethodParameters("GetSecurityDescriptor");
      // The whole out-parameter object is kept, not reduced to ReturnValue, because it also
      // carries the embedded Descriptor.
      return new Win32_TerminalService_GetSecurityDescriptorReturnValue(ManagementObject.InvokeMethod("GetSecurityDescriptor", wmiParams, null));
    }

    /// <summary>
    /// A thin view over GetSecurityDescriptor's out-parameters. Each property reads or writes a
    /// named value on ManagementBaseObject, which therefore must be non-null.
    /// </summary>
    public class Win32_TerminalService_GetSecurityDescriptorReturnValue {
      public ManagementBaseObject ManagementBaseObject { get; set; }
      public Win32_SecurityDescriptor Descriptor {
        // A missing descriptor gives null because the embedded object is checked first. Otherwise
        // it is passed to CIM_VolatileStorage.ToInstance with a fixed \\.\root\cimv2 path, which
        // names the local computer whatever host the service came from, and the result is wrapped
        // in Win32_SecurityDescriptor.
        get { var embedded = ManagementBaseObject["Descriptor"] as ManagementBaseObject; return embedded == null ? null : new Win32_SecurityDescriptor(CIM_VolatileStorage.ToInstance("\\\\.\\root\\cimv2", embedded)); }
        // Stores the descriptor's ManagementObject; a null value clears the property instead of
        // throwing.
        set { ManagementBaseObject["Descriptor"] = value == null ? null : value.ManagementObject; }
      }
      public uint? ReturnValue {
        // Read with as, so this is null when the out-parameters lack a uint ReturnValue.
        get { return ManagementBaseObject["ReturnValue"] as uint?; }
        set { ManagementBaseObject["ReturnValue"] = value; }
      }

      public Win32_TerminalService_GetSecurityDescriptorReturnValue(ManagementBaseObject obj) {
        ManagementBaseObject = obj;
      }
    }

    public uint? SetSecurityDescriptor(Win32_SecurityDescriptor Descriptor) {
      var wmiParams = ManagementObject.GetMethodParameters("SetSecurityDescriptor");
      // A null Descriptor is passed as null rather than dereferenced; otherwise its underlying
      // ManagementObject goes into the in-parameters.
      wmiParams["Descriptor"] = Descriptor == null ? null : Descriptor.ManagementObject;
      return ManagementObject.InvokeMethod("SetSecurityDescriptor", wmiParams, null)["ReturnValue"] as uint?;
    }
  }
}
