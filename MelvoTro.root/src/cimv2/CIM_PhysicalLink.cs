/*
 * Wraps one WMI CIM_PhysicalLink instance from root\cimv2 and exposes its properties as typed C#
 * properties. Each property reads and writes straight through the ManagementObject indexer.
 * GetInstances is the entry point: it connects to a machine, runs a WQL select with an optional
 * where clause, and wraps each object returned. The only state is the wrapped ManagementObject,
 * which the constructor sets.
 */
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;


namespace MelvoTro.root.cimv2
{
    // CIM_PhysicalLink
    public class CIM_PhysicalLink
    {
      /// <summary>
      /// Every accessor reads and writes this object, so a null here makes any property throw
      /// NullReferenceException. Setters only assign through its indexer, and no shown method calls
      /// Put.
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

      public Nullable<DateTime> InstallDate
      {
        get
        {
          // WMI gives datetimes as DMTF strings. A null property returns null before
          // ManagementDateTimeConverter is asked to parse anything.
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

      public Nullable<double> Length
      {
        get
        {
          // `as Nullable<double>` unboxes only an exact boxed double. An absent property, or one
          // boxed as another numeric type, returns null rather than throwing.
          return ManagementObject["Length"] as Nullable<double>;
        }
        set
        {
          ManagementObject["Length"] = value;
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

      public Nullable<double> MaxLength
      {
        get
        {
          return ManagementObject["MaxLength"] as Nullable<double>;
        }
        set
        {
          ManagementObject["MaxLength"] = value;
        }
      }

      public Nullable<UInt32> MediaType
      {
        get
        {
          // Convert.ToUInt32 accepts any numeric boxing, so a boxed UInt16 of 3 returns 3. The
          // null test must come first because Convert.ToUInt32 of a null object gives 0, not null.
          return ManagementObject["MediaType"] == null ? (Nullable<UInt32>)null : Convert.ToUInt32(ManagementObject["MediaType"]);
        }
        set
        {
          ManagementObject["MediaType"] = value;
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

      public Nullable<bool> PoweredOn
      {
        get
        {
          return ManagementObject["PoweredOn"] as Nullable<bool>;
        }
        set
        {
          ManagementObject["PoweredOn"] = value;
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

      public Nullable<bool> Wired
      {
        get
        {
          return ManagementObject["Wired"] as Nullable<bool>;
        }
        set
        {
          ManagementObject["Wired"] = value;
        }
      }

      /// <summary>
      /// Keeps the reference as given, with no null check.
      /// </summary>
      public CIM_PhysicalLink(ManagementObject obj)
      {
        ManagementObject = obj;
      }

      /// <summary>
      /// "." targets the local machine. Returns an empty list when nothing matches; connection and
      /// query errors propagate to the caller.
      /// </summary>
      public static IList<CIM_PhysicalLink> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
      {
          var col = new List<CIM_PhysicalLink>();
          var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
          scope.Connect();

          string wql = "select * from CIM_PhysicalLink";

          if (!string.IsNullOrEmpty(filter))
          {
              // The filter is appended verbatim. For example, "Wired = TRUE" gives select * from
              // CIM_PhysicalLink where Wired = TRUE.
              wql = wql + " where " + filter;
          }

          ObjectQuery query = new ObjectQuery(wql);
          using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
          {
            // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so the
            // default 20 is twenty minutes. It is set after Connect has already run.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // The using blocks dispose the collection and the searcher after the loop has wrapped
            // every object.
            using (ManagementObjectCollection results = searcher.Get())
            {
              foreach (ManagementObject obj in results)
              {
                col.Add(new CIM_PhysicalLink(obj));
              }
            }
          }
          return col;
      }

    }

}
