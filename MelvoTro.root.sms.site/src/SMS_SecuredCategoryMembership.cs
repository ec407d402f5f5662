/*
 * Wraps one SMS_SecuredCategoryMembership instance over its ManagementObject and calls the class's
 * static AddMemberships and RemoveMemberships methods. GetInstances queries and wraps instances.
 * The two static methods bind to the class, fill the method's in-parameters with three arrays and
 * return only the method's ReturnValue.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.sms.site
{
	public class SMS_SecuredCategoryMembership
	{
		/// <summary>
		/// Every property reads and writes through this object, which the constructor sets.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// <para>The category id.</para>
		/// </summary>
		public string CategoryID
		{
			get { return ManagementObject["CategoryID"] as string; }
			set { ManagementObject["CategoryID"] = value; }
		}

		/// <summary>
		/// <para>The object key.</para>
		/// </summary>
		public string ObjectKey
		{
			get { return ManagementObject["ObjectKey"] as string; }
			set { ManagementObject["ObjectKey"] = value; }
		}

		/// <summary>
		/// <para>The object type id.</para>
		/// </summary>
		public uint? ObjectTypeID
		{
			// Reads as null unless the stored value is a boxed uint.
			get { return ManagementObject["ObjectTypeID"] as uint?; }
			set { ManagementObject["ObjectTypeID"] = value; }
		}

		public SMS_SecuredCategoryMembership(ManagementObject obj) { ManagementObject = obj; }


        /// <summary>
        /// <para>Retrieve instances of the SMS_SecuredCategoryMembership WMI class on the target system.</para>
        /// </summary>
        public static IList<SMS_SecuredCategoryMembership> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SMS_SecuredCategoryMembership> wmiObjects = new List<SMS_SecuredCategoryMembership>();
            // The site code comes from SiteServerHelper.GetSiteCode(computerName) when siteCode is
            // empty or null.
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            scope.Connect();
            string wmiQuery = "select * from SMS_SecuredCategoryMembership";
            // The condition text is used as given: CategoryID = 'X' yields select * from
            // SMS_SecuredCategoryMembership where CategoryID = 'X'.
            if (!string.IsNullOrEmpty(filter)) wmiQuery += " where " + filter;
            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The middle TimeSpan argument is minutes, so the default 20 waits twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject tmpObj in searcher.Get()) wmiObjects.Add(new SMS_SecuredCategoryMembership(tmpObj));
            return wmiObjects;
        }

        /// <summary>
        /// <para>Method AddMemberships.</para>
        /// </summary>
        public static int? AddMemberships(string[] CategoryIDs, string[] ObjectIDs, uint?[] ObjectTypeIDs, string computerName = ".", string siteCode = "")
        {
            // Unlike SMS_Role, computerName comes before siteCode here, so positional callers must
            // pass the machine name first.
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            // Binding to the class path, for example
            // \\.\root\sms\site_ABC:SMS_SecuredCategoryMembership, makes AddMemberships a static
            // call.
            ManagementClass mc = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + @":SMS_SecuredCategoryMembership");
            ManagementBaseObject methodParameters = mc.GetMethodParameters("AddMemberships");
            methodParameters["CategoryIDs"] = CategoryIDs;
            methodParameters["ObjectIDs"] = ObjectIDs;
            // The three arrays go into the in-parameters unchanged.
            methodParameters["ObjectTypeIDs"] = ObjectTypeIDs;
            ManagementBaseObject result = mc.InvokeMethod("AddMemberships", methodParameters, null);
            // Only ReturnValue is kept; it reads as null when it is null or not a boxed int.
            return result["ReturnValue"] as int?;
        }

        /// <summary>
        /// <para>Method RemoveMemberships.</para>
        /// </summary>
        public static int? RemoveMemberships(string[] CategoryIDs, string[] ObjectIDs, uint?[] ObjectTypeIDs, string computerName = ".", string siteCode = "")
        {
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            ManagementClass mc = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + @":SMS_SecuredCategoryMembership");
            ManagementBaseObject methodParameters = mc.GetMethodParameters("RemoveMemberships");
            methodParameters["CategoryIDs"] = CategoryIDs;
            methodParameters["ObjectIDs"] = ObjectIDs;
            methodParameters["ObjectTypeIDs"] = ObjectTypeIDs;
            // Mirrors AddMemberships: the same three arrays go to RemoveMemberships, and only
            // ReturnValue comes back as int?.
            ManagementBaseObject result = mc.InvokeMethod("RemoveMemberships", methodParameters, null);
            return result["ReturnValue"] as int?;
        }
    }
}
