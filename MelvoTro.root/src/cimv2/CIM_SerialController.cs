/*
 * Gives typed access to one WMI CIM_SerialController instance held in a ManagementObject.
 * GetInstances queries root\cimv2 on a chosen machine and wraps every match. The properties read
 * and write the held object by name, converting nullable values, arrays and DMTF datetimes.
 * SetPowerState and Reset call WMI methods on that same object and return their status codes.
 * Since the held object is the only state, it must be non-null before any member is touched.
 */
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
  
  /// <summary>
  ///CIM_SerialController class
  /// </summary>
  public class CIM_SerialController {
    
    /// <summary>
    /// Set by the constructor and replaceable later; every property and both methods go through
    /// this reference.
    /// </summary>
    public ManagementObject ManagementObject { get; set; }
    
    public uint? Availability
    {
        // Returns null when the property is empty or when its boxed value is not exactly a uint,
        // because the as cast does not convert between numeric types.
        get { return ManagementObject["Availability"] as uint?; }
        // The write lands only in the local instance copy; nothing here calls Put, so the value
        // stays local unless the object is later committed.
        set { ManagementObject["Availability"] = value; }
    }
    
    public uint?[] Capabilities
    {
        // The uint array conversion is delegated to CIM_VolatileStorage.ToNullableUIntArray,
        // shared with the other wrappers.
        get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["Capabilities"]); }
        set { ManagementObject["Capabilities"] = value; }
    }
    
    public string[] CapabilityDescriptions
    {
        // A value that is not a string array, including an empty property, comes back as null.
        get { return ManagementObject["CapabilityDescriptions"] as string[]; }
        set { ManagementObject["CapabilityDescriptions"] = value; }
    }
    
    public string Caption
    {
        get { return ManagementObject["Caption"] as string; }
        set { ManagementObject["Caption"] = value; }
    }
    
    public uint? ConfigManagerErrorCode
    {
        get { return ManagementObject["ConfigManagerErrorCode"] as uint?; }
        set { ManagementObject["ConfigManagerErrorCode"] = value; }
    }
    
    public bool? ConfigManagerUserConfig
    {
        get { return ManagementObject["ConfigManagerUserConfig"] as bool?; }
        set { ManagementObject["ConfigManagerUserConfig"] = value; }
    }
    
    public string CreationClassName
    {
        get { return ManagementObject["CreationClassName"] as string; }
        set { ManagementObject["CreationClassName"] = value; }
    }
    
    public string Description
    {
        get { return ManagementObject["Description"] as string; }
        set { ManagementObject["Description"] = value; }
    }
    
    public string DeviceID
    {
        get { return ManagementObject["DeviceID"] as string; }
        set { ManagementObject["DeviceID"] = value; }
    }
    
    public bool? ErrorCleared
    {
        get { return ManagementObject["ErrorCleared"] as bool?; }
        set { ManagementObject["ErrorCleared"] = value; }
    }
    
    public string ErrorDescription
    {
        get { return ManagementObject["ErrorDescription"] as string; }
        set { ManagementObject["ErrorDescription"] = value; }
    }
    
    public System.DateTime? InstallDate
    {
        get
        {
            // The null check comes first because the converter expects a DMTF string. A present
            // value is parsed to a DateTime, and an absent one gives null.
            if ((ManagementObject["InstallDate"] != null))
            {
                return ManagementDateTimeConverter.ToDateTime((ManagementObject["InstallDate"] as string));
            }
            else
            {
                return null;
            }
        }
        set { ManagementObject["InstallDate"] = value; }
    }
    
    public uint? LastErrorCode
    {
        get { return ManagementObject["LastErrorCode"] as uint?; }
        set { ManagementObject["LastErrorCode"] = value; }
    }
    
    /// <summary>
    /// Read like the other numeric members, so null cannot distinguish a missing rate from one
    /// stored under another numeric type.
    /// </summary>
    public uint? MaxBaudRate
    {
        get { return ManagementObject["MaxBaudRate"] as uint?; }
        set { ManagementObject["MaxBaudRate"] = value; }
    }
    
    public uint? MaxNumberControlled
    {
        get { return ManagementObject["MaxNumberControlled"] as uint?; }
        set { ManagementObject["MaxNumberControlled"] = value; }
    }
    
    public string Name
    {
        get { return ManagementObject["Name"] as string; }
        set { ManagementObject["Name"] = value; }
    }
    
    public string PNPDeviceID
    {
        get { return ManagementObject["PNPDeviceID"] as string; }
        set { ManagementObject["PNPDeviceID"] = value; }
    }
    
    public uint?[] PowerManagementCapabilities
    {
        get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); }
        set { ManagementObject["PowerManagementCapabilities"] = value; }
    }
    
    public bool? PowerManagementSupported
    {
        get { return ManagementObject["PowerManagementSupported"] as bool?; }
        set { ManagementObject["PowerManagementSupported"] = value; }
    }
    
    public uint? ProtocolSupported
    {
        get { return ManagementObject["ProtocolSupported"] as uint?; }
        set { ManagementObject["ProtocolSupported"] = value; }
    }
    
    public string Status
    {
        get { return ManagementObject["Status"] as string; }
        set { ManagementObject["Status"] = value; }
    }
    
    public uint? StatusInfo
    {
        get { return ManagementObject["StatusInfo"] as uint?; }
        set { ManagementObject["StatusInfo"] = value; }
    }
    
    public string SystemCreationClassName
    {
        get { return ManagementObject["SystemCreationClassName"] as string; }
        set { ManagementObject["SystemCreationClassName"] = value; }
    }
    
    public string SystemName
    {
        get { return ManagementObject["SystemName"] as string; }
        set { ManagementObject["SystemName"] = value; }
    }

    public System.DateTime? TimeOfLastReset
    {
        get
        {
            // Same DMTF parsing path as InstallDate: an empty property gives null, and any other
            // value is converted from its string form.
            if ((ManagementObject["TimeOfLastReset"] != null))
            {
                return ManagementDateTimeConverter.ToDateTime((ManagementObject["TimeOfLastReset"] as string));
            }
            else
            {
                return null;
            }
        }
        set { ManagementObject["TimeOfLastReset"] = value; }
    }
    
    public CIM_SerialController(ManagementObject obj)
    {
        // Keeps the passed object as given, without a null check.
        ManagementObject = obj;
    }
    
    /// <summary>
    /// Retrieves a collection of CIM_SerialController objects based on the provided parameters
    /// </summary>
    public static IList<CIM_SerialController> GetInstances(
      string computerName = ".",
      string filter       = "",
      int    connectTimeout = 20
    )
    {
      var  instances = new List<CIM_SerialController>();
      // The path is built as \\ plus computerName plus \root\cimv2, so the default "." targets the
      // local machine.
      var  scope     = new ManagementScope (@"\\" + computerName + @"\root\cimv2");
      // Connect runs before the query, so connection failures surface before any search.
      scope.Connect ();
      string wqlQuery = "select * from CIM_SerialController";

      if (!string.IsNullOrEmpty (filter))
      {
        // The caller's text is joined after " where " unchanged, so it must be a complete WQL
        // condition such as "MaxBaudRate > 9600".
        wqlQuery += " where " + filter;
      }

      var query    = new ObjectQuery (wqlQuery);
      // The middle TimeSpan argument is minutes, so a connectTimeout of 5 allows a 5-minute query,
      // and the default allows 20.
      var searcher = new ManagementObjectSearcher (scope, query) { Options = { Timeout = new System.TimeSpan (0, connectTimeout, 0) } };
      
      // Each object the search returns is wrapped once; a query with no matches leaves the list
      // empty.
      foreach (ManagementObject managementObject in searcher.Get ())
      {
        instances.Add (new CIM_SerialController (managementObject));
      }

      return instances;
    }

    public uint? SetPowerState( uint? PowerState, string Time )
    {
      // The in-parameter object is taken from the WMI method definition, and its PowerState and
      // Time slots are filled from the arguments.
      var inParams = ManagementObject.GetMethodParameters("SetPowerState");
      inParams["PowerState"] = PowerState;
      inParams["Time"] = Time;
      var result = ManagementObject.InvokeMethod("SetPowerState", inParams, null);

      // The WMI status code is read from ReturnValue and becomes null if it is not boxed as uint.
      return result.GetPropertyValue("ReturnValue") as uint?;
    }

    public uint? Reset( )
    {
      // The parameter object is fetched even though nothing is set on it, because InvokeMethod
      // receives it as the method's input.
      var inParams = ManagementObject.GetMethodParameters("Reset");
      var result = ManagementObject.InvokeMethod("Reset", inParams, null);

      return result.GetPropertyValue("ReturnValue") as uint?;
    }
  }
}
