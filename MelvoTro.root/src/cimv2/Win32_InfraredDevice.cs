/*
 * Wraps one WMI object of the Win32_InfraredDevice class as typed properties plus SetPowerState
 * and Reset calls. GetInstances connects to root\cimv2 on the named machine, runs a WQL select
 * with an optional where clause and wraps every returned object. Unlike the other wrappers here,
 * it disposes the searcher and the result collection with using blocks once the list is built.
 * Every property goes through the indexer of the one ManagementObject held by the instance, and
 * both methods invoke WMI methods on that same object.
 */
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2 {

  /// <summary>
  /// All members act on the single ManagementObject below, so replacing it switches the whole
  /// wrapper to another instance.
  /// </summary>
  public class Win32_InfraredDevice {
    // Managementobject on which all operations are made
    public ManagementObject ManagementObject { get; set; }

    // Default Property for InfraredDevice
    public uint? Availability {
      // Because of the as uint? cast, a property boxed as another numeric type, or absent, reads
      // as null.
      get {return ManagementObject["Availability"] as uint?;}
      // The value is written only into the wrapped object. No member here calls Put, so persisting
      // it is left to the caller.
      set { ManagementObject["Availability"] = value; }
    }

    // Default Property for InfraredDevice
    public string Caption {
      get {return ManagementObject["Caption"] as string;}
      set { ManagementObject["Caption"] = value; }
    }

    // Default Property for InfraredDevice
    public uint? ConfigManagerErrorCode {
      get {return ManagementObject["ConfigManagerErrorCode"] as uint?;}
      set { ManagementObject["ConfigManagerErrorCode"] = value; }
    }

    // Default Property for InfraredDevice
    public bool? ConfigManagerUserConfig {
      get {return ManagementObject["ConfigManagerUserConfig"] as bool?;}
      set { ManagementObject["ConfigManagerUserConfig"] = value; }
    }

    // Default Property for InfraredDevice
    public string CreationClassName {
      get {return ManagementObject["CreationClassName"] as string;}
      set { ManagementObject["CreationClassName"] = value; }
    }

    // Default Property for InfraredDevice
    public string Description {
      get {return ManagementObject["Description"] as string;}
      set { ManagementObject["Description"] = value; }
    }

    // Default Property for InfraredDevice
    public string DeviceID {
      get {return ManagementObject["DeviceID"] as string;}
      set { ManagementObject["DeviceID"] = value; }
    }

    // Default Property for InfraredDevice
    public bool? ErrorCleared {
      get {return ManagementObject["ErrorCleared"] as bool?;}
      set { ManagementObject["ErrorCleared"] = value; }
    }

    // Default Property for InfraredDevice
    public string ErrorDescription {
      get {return ManagementObject["ErrorDescription"] as string;}
      set { ManagementObject["ErrorDescription"] = value; }
    }

    // Default Property for InfraredDevice
    public DateTime? InstallDate {
      // The DMTF datetime string is parsed by ManagementDateTimeConverter.ToDateTime only when the
      // property is non-null; otherwise null is returned directly.
      get { return (ManagementObject["InstallDate"]!=null) ? ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string) :  null as DateTime?; }
      set { ManagementObject["InstallDate"] = value; }
    }

    // Default Property for InfraredDevice
    public uint? LastErrorCode {
      get {return ManagementObject["LastErrorCode"] as uint?;}
      set { ManagementObject["LastErrorCode"] = value; }
    }

    // Default Property for InfraredDevice
    public string Manufacturer {
      get {return ManagementObject["Manufacturer"] as string;}
      set { ManagementObject["Manufacturer"] = value; }
    }

    // Default Property for InfraredDevice
    public uint? MaxNumberControlled {
      get {return ManagementObject["MaxNumberControlled"] as uint?;}
      set { ManagementObject["MaxNumberControlled"] = value; }
    }

    // Default Property for InfraredDevice
    public string Name {
      get {return ManagementObject["Name"] as string;}
      set { ManagementObject["Name"] = value; }
    }

    // Default Property for InfraredDevice
    public string PNPDeviceID {
      get {return ManagementObject["PNPDeviceID"] as string;}
      set { ManagementObject["PNPDeviceID"] = value; }
    }

    // Default Property for InfraredDevice
    public uint?[] PowerManagementCapabilities {
      // Relies on CIM_VolatileStorage.ToNullableUIntArray to turn the raw property into a uint?[],
      // so this getter's result follows that helper.
      get {return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]);}
      set { ManagementObject["PowerManagementCapabilities"] = value; }
    }

    // Default Property for InfraredDevice
    public bool? PowerManagementSupported {
      get {return ManagementObject["PowerManagementSupported"] as bool?;}
      set { ManagementObject["PowerManagementSupported"] = value; }
    }

    // Default Property for InfraredDevice
    public uint? ProtocolSupported {
      get {return ManagementObject["ProtocolSupported"] as uint?;}
      set { ManagementObject["ProtocolSupported"] = value; }
    }

    // Default Property for InfraredDevice
    public string Status {
      get {return ManagementObject["Status"] as string;}
      set { ManagementObject["Status"] = value; }
    }

    // Default Property for InfraredDevice
    public uint? StatusInfo {
      get {return ManagementObject["StatusInfo"] as uint?;}
      set { ManagementObject["StatusInfo"] = value; }
    }

    // Default Property for InfraredDevice
    public string SystemCreationClassName {
      get {return ManagementObject["SystemCreationClassName"] as string;}
      set { ManagementObject["SystemCreationClassName"] = value; }
    }

    // Default Property for InfraredDevice
    public string SystemName {
      get {return ManagementObject["SystemName"] as string;}
      set { ManagementObject["SystemName"] = value; }
    }

    // Default Property for InfraredDevice
    public DateTime? TimeOfLastReset {
      // Same pattern as InstallDate: only a non-null value is parsed from DMTF text, and null
      // passes through.
      get { return (ManagementObject["TimeOfLastReset"]!=null) ? ManagementDateTimeConverter.ToDateTime(ManagementObject["TimeOfLastReset"] as string) :  null as DateTime?; }
      set { ManagementObject["TimeOfLastReset"] = value; }
    }

    // Constructor
    public Win32_InfraredDevice(ManagementObject obj) {
      // Any null obj is stored as is, and later property reads and method calls on it throw
      // NullReferenceException.
      ManagementObject = obj;
    }

    public static IList<Win32_InfraredDevice> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
      var result = new List<Win32_InfraredDevice>();
      // With the default "." the scope is \\.\root\cimv2 on the local machine. Another name
      // addresses that host.
      var ms = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
      ms.Connect();
      var queryString = "select * from Win32_InfraredDevice";
      if (!string.IsNullOrEmpty(filter)) {
        // The filter is appended verbatim after " where ". For example, Status='OK' gives select *
        // from Win32_InfraredDevice where Status='OK', and null or empty means all instances.
        queryString += " where " + filter;
      }
      var query = new ObjectQuery(queryString);

      // The searcher is disposed when this block ends, after the results have been copied into the
      // list.
      using (var searcher = new ManagementObjectSearcher(ms, query)) {
        // TimeSpan(0, connectTimeout, 0) reads the value as minutes, so the default gives 20
        // minutes on the searcher's options.
        searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

        // The collection from Get is disposed at the end of this block. The ManagementObject
        // instances already wrapped in the result are returned to the caller.
        using (var collection = searcher.Get()) {
          foreach (ManagementObject mObj in collection) {
            // One wrapper per returned object. With no matches the returned list is empty, never
            // null.
            result.Add(new Win32_InfraredDevice(mObj));
          }
        }
      }
      return result;
    }


        //Method SetPowerState

        //Parameter PowerState : System.Nullable<UInt32>

        //Parameter Time : System.String

        //Execution of the SetPowerState method. 
        public  System.Nullable<uint> SetPowerState(System.Nullable<uint> PowerState , string Time) {
            // Obtains the parameter object declared for SetPowerState so its inputs can be set by
            // name.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetPowerState");
            // Both inputs are assigned as given, including null, with no validation here.
            inParams["PowerState"] = PowerState; 
            inParams["Time"] = Time; 
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetPowerState", inParams , null);
            // ReturnValue comes back as null unless WMI boxed it as a 32-bit unsigned integer.
            return outParams["ReturnValue"] as uint?;
        }
                //Method Reset

                //Execution of the Reset method. 
        public  System.Nullable<uint> Reset() {
            // Reset has no inputs, but the fetched parameter object is still passed to
            // InvokeMethod.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Reset");
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Reset", inParams , null);
            return outParams["ReturnValue"] as uint?;
        }
  }
}
