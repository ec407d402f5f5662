/*
 * Wraps one WMI Win32_PerfFormattedData instance from root\cimv2. It maps its caption,
 * description, name, frequency and timestamp properties onto typed C# properties backed by the
 * wrapped ManagementObject. GetInstances is the static query path: connect, build a WQL select
 * with an optional where clause, then wrap each object in order.
 */
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;


namespace MelvoTro.root.cimv2
{
    // Win32_PerfFormattedData
    public class Win32_PerfFormattedData
    {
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

      public Nullable<UInt64> Frequency_Object
      {
        get
        {
          // Returns null both for a missing value and for one not boxed as exactly UInt64.
          return ManagementObject["Frequency_Object"] as Nullable<UInt64>;
        }
        set
        {
          ManagementObject["Frequency_Object"] = value;
        }
      }

      public Nullable<UInt64> Frequency_PerfTime
      {
        get
        {
          return ManagementObject["Frequency_PerfTime"] as Nullable<UInt64>;
        }
        set
        {
          ManagementObject["Frequency_PerfTime"] = value;
        }
      }

      public Nullable<UInt64> Frequency_Sys100NS
      {
        get
        {
          return ManagementObject["Frequency_Sys100NS"] as Nullable<UInt64>;
        }
        set
        {
          ManagementObject["Frequency_Sys100NS"] = value;
        }
      }

      public string Name
      {
        get
        {
          // String properties use `as string`, so a non-string or absent value reads as null.
          return ManagementObject["Name"] as string;
        }
        set
        {
          ManagementObject["Name"] = value;
        }
      }

      public Nullable<UInt64> Timestamp_Object
      {
        get
        {
          return ManagementObject["Timestamp_Object"] as Nullable<UInt64>;
        }
        set
        {
          ManagementObject["Timestamp_Object"] = value;
        }
      }

      public Nullable<UInt64> Timestamp_PerfTime
      {
        get
        {
          return ManagementObject["Timestamp_PerfTime"] as Nullable<UInt64>;
        }
        set
        {
          ManagementObject["Timestamp_PerfTime"] = value;
        }
      }

      public Nullable<UInt64> Timestamp_Sys100NS
      {
        get
        {
          return ManagementObject["Timestamp_Sys100NS"] as Nullable<UInt64>;
        }
        set
        {
          ManagementObject["Timestamp_Sys100NS"] = value;
        }
      }

      /// <summary>
      /// Every property dereferences the object stored here, so passing null defers the failure to
      /// the first property access.
      /// </summary>
      public Win32_PerfFormattedData(ManagementObject obj)
      {
        ManagementObject = obj;
      }

      public static IList<Win32_PerfFormattedData> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
      {
          var col = new List<Win32_PerfFormattedData>();
          var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
          // Connect opens \\computerName\root\cimv2 before the query is built. An unreachable
          // machine throws here.
          scope.Connect();

          string wql = "select * from Win32_PerfFormattedData";

          if (!string.IsNullOrEmpty(filter))
          {
              // The filter text goes into the query unchanged after " where ".
              wql = wql + " where " + filter;
          }

          ObjectQuery query = new ObjectQuery(wql);
          ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
          // connectTimeout fills the minutes slot of TimeSpan, so the default 20 gives a
          // twenty-minute query limit.
          searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
          foreach (ManagementObject obj in searcher.Get())
          {
            col.Add(new Win32_PerfFormattedData(obj));
          }
          return col;
      }

    }

}
