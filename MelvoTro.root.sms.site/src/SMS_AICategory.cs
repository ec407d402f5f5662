using System;
using System.Collections.Generic;
using System.Management;

/// <summary>
/// The namespace for the WMI classes.
/// </summary>
namespace MelvoTro.root.sms.site
{
  /// <remarks>
  /// WMI Class Path: \\{Your-Computer}\root\sms\Site_{Your-Site-Code}:SMS_AICategory
  /// </remarks>
  public class SMS_AICategory
  {
    /// <summary>
    /// Initializes a new instance of the SMS_AICategory class.
    /// </summary>
    /// <param name="obj">ManagementObject for WMI Class</param>
    public SMS_AICategory(System.Management.ManagementObject obj)
    {
      ManagementObject = obj;
    }

    /// <summary>
    /// Property holding the ManagementObject for the WMI Class
    /// </summary>
    public ManagementObject ManagementObject { get; set; }

    /// <summary>
    /// Unique ID of a categorization.
    /// </summary>
    public System.Nullable<uint> CategoryID
    {
      get { return ManagementObject["CategoryID"] as System.Nullable<uint>; }
      set { ManagementObject["CategoryID"] = value; }
    }

    /// <summary>
    /// Name of the category.
    /// </summary>
    public string CategoryName
    {
      get { return ManagementObject["CategoryName"] as string; }
      set { ManagementObject["CategoryName"] = value; }
    }

    /// <summary>
    /// Description of the category.
    /// </summary>
    public string Description
    {
      get { return ManagementObject["Description"] as string; }
      set { ManagementObject["Description"] = value; }
    }

    /// <summary>
    /// TRUE if the primary site admin created the category.  FALSE, if directly from MS
    /// </summary>
    public System.Nullable<bool> IsLocal
    {
      get { return ManagementObject["IsLocal"] as System.Nullable<bool>; }
      set { ManagementObject["IsLocal"] = value; }
    }

    /// <summary>
    /// Language
    /// </summary>
    public System.Nullable<uint> LanguageID
    {
      get { return ManagementObject["LanguageID"] as System.Nullable<uint>; }
      set { ManagementObject["LanguageID"] = value; }
    }

    /// <summary>
    /// Current state of the category.  A category in an unknown or invalid state should be ignored.
    /// </summary>
    public System.Nullable<uint> State
    {
      get { return ManagementObject["State"] as System.Nullable<uint>; }
      set { ManagementObject["State"] = value; }
    }

    /// <summary>
    /// Indicates whether the category is actually a tag or a true category.
    /// </summary>
    public System.Nullable<uint> Type
    {
      get { return ManagementObject["Type"] as System.Nullable<uint>; }
      set { ManagementObject["Type"] = value; }
    }

    /// <summary>
    /// Enumerates the WMI class.
    /// </summary>
    /// <param name="siteCode">The site code from which you want to enumerate.</param>
    /// <param name="computerName">The host name of the server you want to connect to.</param>
    /// <param name="filter">An optional filter.</param>
    /// <param name="connectTimeout">The WMI connection timeout. By default 20 minutes.</param>
    /// <returns>Collection of SMS_AICategory</returns>
    public static IList<SMS_AICategory> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
    {
      var retCollection = new List<SMS_AICategory>();
      if (string.IsNullOrEmpty(siteCode))
        siteCode = MelvoTro.root.sms.site.SiteServerHelper.GetSiteCode(computerName);

      var mgmtScope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
      mgmtScope.Connect();

      var objectQuery = "select * from SMS_AICategory";
      if (!string.IsNullOrEmpty(filter))
        objectQuery += " where " + filter;

      var query = new ObjectQuery(objectQuery);
      var searcher = new ManagementObjectSearcher(mgmtScope, query);
      searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
      foreach (ManagementObject managementObj in searcher.Get())
        retCollection.Add(new SMS_AICategory(managementObj));

      return retCollection;
    }

    /// <summary>
    /// Class GetSummaryReturnValue.
    /// </summary>
    public class SMS_AICategory_GetSummaryReturnValue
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
      /// UserDefinedCategory of GetSummary
      /// </summary>
      public System.Nullable<uint> UserDefinedCategory
      {
        get { return ManagementBaseObject["UserDefinedCategory"] as System.Nullable<uint>; }
        set { ManagementBaseObject["UserDefinedCategory"] = value; }
      }

      /// <summary>
      /// UserDefinedFamily of GetSummary
      /// </summary>
      public System.Nullable<uint> UserDefinedFamily
      {
        get { return ManagementBaseObject["UserDefinedFamily"] as System.Nullable<uint>; }
        set { ManagementBaseObject["UserDefinedFamily"] = value; }
      }

      /// <summary>
      /// UserDefinedTags of GetSummary
      /// </summary>
      public System.Nullable<uint> UserDefinedTags
      {
        get { return ManagementBaseObject["UserDefinedTags"] as System.Nullable<uint>; }
        set { ManagementBaseObject["UserDefinedTags"] = value; }
      }

      /// <summary>
      /// ValidatedCategory of GetSummary
      /// </summary>
      public System.Nullable<uint> ValidatedCategory
      {
        get { return ManagementBaseObject["ValidatedCategory"] as System.Nullable<uint>; }
        set { ManagementBaseObject["ValidatedCategory"] = value; }
      }
      
      /// <summary>
      /// ValidatedFamily of GetSummary
      /// </summary>
      public System.Nullable<uint> ValidatedFamily
      {
        get { return ManagementBaseObject["ValidatedFamily"] as System.Nullable<uint>; }
        set { ManagementBaseObject["ValidatedFamily"] = value; }
      }

      /// <summary>
      /// Initializes a new instance of the SMS_AICategory_GetSummaryReturnValue class.
      /// </summary>
      /// <param name="obj">Management Base object from the WMI Class</param>
      public SMS_AICategory_GetSummaryReturnValue(ManagementBaseObject obj)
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
    public static SMS_AICategory_GetSummaryReturnValue GetSummary(string siteCode = "", string computerName = ".")
    {
      if (string.IsNullOrEmpty(siteCode))
        siteCode = SiteServerHelper.GetSiteCode(computerName);

      var mgmtClass = new ManagementClass(@"\\" + computerName
             + @"\root\sms\site_" + siteCode + @":SMS_AICategory");

      var inParams = mgmtClass.GetMethodParameters("GetSummary");

      return new SMS_AICategory_GetSummaryReturnValue(mgmtClass.InvokeMethod("GetSummary", inParams, null));
    }
  }
}
