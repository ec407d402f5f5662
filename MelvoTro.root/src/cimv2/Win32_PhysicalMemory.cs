/*
 * Wraps one WMI Win32_PhysicalMemory instance from root\cimv2 and exposes each WMI property as a
 * typed C# property backed by the held ManagementObject. Several values are read as ushort? and
 * widened to uint?, while others are read directly as uint?, ulong?, bool? or string. The static
 * GetInstances queries a machine and wraps each result. Every member relies on the one shared
 * object that the constructor sets.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
  /// <summary>
  ///  Represents a physical memory device that is installed in a computer system
  ///        as detected by the BIOS. (SMBIOS Type 17)
  /// </summary>
  public class Win32_PhysicalMemory
  {
    /// <summary>
    /// Every property indexes this object by WMI property name, so a null value makes any access
    /// throw. Setters change only the in-memory instance, since no Put call exists in the class.
    /// </summary>
    public ManagementObject ManagementObject { get; set; }
    public string BankLabel
    {
      get
      {
        return ManagementObject["BankLabel"] as string;
      }
      set
      {
        ManagementObject["BankLabel"] = value;
      }
    }
    /// <summary>
    /// Read as ulong?, so a number comes back only when WMI boxes the value as UInt64; an absent
    /// value or any other boxed type gives null.
    /// </summary>
    public ulong? Capacity
    {
      get
      {
        return ManagementObject["Capacity"] as ulong?;
      }
      set
      {
        ManagementObject["Capacity"] = value;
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
    /// The value is read as ushort? and then cast to uint?, so a stored 64 comes back as 64u. A
    /// null or non-UInt16 value makes the "as" give null, and the cast keeps it null.
    /// </summary>
    public uint? DataWidth
    {
      get
      {
        return (uint?)(ManagementObject["DataWidth"] as ushort?);
      }
      set
      {
        ManagementObject["DataWidth"] = value;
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
    public string DeviceLocator
    {
      get
      {
        return ManagementObject["DeviceLocator"] as string;
      }
      set
      {
        ManagementObject["DeviceLocator"] = value;
      }
    }
    /// <summary>
    /// Same widening as DataWidth; FormFactor, InterleaveDataDepth, MemoryType, TotalWidth and
    /// TypeDetail all follow this ushort?-to-uint? pattern.
    /// </summary>
    public uint? FormFactor
    {
      get
      {
        return (uint?)(ManagementObject["FormFactor"] as ushort?);
      }
      set
      {
        ManagementObject["FormFactor"] = value;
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
        // A non-null InstallDate is a DMTF string parsed by
        // ManagementDateTimeConverter.ToDateTime; a null value returns null before the converter
        // is reached.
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
    public uint? InterleaveDataDepth
    {
      get
      {
        return (uint?)(ManagementObject["InterleaveDataDepth"] as ushort?);
      }
      set
      {
        ManagementObject["InterleaveDataDepth"] = value;
      }
    }
    /// <summary>
    /// Read directly as uint?, unlike the widened 16-bit properties, so only a value boxed as
    /// UInt32 yields a number; PositionInRow and Speed are read the same way.
    /// </summary>
    public uint? InterleavePosition
    {
      get
      {
        return ManagementObject["InterleavePosition"] as uint?;
      }
      set
      {
        ManagementObject["InterleavePosition"] = value;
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
    public uint? MemoryType
    {
      get
      {
        return (uint?)(ManagementObject["MemoryType"] as ushort?);
      }
      set
      {
        ManagementObject["MemoryType"] = value;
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
    public uint? PositionInRow
    {
      get
      {
        return ManagementObject["PositionInRow"] as uint?;
      }
      set
      {
        ManagementObject["PositionInRow"] = value;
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
    public uint? Speed
    {
      get
      {
        return ManagementObject["Speed"] as uint?;
      }
      set
      {
        ManagementObject["Speed"] = value;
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
    public uint? TotalWidth
    {
      get
      {
        return (uint?)(ManagementObject["TotalWidth"] as ushort?);
      }
      set
      {
        ManagementObject["TotalWidth"] = value;
      }
    }
    public uint? TypeDetail
    {
      get
      {
        return (uint?)(ManagementObject["TypeDetail"] as ushort?);
      }
      set
      {
        ManagementObject["TypeDetail"] = value;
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
    /// Only stores the passed object; no WMI call or null check happens here.
    /// </summary>
    public Win32_PhysicalMemory(ManagementObject obj)
    {
      ManagementObject = obj;
    }

    /// <summary>
    ///     Retrieves a collection of Win32_PhysicalMemory
    /// </summary>
    /// <param name="computerName">Name of the computer to execute query on.</param>
    /// <param name="filter">Criteria to use for filterting records.</param>
    /// <param name="connectTimeout">The query timeout in minutes</param>
    public static IList<Win32_PhysicalMemory> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
      List<Win32_PhysicalMemory> types = new List<Win32_PhysicalMemory>();
      // Create ManagementScope for WMI Access on the given host and namespace
      ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
      // Connecting binds the scope to \\computerName\root\cimv2, and the default "." targets the
      // local machine. Exceptions from Connect or Get are not caught and reach the caller.
      scope.Connect();
      // Create ObjectQuery 
      string query = @"select * from Win32_PhysicalMemory";
      // A null or empty filter selects every instance; otherwise it is appended verbatim as WQL,
      // e.g. "Capacity > 0" gives "select * from Win32_PhysicalMemory where Capacity > 0".
      if (!string.IsNullOrEmpty(filter))
      {
        query += " where " + filter;
      }
      ObjectQuery objectQuery = new ObjectQuery(query);
      // Create ManagementObjectSearcher 
      ManagementObjectSearcher mngObjSearch = new ManagementObjectSearcher(scope, objectQuery);
      // Set query timeout in minutes
      mngObjSearch.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

      // Runs the query under the timeout set above; TimeSpan(0, connectTimeout, 0) counts minutes,
      // so the default 20 allows twenty minutes.
      ManagementObjectCollection Coll = mngObjSearch.Get();
      foreach (ManagementObject mngObj in Coll)
      {
        types.Add(new Win32_PhysicalMemory(mngObj));
      }
      // Returns the list built at the start, which is empty rather than null when no module
      // matches.
      return types;
    }
  }
}
