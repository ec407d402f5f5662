/*
 * Wraps one WMI instance of the CIM_PhysicalFrame class from the root\cimv2 namespace. Each WMI
 * property appears as a typed C# property that reads and writes the held ManagementObject by
 * property name. The static GetInstances method connects to a machine, runs a WQL select over the
 * class and wraps each returned object. IsCompatible calls the class's WMI method of that name on
 * the wrapped instance. All members share the one ManagementObject, so it must be set, normally
 * through the constructor, before any member is used.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
  /// <summary>
  ///  Represents the physical arrangement of a System. Instantiation of this object indicates that items can be 
  ///        placed in the frame (i.e. it is a container). Examples of Frames are Chasses and Racks.
  /// 
  ///        
  ///        Depth, Height and Width properties, which were incorrectly defined as strings in CIMv2 Schema 2.6.0, have
  ///        been change to be real. These changes were made for Schema 2.7.0 final.
  /// </summary>
  public class CIM_PhysicalFrame
  {
    /// <summary>
    /// Every getter and setter indexes this object by WMI property name, so leaving it null makes
    /// any member access throw a NullReferenceException. Assignments through the setters change
    /// only this in-memory instance; the class never calls Put, so nothing here writes changes back
    /// to WMI.
    /// </summary>
    public ManagementObject ManagementObject { get; set; }
    /// <summary>
    /// Getters use "as" with a nullable type, so a missing or null WMI value, or one boxed as a
    /// different type, comes back as null rather than throwing.
    /// </summary>
    public bool? AudibleAlarm
    {
      get
      {
        return ManagementObject["AudibleAlarm"] as bool?;
      }
      set
      {
        ManagementObject["AudibleAlarm"] = value;
      }
    }
    public string BreachDescription
    {
      get
      {
        return ManagementObject["BreachDescription"] as string;
      }
      set
      {
        ManagementObject["BreachDescription"] = value;
      }
    }
    public string CableManagementStrategy
    {
      get
      {
        return ManagementObject["CableManagementStrategy"] as string;
      }
      set
      {
        ManagementObject["CableManagementStrategy"] = value;
      }
    }
    public string Caption
    {
      get
      {
        return ManagementObject["Caption"] as string;
      }
      set
      {
        ManagementObject["Caption"] = value;
      }
    }

    public string CreationClassName
    {
      get
      {
        return ManagementObject["CreationClassName"] as string;
      }
      set
      {
        ManagementObject["CreationClassName"] = value;
      }
    }
    /// <summary>
    /// Depth, Height, Weight and Width are read as float?, so they give a number only when WMI
    /// returns the value boxed as a Single; any other boxed type gives null.
    /// </summary>
    public float? Depth
    {
      get
      {
        return ManagementObject["Depth"] as float?;
      }
      set
      {
        ManagementObject["Depth"] = value;
      }
    }

    public string Description
    {
      get
      {
        return ManagementObject["Description"] as string;
      }
      set
      {
        ManagementObject["Description"] = value;
      }
    }
    public float? Height
    {
      get
      {
        return ManagementObject["Height"] as float?;
      }
      set
      {
        ManagementObject["Height"] = value;
      }
    }
    public bool? HotSwappable
    {
      get
      {
        return ManagementObject["HotSwappable"] as bool?;
      }
      set
      {
        ManagementObject["HotSwappable"] = value;
      }
    }

    /// <summary>
    /// WMI returns datetimes as DMTF strings, so a non-null value is parsed with
    /// ManagementDateTimeConverter.ToDateTime; a null value returns null without calling the
    /// converter.
    /// </summary>
    public DateTime? InstallDate
    {
      get
      {
        if (ManagementObject["InstallDate"] != null)
        {
          return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
        }
        else
        {
          return null;
        }
      }
      set
      {
        ManagementObject["InstallDate"] = value;
      }
    }
    public bool? LockPresent
    {
      get
      {
        return ManagementObject["LockPresent"] as bool?;
      }
      set
      {
        ManagementObject["LockPresent"] = value;
      }
    }

    public string Manufacturer
    {
      get
      {
        return ManagementObject["Manufacturer"] as string;
      }
      set
      {
        ManagementObject["Manufacturer"] = value;
      }
    }
    public string Model
    {
      get
      {
        return ManagementObject["Model"] as string;
      }
      set
      {
        ManagementObject["Model"] = value;
      }
    }
    public string Name
    {
      get
      {
        return ManagementObject["Name"] as string;
      }
      set
      {
        ManagementObject["Name"] = value;
      }
    }
    public string OtherIdentifyingInfo
    {
      get
      {
        return ManagementObject["OtherIdentifyingInfo"] as string;
      }
      set
      {
        ManagementObject["OtherIdentifyingInfo"] = value;
      }
    }
    public string PartNumber
    {
      get
      {
        return ManagementObject["PartNumber"] as string;
      }
      set
      {
        ManagementObject["PartNumber"] = value;
      }
    }
    public bool? PoweredOn
    {
      get
      {
        return ManagementObject["PoweredOn"] as bool?;
      }
      set
      {
        ManagementObject["PoweredOn"] = value;
      }
    }
    public bool? Removable
    {
      get
      {
        return ManagementObject["Removable"] as bool?;
      }
      set
      {
        ManagementObject["Removable"] = value;
      }
    }
    public bool? Replaceable
    {
      get
      {
        return ManagementObject["Replaceable"] as bool?;
      }
      set
      {
        ManagementObject["Replaceable"] = value;
      }
    }
    /// <summary>
    /// The value is read as ushort? and widened to uint? by C#'s lifted implicit conversion, so a
    /// stored 3 comes back as 3u, while an absent value or one boxed as anything other than UInt16
    /// gives null.
    /// </summary>
    public uint? SecurityBreach
    {
      get
      {
        return ManagementObject["SecurityBreach"] as ushort?;
      }
      set
      {
        ManagementObject["SecurityBreach"] = value;
      }
    }
    public string SerialNumber
    {
      get
      {
        return ManagementObject["SerialNumber"] as string;
      }
      set
      {
        ManagementObject["SerialNumber"] = value;
      }
    }
    public string[] ServiceDescriptions
    {
      get
      {
        return ManagementObject["ServiceDescriptions"] as string[];
      }
      set
      {
        ManagementObject["ServiceDescriptions"] = value;
      }
    }
    /// <summary>
    /// Conversion of the raw WMI array is handed to the ToNullableUIntArray helper on
    /// CIM_VolatileStorage rather than done here; the setter stores the uint?[] as given.
    /// </summary>
    public uint?[] ServicePhilosophy
    {
      get
      {
        return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["ServicePhilosophy"]);
      }
      set
      {
        ManagementObject["ServicePhilosophy"] = value;
      }
    }
    public string SKU
    {
      get
      {
        return ManagementObject["SKU"] as string;
      }
      set
      {
        ManagementObject["SKU"] = value;
      }
    }
    public string Status
    {
      get
      {
        return ManagementObject["Status"] as string;
      }
      set
      {
        ManagementObject["Status"] = value;
      }
    }
    public string Tag
    {
      get
      {
        return ManagementObject["Tag"] as string;
      }
      set
      {
        ManagementObject["Tag"] = value;
      }
    }
    public string Version
    {
      get
      {
        return ManagementObject["Version"] as string;
      }
      set
      {
        ManagementObject["Version"] = value;
      }
    }
    public bool? VisibleAlarm
    {
      get
      {
        return ManagementObject["VisibleAlarm"] as bool?;
      }
      set
      {
        ManagementObject["VisibleAlarm"] = value;
      }
    }
    public float? Weight
    {
      get
      {
        return ManagementObject["Weight"] as float?;
      }
      set
      {
        ManagementObject["Weight"] = value;
      }
    }
    public float? Width
    {
      get
      {
        return ManagementObject["Width"] as float?;
      }
      set
      {
        ManagementObject["Width"] = value;
      }
    }

    /// <summary>
    /// Only stores the passed object; no null check or WMI call happens here.
    /// </summary>
    public CIM_PhysicalFrame(ManagementObject obj)
    {
      ManagementObject = obj;
    }

    /// <summary>
    ///     Retrieves a collection of CIM_PhysicalFrame
    /// </summary>
    /// <param name="computerName">Name of the computer to execute query on.</param>
    /// <param name="filter">Criteria to use for filterting records.</param>
    /// <param name="connectTimeout">The query timeout in minutes</param>
    public static IList<CIM_PhysicalFrame> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
      List<CIM_PhysicalFrame> types = new List<CIM_PhysicalFrame>();
      // Create ManagementScope for WMI Access on the given host and namespace
      ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
      // The scope is bound to \\computerName\root\cimv2 before the query runs; the default "."
      // targets the local machine. Nothing is caught, so failures from Connect or Get reach the
      // caller.
      scope.Connect();
      // Create ObjectQuery 
      string query = @"select * from CIM_PhysicalFrame";
      // A null or empty filter leaves a plain select of every instance; otherwise the text is
      // appended verbatim as WQL, e.g. "Name = 'X'" gives "select * from CIM_PhysicalFrame where
      // Name = 'X'".
      if (!string.IsNullOrEmpty(filter))
      {
        query += " where " + filter;
      }
      ObjectQuery objectQuery = new ObjectQuery(query);
      // Create ManagementObjectSearcher 
      using (ManagementObjectSearcher mngObjSearch = new ManagementObjectSearcher(scope, objectQuery))
      {
        // Set query timeout in minutes
        mngObjSearch.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

        // The using blocks dispose the collection and then the searcher once every object has been
        // wrapped. If nothing matches, the loop adds nothing and the list stays empty.
        using (ManagementObjectCollection Coll = mngObjSearch.Get())
        {
          foreach (ManagementObject mngObj in Coll)
          {
            types.Add(new CIM_PhysicalFrame(mngObj));
          }
        }
      }
      // The result is the list created at the start, so callers get an empty list, not null, when
      // there are no matches.
      return types;
    }

    /// <summary>
    /// Fetches the method's input-parameter object from the wrapped instance, fills in
    /// ElementToCheck, then invokes the method with no invocation options.
    /// </summary>
    public uint? IsCompatible(string ElementToCheck)
    {
      //Invoke [IsCompatible] to determine whether or not the Package is compatible with the provided 'ElementToCheck'. 
      ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("IsCompatible");
      methodParams["ElementToCheck"] = ElementToCheck;
      ManagementBaseObject result = ManagementObject.InvokeMethod("IsCompatible", methodParams, null);
      // ReturnValue is cast with "as", so a result not boxed as UInt32 yields null instead of
      // throwing.
      return result["ReturnValue"] as uint?;
    }
  }
}
