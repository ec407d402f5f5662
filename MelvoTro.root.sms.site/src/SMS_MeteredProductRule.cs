using System;
using System.Collections.Generic;
using System.Management;

/// <summary>
/// The namespace for the WMI classes.
/// </summary>
namespace MelvoTro.root.sms.site
{
  /// <remarks>
  /// WMI Class Path: \\{Your-Computer}\root\sms\Site_{Your-Site-Code}:SMS_MeteredProductRule
  /// </remarks>
  public class SMS_MeteredProductRule
  {
    /// <summary>
    /// Initializes a new instance of the SMS_MeteredProductRule class.
    /// </summary>
    /// <param name="obj">ManagementObject for WMI Class</param>
    public SMS_MeteredProductRule(System.Management.ManagementObject obj)
    {
      ManagementObject = obj;
    }

    /// <summary>
    /// Property holding the ManagementObject for the WMI Class
    /// </summary>
    public ManagementObject ManagementObject { get; set; }

    /// <summary>
    /// Indicates whether the metering rule applies to Child sites as well.
    /// </summary>
    public System.Nullable<bool> ApplyToChildSites
    {
      get { return ManagementObject["ApplyToChildSites"] as System.Nullable<bool>; }
      set { ManagementObject["ApplyToChildSites"] = value; }
    }

    /// <summary>
    /// Comment
    /// </summary>
    public string Comment
    {
      get { return ManagementObject["Comment"] as string; }
      set { ManagementObject["Comment"] = value; }
    }

    /// <summary>
    /// Indicates whether the metering rule is enabled.
    /// </summary>
    public System.Nullable<bool> Enabled
    {
      get { return ManagementObject["Enabled"] as System.Nullable<bool>; }
      set { ManagementObject["Enabled"] = value; }
    }

    /// <summary>
    /// File to which the rule applies. Based on this property, 
    /// <br />- FileExtensionArray 
    /// <br />- CompanyNameArray 
    /// <br />- ProductNameArray 
    /// <br />- FileVersionArray 
    /// <br />- ProductVersionArray 
    /// <br />- LanguageArray 
    /// <br />- OriginalFileNameArray information will be populated.
    /// </summary>
    public string FileName
    {
      get { return ManagementObject["FileName"] as string; }
      set { ManagementObject["FileName"] = value; }
    }

    /// <summary>
    /// File Version
    /// </summary>
    public string FileVersion
    {
      get { return ManagementObject["FileVersion"] as string; }
      set { ManagementObject["FileVersion"] = value; }
    }

    /// <summary>
    /// Language ID
    /// </summary>
    public System.Nullable<uint> LanguageID
    {
      get { return ManagementObject["LanguageID"] as System.Nullable<uint>; }
      set { ManagementObject["LanguageID"] = value; }
    }

    /// <summary>
    /// LastModifiedDate
    /// </summary>
    public System.Nullable<DateTime> LastUpdateTime
    {
      get {
        if (ManagementObject["LastUpdateTime"] != null)
        {
          return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastUpdateTime"] as string);
        }
        else
          return null;
      }
      set { ManagementObject["LastUpdateTime"] = value; }
    }

    /// <summary>
    /// Custom Metered Product rule original file name
    /// </summary>
    public string OriginalFileName
    {
      get { return ManagementObject["OriginalFileName"] as string; }
      set { ManagementObject["OriginalFileName"] = value; }
    }

    /// <summary>
    /// Custom Metered Product rule product name
    /// </summary>
    public string ProductName
    {
      get { return ManagementObject["ProductName"] as string; }
      set { ManagementObject["ProductName"] = value; }
    }

    /// <summary>
    /// Unique ID of the rule
    /// </summary>
    public System.Nullable<uint> RuleID
    {
      get { return ManagementObject["RuleID"] as System.Nullable<uint>; }
      set { ManagementObject["RuleID"] = value; }
    }

    /// <summary>
    /// Rule security key
    /// </summary>
    public string SecurityKey
    {
      get { return ManagementObject["SecurityKey"] as string; }
      set { ManagementObject["SecurityKey"] = value; }
    }

    /// <summary>
    /// Site code
    /// </summary>
    public string SiteCode
    {
      get { return ManagementObject["SiteCode"] as string; }
      set { ManagementObject["SiteCode"] = value; }
    }

    /// <summary>
    /// Site Code where the rule was created or modified
    /// </summary>
    public string SourceSite
    {
      get { return ManagementObject["SourceSite"] as string; }
      set { ManagementObject["SourceSite"] = value; }
    }

    /// <summary>
    /// Enumerates the WMI class.
    /// </summary>
    /// <param name="siteCode">The site code from which you want to enumerate.</param>
    /// <param name="computerName">The host name of the server you want to connect to.</param>
    /// <param name="filter">An optional filter.</param>
    /// <param name="connectTimeout">The WMI connection timeout. By default 20 minutes.</param>
    /// <returns>Collection of SMS_MeteredProductRule</returns>
    public static IList<SMS_MeteredProductRule> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
    {
      if (string.IsNullOrEmpty(siteCode))
        siteCode = MelvoTro.root.sms.site.SiteServerHelper.GetSiteCode(computerName);

      var retCollection = new List<SMS_MeteredProductRule>();
      var mgmtScope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
      mgmtScope.Connect();

      var objectQuery = "select * from SMS_MeteredProductRule";
      if (!string.IsNullOrEmpty(filter))
        objectQuery += " where " + filter;

      var query = new ObjectQuery(objectQuery);
      var searcher = new ManagementObjectSearcher(mgmtScope, query);
      searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
      foreach (ManagementObject managementObj in searcher.Get())
        retCollection.Add(new SMS_MeteredProductRule(managementObj));

      return retCollection;
    }
  }
}
