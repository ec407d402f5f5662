/*
 * Wraps one SMS_PendingRegistrationRecord WMI instance as typed, nullable properties and lists
 * instances through a WQL query. It also resolves a record by calling the class's static
 * ResolvePendingRegistrationRecord method with an action code and the record's SMSID. Both static
 * methods resolve an empty site code through SiteServerHelper and target root\sms\site_<code> on
 * computerName. An SMSID read from a GetInstances result can therefore be passed straight to the
 * resolve call against the same site.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.sms.site
{
    public class SMS_PendingRegistrationRecord
    {
        /// <summary>
        /// Backing object that every property indexes by name. It must be non-null before any
        /// access, and writes change only this in-memory copy.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

		public string AgentName
        {
            // `as string` returns null both for an unset property and for a value that is not a
            // string.
            get { return ManagementObject["AgentName"] as string; }
			set { ManagementObject["AgentName"] = value; }
        }

		public string Certificate
        {
            get { return ManagementObject["Certificate"] as string; }
			set { ManagementObject["Certificate"] = value; }
        }

		public string ClientVersion
        {
            get { return ManagementObject["ClientVersion"] as string; }
			set { ManagementObject["ClientVersion"] = value; }
        }

		public string ConflictSMSID
        {
            get { return ManagementObject["ConflictSMSID"] as string; }
			set { ManagementObject["ConflictSMSID"] = value; }
        }

		public string FQDN
        {
            get { return ManagementObject["FQDN"] as string; }
			set { ManagementObject["FQDN"] = value; }
        }

		public string HardwareID
        {
            get { return ManagementObject["HardwareID"] as string; }
			set { ManagementObject["HardwareID"] = value; }
        }

		public bool? IsAlwaysInternet
        {
            // `as bool?` gives null when the property is unset or not boolean, so callers must
            // treat null apart from false.
            get { return ManagementObject["IsAlwaysInternet"] as bool?; }
			set { ManagementObject["IsAlwaysInternet"] = value; }
        }

		public bool? IsIntegratedAuth
        {
            get { return ManagementObject["IsIntegratedAuth"] as bool?; }
			set { ManagementObject["IsIntegratedAuth"] = value; }
        }

		public bool? IsInternetEnabled
        {
            get { return ManagementObject["IsInternetEnabled"] as bool?; }
			set { ManagementObject["IsInternetEnabled"] = value; }
        }

		public string IssuedTo
        {
            get { return ManagementObject["IssuedTo"] as string; }
			set { ManagementObject["IssuedTo"] = value; }
        }

		/// <summary>
		/// Typed int?, unlike the uint? counters in the sibling wrappers; a value boxed as UInt32
		/// would read back as null.
		/// </summary>
		public int? KeyType
        {
            get { return ManagementObject["KeyType"] as int?; }
			set { ManagementObject["KeyType"] = value; }
        }

		public string NetbiosName
        {
            get { return ManagementObject["NetbiosName"] as string; }
			set { ManagementObject["NetbiosName"] = value; }
        }

		public string PublicKey
        {
            get { return ManagementObject["PublicKey"] as string; }
			set { ManagementObject["PublicKey"] = value; }
        }

		public string SiteCode
        {
            get { return ManagementObject["SiteCode"] as string; }
			set { ManagementObject["SiteCode"] = value; }
        }

		public string SMSID
        {
            get { return ManagementObject["SMSID"] as string; }
			set { ManagementObject["SMSID"] = value; }
        }

		public string Thumbprint
        {
            get { return ManagementObject["Thumbprint"] as string; }
			set { ManagementObject["Thumbprint"] = value; }
        }

		public DateTime? ValidFrom
        {
            // Parses the DMTF datetime string only when present, and an unset value reads as null.
            // ToDateTime throws on text that is not valid DMTF.
            get { return ManagementObject["ValidFrom"] != null ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["ValidFrom"] as string) : (DateTime?)null; }
			set { ManagementObject["ValidFrom"] = value; }
        }

		public DateTime? ValidUntil
        {
            get { return ManagementObject["ValidUntil"] != null ? System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["ValidUntil"] as string) : (DateTime?)null; }
			set { ManagementObject["ValidUntil"] = value; }
        }

        /// <summary>
        /// Keeps the object without a null check; properties dereference it when used.
        /// </summary>
        public SMS_PendingRegistrationRecord(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Gets all sms_pendingregistrationrecord
        /// </summary>
        /// <param name="siteCode">SiteCode</param>
        /// <param name="computerName">ComputerName</param>
        /// <param name="filter">
        /// WQL filter (ie: MACHINENAME = 'PC001')
        /// if empty, then all sms_pendingregistrationrecord
        /// </param>
        /// <param name="connectTimeout">Timeout in minutes</param>
        /// <returns>List<SMS_PendingRegistrationRecord></returns>
        public static IList<SMS_PendingRegistrationRecord> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Starts empty, so a query with no matches returns an empty list, never null.
            List<SMS_PendingRegistrationRecord> collection = new List<SMS_PendingRegistrationRecord>();

            // An empty or null site code is resolved from computerName before the namespace path
            // is built.
            if (String.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);

            // "." as computerName means the local machine. Connect throws here if the site
            // namespace cannot be reached.
            ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            managementScope.Connect();

            string queryText = "select * from SMS_PendingRegistrationRecord";

            // Add filter if exist
            if (!string.IsNullOrEmpty(filter))
                queryText = $"{queryText} where {filter}";

            // The filter is appended verbatim after "where"; for example, "SiteCode = 'ABC'" gives
            // "select * from SMS_PendingRegistrationRecord where SiteCode = 'ABC'".
            ObjectQuery objectQuery = new ObjectQuery(queryText);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                // connectTimeout is in minutes, so the default 20 gives TimeSpan(0, 20, 0) for the
                // search.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject result in results)
                    {
                        // Each result becomes one wrapper, and the list is fully built before the
                        // using blocks dispose the searcher and collection.
                        collection.Add(new SMS_PendingRegistrationRecord(result));
                    }
                }
            }

            return collection;
        }

		/// <summary>
        /// Resolves a pending registration record
		/// </summary>
		public static int? ResolvePendingRegistrationRecord(uint? Action, string SMSID, string siteCode = "", string computerName = ".")
        {
            // Same fallback as GetInstances: an empty site code is resolved from computerName.
            if (String.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);

            // Binds the class rather than an instance, so the record to resolve is named only by
            // the SMSID parameter. The using blocks release the class, the parameters and the
            // result once the return value has been read.
            using (ManagementClass cimClass = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + @":SMS_PendingRegistrationRecord"))
            using (ManagementBaseObject inParams = cimClass.GetMethodParameters("ResolvePendingRegistrationRecord"))
            {
// Action and SMSID are copied into the input parameters under these exact names, and a null for
// either sets that parameter to null. The action codes are not defined here and reach WMI
// unchanged.
inParams["Action"] = Action;
inParams["SMSID"] = SMSID;

                using (ManagementBaseObject result = cimClass.InvokeMethod("ResolvePendingRegistrationRecord", inParams, null))
                {
                    // Null when ReturnValue is absent or boxed as a type other than Int32;
                    // otherwise the method's own return code.
                    return result["ReturnValue"] as int?;
                }
            }
        }
    }
}
