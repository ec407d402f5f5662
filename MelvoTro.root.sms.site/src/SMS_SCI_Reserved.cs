/*
 * Wraps one SMS_SCI_Reserved instance from a site's WMI namespace and exposes its properties as
 * typed C# properties that read and write the wrapped ManagementObject by name. GetInstances
 * resolves the site code if needed, connects, runs a WQL select with an optional where clause and
 * wraps each result in order.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.sms.site
{
	public class SMS_SCI_Reserved
	{
		/// <summary>
		/// Every property goes through this object, which the constructor sets and nothing else
		/// checks.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// <para>The account usage.</para>
		/// </summary>
		public string[] AccountUsage
		{
			// as string[] returns the array only when the property holds a string array;
			// otherwise, or for null, the result is null.
			get { return ManagementObject["AccountUsage"] as string[]; }
			set { ManagementObject["AccountUsage"] = value; }
		}

		/// <summary>
		/// <para>The availability.</para>
		/// </summary>
		public uint? Availability
		{
			// The uint? properties here hold a value only when the WMI value is boxed as a uint.
			get { return ManagementObject["Availability"] as uint?; }
			set { ManagementObject["Availability"] = value; }
		}

		/// <summary>
		/// <para>The file type.</para>
		/// </summary>
		public uint? FileType
		{
			get { return ManagementObject["FileType"] as uint?; }
			set { ManagementObject["FileType"] = value; }
		}

		/// <summary>
		/// <para>The flag.</para>
		/// </summary>
		public uint? Flag
		{
			get { return ManagementObject["Flag"] as uint?; }
			set { ManagementObject["Flag"] = value; }
		}

		/// <summary>
		/// <para>The item name.</para>
		/// </summary>
		public string ItemName
		{
			get { return ManagementObject["ItemName"] as string; }
			set { ManagementObject["ItemName"] = value; }
		}

		/// <summary>
		/// <para>The item type.</para>
		/// </summary>
		public string ItemType
		{
			get { return ManagementObject["ItemType"] as string; }
			set { ManagementObject["ItemType"] = value; }
		}

		/// <summary>
		/// <para>The prop lists.</para>
		/// </summary>
		public object[] PropLists
		{
			// PropLists and Props come back as object[], so each element needs a cast by the
			// caller.
			get { return ManagementObject["PropLists"] as object[]; }
			set { ManagementObject["PropLists"] = value; }
		}

		/// <summary>
		/// <para>The props.</para>
		/// </summary>
		public object[] Props
		{
			get { return ManagementObject["Props"] as object[]; }
			set { ManagementObject["Props"] = value; }
		}

		/// <summary>
		/// <para>The reserved2.</para>
		/// </summary>
		public string Reserved2
		{
			get { return ManagementObject["Reserved2"] as string; }
			set { ManagementObject["Reserved2"] = value; }
		}

		/// <summary>
		/// <para>The server name.</para>
		/// </summary>
		public string ServerName
		{
			get { return ManagementObject["ServerName"] as string; }
			set { ManagementObject["ServerName"] = value; }
		}

		/// <summary>
		/// <para>The site code.</para>
		/// </summary>
		public string SiteCode
		{
			get { return ManagementObject["SiteCode"] as string; }
			set { ManagementObject["SiteCode"] = value; }
		}

		/// <summary>
		/// <para>The user name.</para>
		/// </summary>
		public string UserName
		{
			get { return ManagementObject["UserName"] as string; }
			set { ManagementObject["UserName"] = value; }
		}

		public SMS_SCI_Reserved(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// <para>Retrieve instances of the SMS_SCI_Reserved WMI class on the target system.</para>
        /// </summary>
        public static IList<SMS_SCI_Reserved> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SMS_SCI_Reserved> wmiObjects = new List<SMS_SCI_Reserved>();
            // An empty or null siteCode is looked up with SiteServerHelper.GetSiteCode for
            // computerName.
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            scope.Connect();
            string wmiQuery = "select * from SMS_SCI_Reserved";
            // filter must be a WQL condition: SiteCode = 'ABC' gives select * from
            // SMS_SCI_Reserved where SiteCode = 'ABC'.
            if (!string.IsNullOrEmpty(filter)) wmiQuery += " where " + filter;
            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The timeout is in minutes, not seconds: the default 20 sets a twenty-minute timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Each result object is wrapped in the order returned; no match gives an empty list.
            foreach (ManagementObject tmpObj in searcher.Get()) wmiObjects.Add(new SMS_SCI_Reserved(tmpObj));
            return wmiObjects;
        }
    }
}
