using System;
using System.Collections.Generic;
using System.Management;

/// <summary>
/// The namespace for the WMI classes.
/// </summary>
namespace MelvoTro.root.sms.site
{
  /// <remarks>
  /// WMI Class Path: \\{Your-Computer}\root\sms\Site_{Your-Site-Code}:SMS_AIHardwareRequirements
  /// </remarks>
  public class SMS_AIHardwareRequirements
  {
    /// <summary>
    /// Initializes a new instance of the SMS_AIHardwareRequirements class.
    /// </summary>
    /// <param name="obj">ManagementObject for WMI Class</param>
    public SMS_AIHardwareRequirements(System.Management.ManagementObject obj)
    {
      ManagementObject = obj;
    }

    /// <summary>
    /// Property holding the ManagementObject for the WMI Class
    /// </summary>
    public ManagementObject ManagementObject { get; set; }

    /// <summary>
    /// TRUE if the primary site admin created the category.  FALSE, if directly from MS
    /// </summary>
    public System.Nullable<bool> IsLocal
    {
      get { return ManagementObject["IsLocal"] as System.Nullable<bool>; }
      set { ManagementObject["IsLocal"] = value; }
    }

    /// <summary>
    /// Minimum cpu speed
    /// </summary>
    public System.Nullable<uint> MinCPU
    {
      get { return ManagementObject["MinCPU"] as System.Nullable<uint>; }
      set { ManagementObject["MinCPU"] = value; }
    }

    /// <summary>
    /// Minimum disk free
    /// </summary>
    public System.Nullable<long> MinDiskFree
    {
      get { return ManagementObject["MinDiskFree"] as System.Nullable<long>; }
      set { ManagementObject["MinDiskFree"] = value; }
    }

    /// <summary>
    /// Minimum disk size
    /// </summary>
    public System.Nullable<long> MinDiskSize
    {
      get { return ManagementObject["MinDiskSize"] as System.Nullable<long>; }
      set { ManagementObject["MinDiskSize"] = value; }
    }

    /// <summary>
    /// Minimum ram
    /// </summary>
    public System.Nullable<long> MinRAM
    {
      get { return ManagementObject["MinRAM"] as System.Nullable<long>; }
      set { ManagementObject["MinRAM"] = value; }
    }

    /// <summary>
    /// Product identifier in the form ProductName:Version CommonName:CommonVersion
    /// </summary>
    public string Product
    {
      get { return ManagementObject["Product"] as string; }
      set { ManagementObject["Product"] = value; }
    }

    /// <summary>
    /// Current state.  A criteria in an unknown or invalid state should be ignored.
    /// </summary>
    public System.Nullable<uint> State
    {
      get { return ManagementObject["State"] as System.Nullable<uint>; }
      set { ManagementObject["State"] = value; }
    }

    /// <summary>
    /// Enumerates the WMI class.
    /// </summary>
    /// <param name="siteCode">The site code from which you want to enumerate.</param>
    /// <param name="computerName">The host name of the server you want to connect to.</param>
    /// <param name="filter">An optional filter.</param>
    /// <param name="connectTimeout">The WMI connection timeout. By default 20 minutes.</param>
    /// <returns>Collection of SMS_AIHardwareRequirements</returns>
    public static IList<SMS_AIHardwareRequirements> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
    {
      if (string.IsNullOrEmpty(siteCode))
        siteCode = MelvoTro.root.sms.site.SiteServerHelper.GetSiteCode(computerName);

      var retCollection = new List<SMS_AIHardwareRequirements>();
      var mgmtScope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
      mgmtScope.Connect();

      var objectQuery = "select * from SMS_AIHardwareRequirements";
      if (!string.IsNullOrEmpty(filter))
        objectQuery += " where " + filter;

      var query = new ObjectQuery(objectQuery);
      var searcher = new ManagementObjectSearcher(mgmtScope, query);
      searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
      foreach (ManagementObject managementObj in searcher.Get())
        retCollection.Add(new SMS_AIHardwareRequirements(managementObj));

      return retCollection;
    }

    /// <summary>
    /// Class GetSummaryReturnValue.
    /// </summary>
    public class SMS_AIHardwareRequirements_GetSummaryReturnValue
    {
      /// <summary>
      /// Value returned by the WMI method
      /// </summary>
      public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

      /// <summary>
      /// ReturnValue of GetSummary
      /// </summary>
      public System.Nullable<int> ReturnValue
      {
        get { return ManagementBaseObject["ReturnValue"] as System.Nullable<int>; }
        set { ManagementBaseObject["ReturnValue"] = value; }
      }

      /// <summary>
      /// UserDefined of GetSummary
      /// </summary>
      public System.Nullable<uint> UserDefined
      {
        get { return ManagementBaseObject["UserDefined"] as System.Nullable<uint>; }
        set { ManagementBaseObject["UserDefined"] = value; }
      }

      /// <summary>
      /// Validated of GetSummary
      /// </summary>
      public System.Nullable<uint> Validated
      {
        get { return ManagementBaseObject["Validated"] as System.Nullable<uint>; }
        set { ManagementBaseObject["Validated"] = value; }
      }
      
      /// <summary>
      /// Initializes a new instance of the SMS_AIHardwareRequirements_GetSummaryReturnValue class.
      /// </summary>
      /// <param name="obj">Management Base object from the WMI Class</param>
      public SMS_AIHardwareRequirements_GetSummaryReturnValue(ManagementBaseObject obj)
      {
        ManagementBaseObject = obj;
      }
    }

    /// <summary>
    /// Invokes the GetSummary method of the WMI class.
    /// </summary>
    /// <param name="siteCode">The site code from which you want to enumerate.</param>
    /// <param name="computerName">The host name of the server you want to connect to.</param>
    /// <returns>The return value of the WMI method</returns>
    public static SMS_AIHardwareRequirements_GetSummaryReturnValue GetSummary(string siteCode = "", string computerName = ".")
    {
      if (string.IsNullOrEmpty(siteCode))
        siteCode = MelvoTro.root.sms.site.SiteServerHelper.GetSiteCode(computerName);

      var mgmtClass = new ManagementClass(@"\\" + computerName
             + @"\root\sms\site_" + siteCode + @":SMS_AIHardwareRequirements");

      var inParams = mgmtClass.GetMethodParameters("GetSummary");

      return new SMS_AIHardwareRequirements_GetSummaryReturnValue(mgmtClass.InvokeMethod("GetSummary", inParams, null));
    }
  }
}
