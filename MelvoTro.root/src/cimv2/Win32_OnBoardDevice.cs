/*
 * Wraps one WMI instance of Win32_OnBoardDevice from root\cimv2 and maps each WMI property to a
 * typed C# property that reads and writes the held ManagementObject by name. The static
 * GetInstances queries a machine for all or filtered instances and wraps each one. Every member
 * depends on that single shared object, so it must be set, normally through the constructor,
 * before any property is read.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
  /// <summary>
  ///  WARNING: This structure is obsolete and is no longer populated. 
  ///        Management applications should use Win32_PnPEntity (Win2k/WinXP) or Win32_SystemSlot (Win2k3) instead.
  /// </summary>
  public class Win32_OnBoardDevice
  {
    /// <summary>
    /// Backing instance for every property; if it is null, any access throws a
    /// NullReferenceException. Setters change only this local copy, because nothing in the class
    /// calls Put.
    /// </summary>
    public ManagementObject ManagementObject { get; set; }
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
    /// <summary>
    /// Read directly as uint?, so only a value boxed as UInt32 yields a number; an absent value or
    /// any other boxed type gives null.
    /// </summary>
    public uint? DeviceType
    {
      get
      {
        return ManagementObject["DeviceType"] as uint?;
      }
      set
      {
        ManagementObject["DeviceType"] = value;
      }
    }
    public bool? Enabled
    {
      get
      {
        return ManagementObject["Enabled"] as bool?;
      }
      set
      {
        ManagementObject["Enabled"] = value;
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

    public DateTime? InstallDate
    {
      get
      {
        // WMI hands datetimes over as DMTF strings, so a non-null value is parsed with
        // ManagementDateTimeConverter.ToDateTime, and a null value returns null without calling
        // it.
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
        // Writes the value back in the same DMTF string form: a DateTime is formatted with
        // ToDmtfDateTime before storing, and a null DateTime? clears the WMI property to null.
        ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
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

    /// <summary>
    /// Only stores the given object; it makes no WMI call and does no null check.
    /// </summary>
    public Win32_OnBoardDevice(ManagementObject obj)
    {
      ManagementObject = obj;
    }

    /// <summary>
    ///     Retrieves a collection of Win32_OnBoardDevice
    /// </summary>
    /// <param name="computerName">Name of the computer to execute query on.</param>
    /// <param name="filter">Criteria to use for filterting records.</param>
    /// <param name="connectTimeout">The query timeout in minutes</param>
    public static IList<Win32_OnBoardDevice> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
      List<Win32_OnBoardDevice> types = new List<Win32_OnBoardDevice>();
      // Create ManagementScope for WMI Access on the given host and namespace
      ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
      // Connecting first binds the scope to \\computerName\root\cimv2; the default "." queries the
      // local machine. Nothing here catches exceptions, so connection or query failures reach the
      // caller.
      scope.Connect();
      // Create ObjectQuery 
      string query = @"select * from Win32_OnBoardDevice";
      // An empty or null filter selects every instance; otherwise the text is appended verbatim as
      // WQL, e.g. "Enabled = TRUE" gives "select * from Win32_OnBoardDevice where Enabled = TRUE".
      if (!string.IsNullOrEmpty(filter))
      {
        query += " where " + filter;
      }
      ObjectQuery objectQuery = new ObjectQuery(query);
      // Create ManagementObjectSearcher 
      ManagementObjectSearcher mngObjSearch = new ManagementObjectSearcher(scope, objectQuery);
      // Set query timeout in minutes
      mngObjSearch.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

      // Runs the query with the timeout set just above: TimeSpan(0, connectTimeout, 0) is hours,
      // minutes and seconds, so the default 20 means twenty minutes.
      ManagementObjectCollection Coll = mngObjSearch.Get();
      foreach (ManagementObject mngObj in Coll)
      {
        types.Add(new Win32_OnBoardDevice(mngObj));
      }
      // The list created at the start is returned, so no matches gives an empty list rather than
      // null.
      return types;
    }
  }
}
