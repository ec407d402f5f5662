using System;
using System.Collections.Generic;
using System.Management;

/// <summary>
/// The namespace for the WMI classes.
/// </summary>
namespace MelvoTro.root.sms.site
{
  /// <remarks>
  /// WMI Class Path: \\{Your-Computer}\root\sms\Site_{Your-Site-Code}:SMS_AISoftwareList
  /// </remarks>
  public class SMS_AISoftwareList
  {
    /// <summary>
    /// Initializes a new instance of the SMS_AISoftwareList class.
    /// </summary>
    /// <param name="obj">ManagementObject for WMI Class</param>
    public SMS_AISoftwareList(System.Management.ManagementObject obj)
    {
      ManagementObject = obj;
    }

    /// <summary>
    /// Property holding the ManagementObject for the WMI Class
    /// </summary>
    public ManagementObject ManagementObject { get; set; }

    /// <summary>
    /// Unique ID of the category.
    /// </summary>
    public System.Nullable<uint> CategoryID
    {
      get { return ManagementObject["CategoryID"] as System.Nullable<uint>; }
      set { ManagementObject["CategoryID"] = value; }
    }

    /// <summary>
    /// The category name.
    /// </summary>
    public string CategoryName
    {
      get { return ManagementObject["CategoryName"] as string; }
      set { ManagementObject["CategoryName"] = value; }
    }

    /// <summary>
    /// The product common name.
    /// </summary>
    public string CommonName
    {
      get { return ManagementObject["CommonName"] as string; }
      set { ManagementObject["CommonName"] = value; }
    }

    /// <summary>
    /// The publisher common name.
    /// </summary>
    public string CommonPublisher
    {
      get { return ManagementObject["CommonPublisher"] as string; }
      set { ManagementObject["CommonPublisher"] = value; }
    }

    /// <summary>
    /// The version common name.
    /// </summary>
    public string CommonVersion
    {
      get { return ManagementObject["CommonVersion"] as string; }
      set { ManagementObject["CommonVersion"] = value; }
    }

    /// <summary>
    /// Unique Id of the family.
    /// </summary>
    public System.Nullable<uint> FamilyID
    {
      get { return ManagementObject["FamilyID"] as System.Nullable<uint>; }
      set { ManagementObject["FamilyID"] = value; }
    }

    /// <summary>
    /// The family name.
    /// </summary>
    public string FamilyName
    {
      get { return ManagementObject["FamilyName"] as string; }
      set { ManagementObject["FamilyName"] = value; }
    }

    /// <summary>
    /// Official Category Name
    /// </summary>
    public string OfficialCategoryName
    {
      get { return ManagementObject["OfficialCategoryName"] as string; }
      set { ManagementObject["OfficialCategoryName"] = value; }
    }

    /// <summary>
    /// Official Family Name
    /// </summary>
    public string OfficialFamilyName
    {
      get { return ManagementObject["OfficialFamilyName"] as string; }
      set { ManagementObject["OfficialFamilyName"] = value; }
    }

    /// <summary>
    /// Software Count
    /// </summary>
    public System.Nullable<uint> SoftwareCount
    {
      get { return ManagementObject["SoftwareCount"] as System.Nullable<uint>; }
      set { ManagementObject["SoftwareCount"] = value; }
    }

    /// <summary>
    /// Software Key
    /// </summary>
    public string SoftwareKey
    {
      get { return ManagementObject["SoftwareKey"] as string; }
      set { ManagementObject["SoftwareKey"] = value; }
    }

    /// <summary>
    /// Current state of the software or software conflict.  Titles in an unknown or invalid state should be ignored.
    /// </summary>
    public System.Nullable<uint> State
    {
      get { return ManagementObject["State"] as System.Nullable<uint>; }
      set { ManagementObject["State"] = value; }
    }

    /// <summary>
    /// Unique Id of a tag.
    /// </summary>
    public System.Nullable<uint> Tag1ID
    {
      get { return ManagementObject["Tag1ID"] as System.Nullable<uint>; }
      set { ManagementObject["Tag1ID"] = value; }
    }

    /// <summary>
    /// Name of the tag.
    /// </summary>
    public string Tag1Name
    {
      get { return ManagementObject["Tag1Name"] as string; }
      set { ManagementObject["Tag1Name"] = value; }
    }

    /// <summary>
    /// Unique Id of a tag.
    /// </summary>
    public System.Nullable<uint> Tag2ID
    {
      get { return ManagementObject["Tag2ID"] as System.Nullable<uint>; }
      set { ManagementObject["Tag2ID"] = value; }
    }

    /// <summary>
    /// Name of the tag.
    /// </summary>
    public string Tag2Name
    {
      get { return ManagementObject["Tag2Name"] as string; }
      set { ManagementObject["Tag2Name"] = value; }
    }

    /// <summary>
    /// Unique Id of a tag.
    /// </summary>
    public System.Nullable<uint> Tag3ID
    {
      get { return ManagementObject["Tag3ID"] as System.Nullable<uint>; }
      set { ManagementObject["Tag3ID"] = value; }
    }

    /// <summary>
    /// Name of the tag.
    /// </summary>
    public string Tag3Name
    {
      get { return ManagementObject["Tag3Name"] as string; }
      set { ManagementObject["Tag3Name"] = value; }
    }

    /// <summary>
    /// Enumerates the WMI class.
    /// </summary>
    /// <param name="siteCode">The site code from which you want to enumerate.</param>
    /// <param name="computerName">The host name of the server you want to connect to.</param>
    /// <param name="filter">An optional filter.</param>
    /// <param name="connectTimeout">The WMI connection timeout. By default 20 minutes.</param>
    /// <returns>Collection of SMS_AISoftwareList</returns>
    public static IList<SMS_AISoftwareList> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
    {
      var retCollection = new List<SMS_AISoftwareList>();
      if (string.IsNullOrEmpty(siteCode))
        siteCode = MelvoTro.root.sms.site.SiteServerHelper.GetSiteCode(computerName);

      var mgmtScope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
      mgmtScope.Connect();

      var objectQuery = "select * from SMS_AISoftwareList";
      if (!string.IsNullOrEmpty(filter))
        objectQuery += " where " + filter;

      var query = new ObjectQuery(objectQuery);
      var searcher = new ManagementObjectSearcher(mgmtScope, query);
      searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
      foreach (ManagementObject managementObj in searcher.Get())
        retCollection.Add(new SMS_AISoftwareList(managementObj));

      return retCollection;
    }

    /// <summary>
    /// Invokes the ResolveConflict method of the WMI class.
    /// </summary>
    /// <param name="Resolution">Numerical resolution code that indicates how to resolve the software conflict.  It can be one of the following values: 
    /// 0 - Assume same product 
    /// 1 - Assume different products 
    /// 2 - Defer resolution</param>
    /// <param name="SoftwareKey">The instance of the Conflict that is to be resolved</param>
    /// <param name="siteCode">The site code from which you want to enumerate.</param>
    /// <param name="computerName">The host name of the server you want to connect to.</param>
    /// <returns>The return value of the WMI method</returns>
    public static System.Nullable<int> ResolveConflict(System.Nullable<uint> Resolution, string SoftwareKey, string siteCode = "", string computerName = ".")
    {
      if (string.IsNullOrEmpty(siteCode))
        siteCode = SiteServerHelper.GetSiteCode(computerName);

      var mgmtClass = new ManagementClass(@"\\" + computerName
             + @"\root\sms\site_" + siteCode + @":SMS_AISoftwareList");

      var inParams = mgmtClass.GetMethodParameters("ResolveConflict");
      inParams["Resolution"] = Resolution;
      inParams["SoftwareKey"] = SoftwareKey;

      return mgmtClass.InvokeMethod("ResolveConflict", inParams, null)["ReturnValue"] as System.Nullable<int>;
    }

    /// <summary>
    /// Invokes the SetCategorizationRequest method of the WMI class.
    /// </summary>
    /// <param name="SoftwareKey">The Software Key identifying the Software Product that needs to be reviewed for categorization. This should be empty if there is Text Data available.</param>
    /// <param name="siteCode">The site code from which you want to enumerate.</param>
    /// <param name="computerName">The host name of the server you want to connect to.</param>
    /// <returns>The return value of the WMI method</returns>
    public static System.Nullable<int> SetCategorizationRequest(string SoftwareKey, string siteCode = "", string computerName = ".")
    {
      if (string.IsNullOrEmpty(siteCode))
        siteCode = SiteServerHelper.GetSiteCode(computerName);

      var mgmtClass = new ManagementClass(@"\\" + computerName
             + @"\root\sms\site_" + siteCode + @":SMS_AISoftwareList");

      var inParams = mgmtClass.GetMethodParameters("SetCategorizationRequest");
      inParams["SoftwareKey"] = SoftwareKey;

      return mgmtClass.InvokeMethod("SetCategorizationRequest", inParams, null)["ReturnValue"] as System.Nullable<int>;
    }

    /// <summary>
    /// Class GetCategorizationRequestTextReturnValue.
    /// </summary>
    public class SMS_AISoftwareList_GetCategorizationRequestTextReturnValue
    {
      /// <summary>
      /// Value returned by the WMI method
      /// </summary>
      public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

      /// <summary>
      /// CategorizationRequestText of GetCategorizationRequestText
      /// </summary>
      public string CategorizationRequestText
      {
        get { return ManagementBaseObject["CategorizationRequestText"] as string; }
        set { ManagementBaseObject["CategorizationRequestText"] = value; }
      }

      /// <summary>
      /// ReturnValue of GetCategorizationRequestText
      /// </summary>
      public System.Nullable<int> ReturnValue
      {
        get { return ManagementBaseObject["ReturnValue"] as System.Nullable<int>; }
        set { ManagementBaseObject["ReturnValue"] = value; }
      }

      /// <summary>
      /// Initializes a new instance of the SMS_AISoftwareList_GetCategorizationRequestTextReturnValue class.
      /// </summary>
      /// <param name="obj">Management Base object from the WMI Class</param>
      public SMS_AISoftwareList_GetCategorizationRequestTextReturnValue(ManagementBaseObject obj)
      {
        ManagementBaseObject = obj;
      }
    }

    /// <summary>
    /// Invokes the GetCategorizationRequestText method of the WMI class.
    /// </summary>
    /// <param name="SoftwareKey">Software Key</param>
    /// <param name="siteCode">The site code from which you want to enumerate.</param>
    /// <param name="computerName">The host name of the server you want to connect to.</param>
    /// <returns>The return value of the WMI method</returns>
    public static SMS_AISoftwareList_GetCategorizationRequestTextReturnValue GetCategorizationRequestText(string SoftwareKey, string siteCode = "", string computerName = ".")
    {
      if (string.IsNullOrEmpty(siteCode))
        siteCode = SiteServerHelper.GetSiteCode(computerName);

      var mgmtClass = new ManagementClass(@"\\" + computerName
             + @"\root\sms\site_" + siteCode + @":SMS_AISoftwareList");

      var inParams = mgmtClass.GetMethodParameters("GetCategorizationRequestText");
      inParams["SoftwareKey"] = SoftwareKey;

      return new SMS_AISoftwareList_GetCategorizationRequestTextReturnValue(mgmtClass.InvokeMethod("GetCategorizationRequestText", inParams, null));
    }

    /// <summary>
    /// Class GetSummaryReturnValue.
    /// </summary>
    public class SMS_AISoftwareList_GetSummaryReturnValue
    {
      /// <summary>
      /// Value returned by the WMI method
      /// </summary>
      public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

      /// <summary>
      /// Pending of GetSummary
      /// </summary>
      public System.Nullable<uint> Pending
      {
        get { return ManagementBaseObject["Pending"] as System.Nullable<uint>; }
        set { ManagementBaseObject["Pending"] = value; }
      }

      /// <summary>
      /// ReturnValue of GetSummary
      /// </summary>
      public System.Nullable<int> ReturnValue
      {
        get { return ManagementBaseObject["ReturnValue"] as System.Nullable<int>; }
        set { ManagementBaseObject["ReturnValue"] = value; }
      }

      /// <summary>
      /// Uncategorized of GetSummary
      /// </summary>
      public System.Nullable<uint> Uncategorized
      {
        get { return ManagementBaseObject["Uncategorized"] as System.Nullable<uint>; }
        set { ManagementBaseObject["Uncategorized"] = value; }
      }

      /// <summary>
      /// Updatable of GetSummary
      /// </summary>
      public System.Nullable<uint> Updatable
      {
        get { return ManagementBaseObject["Updatable"] as System.Nullable<uint>; }
        set { ManagementBaseObject["Updatable"] = value; }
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
      /// Initializes a new instance of the SMS_AISoftwareList_GetSummaryReturnValue class.
      /// </summary>
      /// <param name="obj">Management Base object from the WMI Class</param>
      public SMS_AISoftwareList_GetSummaryReturnValue(ManagementBaseObject obj)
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
    public static SMS_AISoftwareList_GetSummaryReturnValue GetSummary(string siteCode = "", string computerName = ".")
    {
      if (string.IsNullOrEmpty(siteCode))
        siteCode = SiteServerHelper.GetSiteCode(computerName);

      var mgmtClass = new ManagementClass(@"\\" + computerName
             + @"\root\sms\site_" + siteCode + @":SMS_AISoftwareList");

      var inParams = mgmtClass.GetMethodParameters("GetSummary");

      return new SMS_AISoftwareList_GetSummaryReturnValue(mgmtClass.InvokeMethod("GetSummary", inParams, null));
    }

    /// <summary>
    /// Class AddSoftwareHashDataReturnValue.
    /// </summary>
    public class SMS_AISoftwareList_AddSoftwareHashDataReturnValue
    {
      /// <summary>
      /// Value returned by the WMI method
      /// </summary>
      public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

      /// <summary>
      /// ReturnValue of AddSoftwareHashData
      /// </summary>
      public System.Nullable<int> ReturnValue
      {
        get { return ManagementBaseObject["ReturnValue"] as System.Nullable<int>; }
        set { ManagementBaseObject["ReturnValue"] = value; }
      }

      /// <summary>
      /// SoftwareHashs of AddSoftwareHashData
      /// </summary>
      public System.Nullable<uint> SoftwareHashs
      {
        get { return ManagementBaseObject["SoftwareHashs"] as System.Nullable<uint>; }
        set { ManagementBaseObject["SoftwareHashs"] = value; }
      }

      /// <summary>
      /// SoftwareTitles of AddSoftwareHashData
      /// </summary>
      public System.Nullable<uint> SoftwareTitles
      {
        get { return ManagementBaseObject["SoftwareTitles"] as System.Nullable<uint>; }
        set { ManagementBaseObject["SoftwareTitles"] = value; }
      }
      
      /// <summary>
      /// Initializes a new instance of the SMS_AISoftwareList_AddSoftwareHashDataReturnValue class.
      /// </summary>
      /// <param name="obj">Management Base object from the WMI Class</param>
      public SMS_AISoftwareList_AddSoftwareHashDataReturnValue(ManagementBaseObject obj)
      {
        ManagementBaseObject = obj;
      }
    }

    /// <summary>
    /// Invokes the AddSoftwareHashData method of the WMI class.
    /// </summary>
    /// <param name="siteCode">The site code from which you want to enumerate.</param>
    /// <param name="computerName">The host name of the server you want to connect to.</param>
    /// <returns>The return value of the WMI method</returns>
    public static SMS_AISoftwareList_AddSoftwareHashDataReturnValue AddSoftwareHashData(string siteCode = "", string computerName = ".")
    {
      if (string.IsNullOrEmpty(siteCode))
        siteCode = SiteServerHelper.GetSiteCode(computerName);

      var mgmtClass = new ManagementClass(@"\\" + computerName
             + @"\root\sms\site_" + siteCode + @":SMS_AISoftwareList");

      var inParams = mgmtClass.GetMethodParameters("AddSoftwareHashData");

      return new SMS_AISoftwareList_AddSoftwareHashDataReturnValue(mgmtClass.InvokeMethod("AddSoftwareHashData", inParams, null));
    }
  }
}
