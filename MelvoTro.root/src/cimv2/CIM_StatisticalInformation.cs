/*
 * Wraps one WMI CIM_StatisticalInformation instance from root\cimv2 and exposes its Caption,
 * Description and Name as string properties. These read and write through the wrapped
 * ManagementObject. GetInstances queries a machine and returns one wrapper per object found.
 */
using System;
using System.Management;
using System.Collections;
using System.Collections.Generic;


namespace MelvoTro.root.cimv2
{
    // CIM_StatisticalInformation
    public class CIM_StatisticalInformation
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

      public string Name
      {
        get
        {
          // `as string` returns null when the property is absent or holds a non-string value.
          return ManagementObject["Name"] as string;
        }
        set
        {
          ManagementObject["Name"] = value;
        }
      }

      public CIM_StatisticalInformation(ManagementObject obj)
      {
        ManagementObject = obj;
      }

      /// <summary>
      /// Builds the path \\computerName\root\cimv2 and connects first. It appends any non-empty
      /// filter after " where ".
      /// </summary>
      public static IList<CIM_StatisticalInformation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
      {
          var col = new List<CIM_StatisticalInformation>();
          var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
          scope.Connect();

          string wql = "select * from CIM_StatisticalInformation";

          if (!string.IsNullOrEmpty(filter))
          {
              wql = wql + " where " + filter;
          }

          ObjectQuery query = new ObjectQuery(wql);
          ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
          // The second TimeSpan argument is minutes, so the default connectTimeout of 20 allows
          // twenty minutes.
          searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
          foreach (ManagementObject obj in searcher.Get())
          {
            col.Add(new CIM_StatisticalInformation(obj));
          }
          return col;
      }

    }

}
