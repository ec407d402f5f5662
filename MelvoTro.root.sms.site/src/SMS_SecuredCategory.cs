/*
 * Wraps one SMS_SecuredCategory instance from a site's WMI namespace, with typed properties over
 * the wrapped ManagementObject's named properties. Callers get instances through GetInstances. It
 * resolves the site code when none is supplied, connects to the site namespace, runs a WQL select
 * with an optional where clause and wraps every result. Reads and writes go straight to the
 * wrapped object, which holds all the state.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.sms.site
{
	public class SMS_SecuredCategory
	{
		/// <summary>
		/// Must be non-null before any property is used; the constructor sets it.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// <para>The category description.</para>
		/// </summary>
		public string CategoryDescription
		{
			get { return ManagementObject["CategoryDescription"] as string; }
			set { ManagementObject["CategoryDescription"] = value; }
		}

		/// <summary>
		/// <para>The category id.</para>
		/// </summary>
		public string CategoryID
		{
			get { return ManagementObject["CategoryID"] as string; }
			set { ManagementObject["CategoryID"] = value; }
		}

		/// <summary>
		/// <para>The category name.</para>
		/// </summary>
		public string CategoryName
		{
			get { return ManagementObject["CategoryName"] as string; }
			set { ManagementObject["CategoryName"] = value; }
		}

		/// <summary>
		/// <para>The created by.</para>
		/// </summary>
		public string CreatedBy
		{
			get { return ManagementObject["CreatedBy"] as string; }
			set { ManagementObject["CreatedBy"] = value; }
		}

		/// <summary>
		/// <para>The created date.</para>
		/// </summary>
		public DateTime? CreatedDate
		{
			// A null property reads as null; otherwise its DMTF string is parsed into a DateTime
			// by ManagementDateTimeConverter.
			get { return (ManagementObject["CreatedDate"] == null) ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["CreatedDate"] as string); }
			set { ManagementObject["CreatedDate"] = value; }
		}

		/// <summary>
		/// <para>The is built in.</para>
		/// </summary>
		public bool? IsBuiltIn
		{
			get { return ManagementObject["IsBuiltIn"] as bool?; }
			set { ManagementObject["IsBuiltIn"] = value; }
		}

		/// <summary>
		/// <para>The last modified by.</para>
		/// </summary>
		public string LastModifiedBy
		{
			get { return ManagementObject["LastModifiedBy"] as string; }
			set { ManagementObject["LastModifiedBy"] = value; }
		}

		/// <summary>
		/// <para>The last modified date.</para>
		/// </summary>
		public DateTime? LastModifiedDate
		{
			// Parsed as CreatedDate is: null stays null and DMTF text becomes a DateTime.
			get { return (ManagementObject["LastModifiedDate"] == null) ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["LastModifiedDate"] as string); }
			set { ManagementObject["LastModifiedDate"] = value; }
		}

		/// <summary>
		/// <para>The number of admins.</para>
		/// </summary>
		public uint? NumberOfAdmins
		{
			// NumberOfAdmins and NumberOfObjects read as null unless the stored value is a boxed
			// uint.
			get { return ManagementObject["NumberOfAdmins"] as uint?; }
			set { ManagementObject["NumberOfAdmins"] = value; }
		}

		/// <summary>
		/// <para>The number of objects.</para>
		/// </summary>
		public uint? NumberOfObjects
		{
			get { return ManagementObject["NumberOfObjects"] as uint?; }
			set { ManagementObject["NumberOfObjects"] = value; }
		}

		/// <summary>
		/// <para>The source site.</para>
		/// </summary>
		public string SourceSite
		{
			get { return ManagementObject["SourceSite"] as string; }
			set { ManagementObject["SourceSite"] = value; }
		}

		public SMS_SecuredCategory(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// <para>Retrieve instances of the SMS_SecuredCategory WMI class on the target system.</para>
        /// </summary>
        public static IList<SMS_SecuredCategory> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SMS_SecuredCategory> wmiObjects = new List<SMS_SecuredCategory>();
            // An empty or null siteCode falls back to SiteServerHelper.GetSiteCode(computerName);
            // for example, if ABC is returned, the scope below is \\.\root\sms\site_ABC for the
            // default computer name.
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            scope.Connect();
            string wmiQuery = "select * from SMS_SecuredCategory";
            // filter is appended after where as given, for example IsBuiltIn = TRUE; an empty
            // filter means every instance.
            if (!string.IsNullOrEmpty(filter)) wmiQuery += " where " + filter;
            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is in minutes because the middle TimeSpan argument is minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Wraps each returned object in order; the list is empty, not null, when nothing
            // matches.
            foreach (ManagementObject tmpObj in searcher.Get()) wmiObjects.Add(new SMS_SecuredCategory(tmpObj));
            return wmiObjects;
        }
    }
}
