/*
 * Wraps one SMS_Certificate instance from a site's WMI namespace and turns its properties into
 * typed C# properties that read and write the wrapped ManagementObject by name. Instances come
 * from GetInstances. It finds the site code when none is given, connects to the site namespace on
 * the chosen machine, runs a WQL select with an optional where clause and wraps each object
 * returned. The wrapper keeps no state of its own, so setters change only the in-memory object.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.sms.site
{
	public class SMS_Certificate
	{
		/// <summary>
		/// Each property reads and writes through this object, so it must be non-null before any
		/// property is used; the constructor sets it.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// <para>The certificate.</para>
		/// </summary>
		public string Certificate
		{
			// as string yields null both for a null value and for a value of another type.
			get { return ManagementObject["Certificate"] as string; }
			set { ManagementObject["Certificate"] = value; }
		}

		/// <summary>
		/// <para>The is approved.</para>
		/// </summary>
		public bool? IsApproved
		{
			get { return ManagementObject["IsApproved"] as bool?; }
			set { ManagementObject["IsApproved"] = value; }
		}

		/// <summary>
		/// <para>The is blocked.</para>
		/// </summary>
		public bool? IsBlocked
		{
			get { return ManagementObject["IsBlocked"] as bool?; }
			set { ManagementObject["IsBlocked"] = value; }
		}

		/// <summary>
		/// <para>The issued to.</para>
		/// </summary>
		public string IssuedTo
		{
			get { return ManagementObject["IssuedTo"] as string; }
			set { ManagementObject["IssuedTo"] = value; }
		}

		/// <summary>
		/// <para>The key type.</para>
		/// </summary>
		public int? KeyType
		{
			get { return ManagementObject["KeyType"] as int?; }
			set { ManagementObject["KeyType"] = value; }
		}

		/// <summary>
		/// <para>The public key.</para>
		/// </summary>
		public string PublicKey
		{
			get { return ManagementObject["PublicKey"] as string; }
			set { ManagementObject["PublicKey"] = value; }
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
		/// <para>The smsid.</para>
		/// </summary>
		public string SMSID
		{
			get { return ManagementObject["SMSID"] as string; }
			set { ManagementObject["SMSID"] = value; }
		}

		/// <summary>
		/// <para>The thumbprint.</para>
		/// </summary>
		public string Thumbprint
		{
			get { return ManagementObject["Thumbprint"] as string; }
			set { ManagementObject["Thumbprint"] = value; }
		}

		/// <summary>
		/// <para>The type.</para>
		/// </summary>
		public uint? Type
		{
			get { return ManagementObject["Type"] as uint?; }
			set { ManagementObject["Type"] = value; }
		}

		/// <summary>
		/// <para>The valid from.</para>
		/// </summary>
		public DateTime? ValidFrom
		{
			// A null property stays null; otherwise its DMTF text is parsed into a DateTime by
			// ManagementDateTimeConverter, and the setter reverses this, storing DMTF text or
			// null.
			get { return (ManagementObject["ValidFrom"] == null) ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["ValidFrom"] as string); }
			set { ManagementObject["ValidFrom"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
		}

		/// <summary>
		/// <para>The valid until.</para>
		/// </summary>
		public DateTime? ValidUntil
		{
			get { return (ManagementObject["ValidUntil"] == null) ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["ValidUntil"] as string); }
			set { ManagementObject["ValidUntil"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
		}

		public SMS_Certificate(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// <para>Retrieve instances of the SMS_Certificate WMI class on the target system.</para>
        /// </summary>
        public static IList<SMS_Certificate> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SMS_Certificate> wmiObjects = new List<SMS_Certificate>();
            // An empty or null siteCode is looked up with SiteServerHelper.GetSiteCode for the
            // same computerName.
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            // For computerName "." and site code ABC the path is \\.\root\sms\site_ABC.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            scope.Connect();
            string wmiQuery = "select * from SMS_Certificate";
            // filter is a raw WQL condition: IsBlocked = TRUE makes the query select * from
            // SMS_Certificate where IsBlocked = TRUE.
            if (!string.IsNullOrEmpty(filter)) wmiQuery += " where " + filter;
            ObjectQuery query = new ObjectQuery(wmiQuery);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // The TimeSpan arguments are hours, minutes and seconds, so connectTimeout counts
                // minutes; the default 20 gives twenty minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    // One wrapper is added per result, in the order returned; no match leaves an
                    // empty list, not null.
                    foreach (ManagementObject tmpObj in results) wmiObjects.Add(new SMS_Certificate(tmpObj));
                }
            }
            return wmiObjects;
        }
    }
}
