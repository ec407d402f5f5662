/*
 * Wraps one WMI Win32_PortConnector instance from root\cimv2 and exposes its properties as typed
 * C# properties over the wrapped ManagementObject. Getters convert WMI values by type: a plain
 * `as` cast for strings and booleans, DMTF parsing for InstallDate, and widening from UInt16 for
 * PortType. The array property uses the CIM_VolatileStorage.ToNullableUIntArray helper.
 * GetInstances connects to a machine, runs a WQL select with an optional condition, and wraps
 * every result.
 */
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;


namespace MelvoTro.root.cimv2
{
    // Win32_PortConnector
    public class Win32_PortConnector
    {
      /// <summary>
      /// Must be set before any property is read or written. Setters only assign through its
      /// indexer, and no shown code calls Put.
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

      public string ConnectorPinout
      {
        get
        {
          return ManagementObject["ConnectorPinout"] as string;
        }
        set
        {
          ManagementObject["ConnectorPinout"] = value;
        }
      }

      public Nullable<UInt32>[] ConnectorType
      {
        get
        {
          // The array value is handed as a raw object to CIM_VolatileStorage.ToNullableUIntArray.
          // That helper decides how each element becomes a nullable UInt32.
          return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["ConnectorType"]);
        }
        set
        {
          ManagementObject["ConnectorType"] = value;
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

      public string ExternalReferenceDesignator
      {
        get
        {
          return ManagementObject["ExternalReferenceDesignator"] as string;
        }
        set
        {
          ManagementObject["ExternalReferenceDesignator"] = value;
        }
      }

      public Nullable<DateTime> InstallDate
      {
        get
        {
          // Checks for null before converting, because a missing InstallDate has no DMTF string to
          // parse.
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

      public string InternalReferenceDesignator
      {
        get
        {
          return ManagementObject["InternalReferenceDesignator"] as string;
        }
        set
        {
          ManagementObject["InternalReferenceDesignator"] = value;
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

      public Nullable<UInt32> PortType
      {
        get
        {
          // Unboxes as UInt16 and widens implicitly to the UInt32? return type, so a stored 12
          // returns 12. A value boxed as any other type returns null.
          return ManagementObject["PortType"] as Nullable<UInt16>;
        }
        set
        {
          ManagementObject["PortType"] = value;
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

      public Win32_PortConnector(ManagementObject obj)
      {
        ManagementObject = obj;
      }

      /// <summary>
      /// "." queries the local machine. The result is empty when nothing matches.
      /// </summary>
      public static IList<Win32_PortConnector> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
      {
          var col = new List<Win32_PortConnector>();
          var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
          scope.Connect();

          string wql = "select * from Win32_PortConnector";

          if (!string.IsNullOrEmpty(filter))
          {
              // Any non-empty filter is inserted verbatim as the WQL where condition.
              wql = wql + " where " + filter;
          }

          ObjectQuery query = new ObjectQuery(wql);
          ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
          // The TimeSpan is built as hours, minutes, seconds, so connectTimeout is a number of
          // minutes. It applies to the query, not to Connect.
          searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
          foreach (ManagementObject obj in searcher.Get())
          {
            col.Add(new Win32_PortConnector(obj));
          }
          return col;
      }

    }

}
