/*
 * Wraps one WMI Win32_SystemSlot instance from root\cimv2 and exposes its properties as typed C#
 * properties over the wrapped ManagementObject. Getters pick a conversion per property type: `as`
 * casts for strings, booleans, floats and UInt32 values, and UInt16 unboxing widened to UInt32 for
 * some numeric fields. InstallDate uses DMTF parsing, and the three array properties use the
 * CIM_VolatileStorage.ToNullableUIntArray helper. GetInstances connects to a machine, runs a WQL
 * select with an optional condition, and wraps each result. Its searcher and results are disposed
 * once every object is wrapped.
 */
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;


namespace MelvoTro.root.cimv2
{
    // Win32_SystemSlot
    public class Win32_SystemSlot
    {
      /// <summary>
      /// All accessors index this object by property name. A null value makes every accessor throw
      /// NullReferenceException.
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
          // Passes the raw array object to CIM_VolatileStorage.ToNullableUIntArray, which performs
          // the per-element conversion.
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

      public Nullable<UInt32> CurrentUsage
      {
        get
        {
          // The value is unboxed as UInt16, then widened to UInt32, so a stored 4 returns 4.
          // Anything not boxed as UInt16 yields null.
          return ManagementObject["CurrentUsage"] as Nullable<UInt16>;
        }
        set
        {
          ManagementObject["CurrentUsage"] = value;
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

      public Nullable<float> HeightAllowed
      {
        get
        {
          // `as Nullable<float>` needs a boxed Single. A missing value, or a value boxed as
          // double, returns null.
          return ManagementObject["HeightAllowed"] as Nullable<float>;
        }
        set
        {
          ManagementObject["HeightAllowed"] = value;
        }
      }

      public Nullable<DateTime> InstallDate
      {
        get
        {
          // A null InstallDate returns null without calling ManagementDateTimeConverter. Otherwise
          // the DMTF string is parsed to a DateTime.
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

      public Nullable<float> LengthAllowed
      {
        get
        {
          return ManagementObject["LengthAllowed"] as Nullable<float>;
        }
        set
        {
          ManagementObject["LengthAllowed"] = value;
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

      public Nullable<UInt32> MaxDataWidth
      {
        get
        {
          // Same UInt16-to-UInt32 widening as CurrentUsage: a stored 64 comes back as 64.
          return ManagementObject["MaxDataWidth"] as Nullable<UInt16>;
        }
        set
        {
          ManagementObject["MaxDataWidth"] = value;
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

      public Nullable<UInt32> Number
      {
        get
        {
          // Unlike the UInt16-backed properties above, Number unboxes as UInt32 directly. A UInt16
          // box here would read as null.
          return ManagementObject["Number"] as Nullable<UInt32>;
        }
        set
        {
          ManagementObject["Number"] = value;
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

      public Nullable<bool> PMESignal
      {
        get
        {
          return ManagementObject["PMESignal"] as Nullable<bool>;
        }
        set
        {
          ManagementObject["PMESignal"] = value;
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

      public string PurposeDescription
      {
        get
        {
          return ManagementObject["PurposeDescription"] as string;
        }
        set
        {
          ManagementObject["PurposeDescription"] = value;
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

      public Nullable<bool> Shared
      {
        get
        {
          return ManagementObject["Shared"] as Nullable<bool>;
        }
        set
        {
          ManagementObject["Shared"] = value;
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

      public string SlotDesignation
      {
        get
        {
          return ManagementObject["SlotDesignation"] as string;
        }
        set
        {
          ManagementObject["SlotDesignation"] = value;
        }
      }

      public Nullable<bool> SpecialPurpose
      {
        get
        {
          return ManagementObject["SpecialPurpose"] as Nullable<bool>;
        }
        set
        {
          ManagementObject["SpecialPurpose"] = value;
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

      public Nullable<bool> SupportsHotPlug
      {
        get
        {
          return ManagementObject["SupportsHotPlug"] as Nullable<bool>;
        }
        set
        {
          ManagementObject["SupportsHotPlug"] = value;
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

      public Nullable<UInt32> ThermalRating
      {
        get
        {
          // Exact UInt32 unboxing, so a value of any other boxed type returns null.
          return ManagementObject["ThermalRating"] as Nullable<UInt32>;
        }
        set
        {
          ManagementObject["ThermalRating"] = value;
        }
      }

      public Nullable<UInt32>[] VccMixedVoltageSupport
      {
        get
        {
          // Converted by the same helper as ConnectorType.
          return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["VccMixedVoltageSupport"]);
        }
        set
        {
          ManagementObject["VccMixedVoltageSupport"] = value;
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

      public Nullable<UInt32>[] VppMixedVoltageSupport
      {
        get
        {
          // Also passed through CIM_VolatileStorage.ToNullableUIntArray, like the other array
          // properties.
          return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["VppMixedVoltageSupport"]);
        }
        set
        {
          ManagementObject["VppMixedVoltageSupport"] = value;
        }
      }

      /// <summary>
      /// Stores the reference without validation. Property access on a wrapper built from null
      /// fails at first use.
      /// </summary>
      public Win32_SystemSlot(ManagementObject obj)
      {
        ManagementObject = obj;
      }

      /// <summary>
      /// Defaults query the local machine with no filter and a twenty-minute limit. An empty list
      /// means no slots matched.
      /// </summary>
      public static IList<Win32_SystemSlot> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
      {
          var col = new List<Win32_SystemSlot>();
          // computerName is placed between the leading backslashes and \root\cimv2. For example,
          // "." gives \\.\root\cimv2.
          var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
          scope.Connect();

          string wql = "select * from Win32_SystemSlot";

          if (!string.IsNullOrEmpty(filter))
          {
              // The filter is used verbatim. For example, "Shared = TRUE" yields select * from
              // Win32_SystemSlot where Shared = TRUE.
              wql = wql + " where " + filter;
          }

          ObjectQuery query = new ObjectQuery(wql);
          using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
          {
            // The TimeSpan arguments are hours, minutes, seconds, so connectTimeout counts
            // minutes. The limit is set after Connect has already completed.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Disposing the collection and then the searcher happens only after the loop has
            // wrapped every object into col.
            using (ManagementObjectCollection results = searcher.Get())
            {
              foreach (ManagementObject obj in results)
              {
                col.Add(new Win32_SystemSlot(obj));
              }
            }
          }
          return col;
      }

    }

}
