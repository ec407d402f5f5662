/*
 * Wraps one SMS_Role instance from a site's WMI namespace, with typed properties that read and
 * write the wrapped ManagementObject by name, and exposes the class's ExportRole and ImportRole
 * methods as static calls. GetInstances queries and wraps instances. ExportRole and ImportRole
 * instead bind to the SMS_Role class itself, fill a parameter object, invoke the method and wrap
 * its out-parameters in a small nested result type. Each of the three resolves the site code the
 * same way when none is given.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.sms.site
{
	public class SMS_Role
	{
		/// <summary>
		/// All properties index this object, so a null here makes every property access throw
		/// NullReferenceException.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// <para>The copied from id.</para>
		/// </summary>
		public string CopiedFromID
		{
			get { return ManagementObject["CopiedFromID"] as string; }
			set { ManagementObject["CopiedFromID"] = value; }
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
			// Dates are held as DMTF strings: the getter parses one with
			// ManagementDateTimeConverter and the setter formats one, so null maps to null both
			// ways.
			get { return (ManagementObject["CreatedDate"] == null) ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["CreatedDate"] as string); }
			set { ManagementObject["CreatedDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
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
		/// <para>The is sec admin role.</para>
		/// </summary>
		public bool? IsSecAdminRole
		{
			get { return ManagementObject["IsSecAdminRole"] as bool?; }
			set { ManagementObject["IsSecAdminRole"] = value; }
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
			get { return (ManagementObject["LastModifiedDate"] == null) ? (DateTime?)null : ManagementDateTimeConverter.ToDateTime(ManagementObject["LastModifiedDate"] as string); }
			set { ManagementObject["LastModifiedDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
		}

		/// <summary>
		/// <para>The number of admins.</para>
		/// </summary>
		public uint? NumberOfAdmins
		{
			get { return ManagementObject["NumberOfAdmins"] as uint?; }
			set { ManagementObject["NumberOfAdmins"] = value; }
		}

		/// <summary>
		/// <para>The operations.</para>
		/// </summary>
		public object[] Operations
		{
			// as object[] accepts any array of reference-type elements through array covariance,
			// so each element keeps its own type and must be cast by the caller.
			get { return ManagementObject["Operations"] as object[]; }
			set { ManagementObject["Operations"] = value; }
		}

		/// <summary>
		/// <para>The role description.</para>
		/// </summary>
		public string RoleDescription
		{
			get { return ManagementObject["RoleDescription"] as string; }
			set { ManagementObject["RoleDescription"] = value; }
		}

		/// <summary>
		/// <para>The role id.</para>
		/// </summary>
		public string RoleID
		{
			get { return ManagementObject["RoleID"] as string; }
			set { ManagementObject["RoleID"] = value; }
		}

		/// <summary>
		/// <para>The role name.</para>
		/// </summary>
		public string RoleName
		{
			get { return ManagementObject["RoleName"] as string; }
			set { ManagementObject["RoleName"] = value; }
		}

		/// <summary>
		/// <para>The source site.</para>
		/// </summary>
		public string SourceSite
		{
			get { return ManagementObject["SourceSite"] as string; }
			set { ManagementObject["SourceSite"] = value; }
		}

		public SMS_Role(ManagementObject obj) { ManagementObject = obj; }

        /// <summary>
        /// Wraps the out-parameters object returned by ExportRole; both of its properties read and
        /// write that object by name.
        /// </summary>
        public class SMS_Role_ExportRoleReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public string ExportedXML
            {
                get { return ManagementBaseObject["ExportedXML"] as string; }
                set { ManagementBaseObject["ExportedXML"] = value; }
            }
            public int? ReturnValue
            {
                // ReturnValue yields a value only when it is boxed as an int; a null or
                // other-typed value reads as null.
                get { return ManagementBaseObject["ReturnValue"] as int?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public SMS_Role_ExportRoleReturnValue(ManagementBaseObject obj) { ManagementBaseObject = obj; }
        }

        /// <summary>
        /// Follows the same pattern as the export result, but carries ErrorStr instead of
        /// ExportedXML.
        /// </summary>
        public class SMS_Role_ImportRoleReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public string ErrorStr
            {
                get { return ManagementBaseObject["ErrorStr"] as string; }
                set { ManagementBaseObject["ErrorStr"] = value; }
            }
            public int? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as int?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            public SMS_Role_ImportRoleReturnValue(ManagementBaseObject obj) { ManagementBaseObject = obj; }
        }

        /// <summary>
        /// <para>Retrieve instances of the SMS_Role WMI class on the target system.</para>
        /// </summary>
        public static IList<SMS_Role> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<SMS_Role> wmiObjects = new List<SMS_Role>();
            // The site code is resolved as in the other methods: an empty or null value means
            // asking SiteServerHelper.GetSiteCode for computerName.
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            scope.Connect();
            string wmiQuery = "select * from SMS_Role";
            // With filter IsBuiltIn = FALSE the query becomes select * from SMS_Role where
            // IsBuiltIn = FALSE; the text is used as given.
            if (!string.IsNullOrEmpty(filter)) wmiQuery += " where " + filter;
            ObjectQuery query = new ObjectQuery(wmiQuery);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // This TimeSpan takes hours, minutes and seconds, so connectTimeout is read as
                // minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = searcher.Get())
                    foreach (ManagementObject tmpObj in results) wmiObjects.Add(new SMS_Role(tmpObj));
            }
            return wmiObjects;
        }

        /// <summary>
        /// <para>Method ExportRole.</para>
        /// </summary>
        public static SMS_Role_ExportRoleReturnValue ExportRole(string RoleID, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            // The :SMS_Role suffix binds to the class rather than an instance, so ExportRole runs
            // as a static method; for example \\.\root\sms\site_ABC:SMS_Role.
            ManagementClass mc = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + @":SMS_Role");
            // GetMethodParameters returns the method's in-parameter object, which has to be filled
            // before InvokeMethod.
            ManagementBaseObject methodParameters = mc.GetMethodParameters("ExportRole");
            methodParameters["RoleID"] = RoleID;
            // The null options argument uses default invoke options; the out-parameter object,
            // which holds ExportedXML and ReturnValue, is wrapped as returned.
            return new SMS_Role_ExportRoleReturnValue(mc.InvokeMethod("ExportRole", methodParameters, null));
        }

        /// <summary>
        /// <para>Method ImportRole.</para>
        /// </summary>
        public static SMS_Role_ImportRoleReturnValue ImportRole(bool? OverwrittenExisted, string RolesXml, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            ManagementClass mc = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + @":SMS_Role");
            ManagementBaseObject methodParameters = mc.GetMethodParameters("ImportRole");
            // A null OverwrittenExisted is passed on as a null parameter value.
            methodParameters["OverwrittenExisted"] = OverwrittenExisted;
            methodParameters["RolesXml"] = RolesXml;
            // Invokes on the class as ExportRole does and wraps the out-parameters, so callers
            // read ErrorStr and ReturnValue from the result.
            return new SMS_Role_ImportRoleReturnValue(mc.InvokeMethod("ImportRole", methodParameters, null));
        }
    }
}
