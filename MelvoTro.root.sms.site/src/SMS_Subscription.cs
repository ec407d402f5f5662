using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.sms.site
{
    /// <summary>
    /// SMS_Subscription WMI Class
    /// </summary>
    /// <remarks>
    /// Represents an alert subscription.
    /// </remarks>
    public class SMS_Subscription
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Points to the set of alerts that will be delegated to the subscription.
        /// </summary>
        public uint?[] AlertIDs {
            get { var ids = ManagementObject["AlertIDs"] as uint[]; return ids == null ? null : Array.ConvertAll(ids, id => (uint?)id); }
            set { ManagementObject["AlertIDs"] = value; }
        }

        /// <summary>
        /// Points to account credentials that were selected for inserting into the body of an outbound message.
        /// </summary>
        public string CreatedBy {
            get { return ManagementObject["CreatedBy"] as string; }
            set { ManagementObject["CreatedBy"] = value; }
        }

        /// <summary>
        /// DMTF date-time structure containing the value for when the object was created.
        /// </summary>
        public DateTime? DateCreated {
        get { 
            if (ManagementObject["DateCreated"] != null) 
                return ManagementDateTimeConverter.ToDateTime(ManagementObject["DateCreated"] as string); 
            else
                return null;
            }
            set { ManagementObject["DateCreated"] = value; }
        }

        /// <summary>
        /// DMTF date-time structure containing the value of the last-modified time.
        /// </summary>
        public DateTime? DateLastModified {
        get { 
            if (ManagementObject["DateLastModified"] != null) 
                return ManagementDateTimeConverter.ToDateTime(ManagementObject["DateLastModified"] as string); 
            else
                return null;
            }
            set { ManagementObject["DateLastModified"] = value; }
        }

        /// <summary>
        /// Email address of the user account to which email messages will be mailed. WMI clients must treat this value flexibly, because the subscription of one email address per service is no longer supported, must be updatable to have zero email addresses, and may have more than one email address per service in a future version of the product.
        /// </summary>
        public string EmailAddress {
            get { return ManagementObject["EmailAddress"] as string; }
            set { ManagementObject["EmailAddress"] = value; }
        }

        /// <summary>
        /// Provides an array of subject and email body templates, tailored to each supported URN and each installed language.
        /// </summary>
        public object[] EmailTemplates {
            get { return ManagementObject["EmailTemplates"] as object[]; }
            set { ManagementObject["EmailTemplates"] = value; }
        }

        /// <summary>
        /// 32-bit integer value that represents a globally unique ID for this instance of a subscription.
        /// </summary>
        public uint? ID {
            get { return ManagementObject["ID"] as uint?; }
            set { ManagementObject["ID"] = value; }
        }

        /// <summary>
        /// Points to account credentials that were selected for inserting into the body of an outbound message.
        /// </summary>
        public string LastModifiedBy {
            get { return ManagementObject["LastModifiedBy"] as string; }
            set { ManagementObject["LastModifiedBy"] = value; }
        }

        /// <summary>
        /// Provides the Microsoft windows language-identifier (LCID) to associate all alerts that match this subscription. If in the future MPC differentiates alerts by more than their original template, this LCID will refer to the set of templates that were used to localize or translate those copies of the alerts to that LCID.
        /// </summary>
        public uint? LocaleID {
            get { return ManagementObject["LocaleID"] as uint?; }
            set { ManagementObject["LocaleID"] = value; }
        }

        /// <summary>
        /// String representation of the entity chosen by the operator from the appropriate set of internally defined values to name the subscription.
        /// </summary>
        public string Name {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// Points to the type of delivery mechanism that the subscription components execute. For example, email or an event-log entry. This property's value must be a value of the AlertDeliveryType enumeration.
        /// </summary>
        public uint? Type {
            get { return ManagementObject["Type"] as uint?; }
            set { ManagementObject["Type"] = value; }
        }

        /// <summary>
        /// Creates a <see cref = "SMS_Subscription"/> instance with the underlying <see cref = "ManagementObject"/>
        /// </summary>
        /// <param name = "obj">
        /// <see cref = "ManagementObject"/>
        /// instance to wrap.
        /// </param>
        public SMS_Subscription(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a collection of <see cref = "SMS_Subscription"/> wrapping the retrieved <see cref = "ManagementObjectCollection"/>.
        /// </summary>
        /// <param name="siteCode">SiteCode of the site server.</param>
        /// <param name="computerName">IP/NETBIOS/FQDN of the site server.</param>
        /// <param name="filter">Filter the output, do not include WHERE</param>
        /// <param name="connectTimeout">Query timeout in minutes.</param>
        /// <returns>
        /// <see cref = "System.Collections.Generic.IList{SMS_Subscription}"/>
        /// </returns>

        public static IList<SMS_Subscription> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
        
            var instances = new List<SMS_Subscription>();
            if (string.IsNullOrEmpty(siteCode)) {
				siteCode = SiteServerHelper.GetSiteCode(computerName);
			}
			var scope = new ManagementScope("\\\\" + computerName + "\\root\\sms\\site_" + siteCode);
			scope.Connect();
			var queryString = "select * from SMS_Subscription";
			if (!string.IsNullOrEmpty(filter)) {
				queryString += " where " + filter;
			}
			var query = new ObjectQuery(queryString);
			using (var searcher = new ManagementObjectSearcher(scope, query)) {
			searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
            using (var results = searcher.Get()) {
            foreach (ManagementObject obj in results) {
                instances.Add(new SMS_Subscription(obj));
            }
            }
            }
            return instances;
        }

        /// <summary>
        ///  Gets a list of the languages available to the MPC application.
        /// </summary>
        /// <returns>
        ///  <see cref="SMS_Subscription_GetAvailableLanguagesReturnValue"/>
        /// </returns>

        public static SMS_Subscription_GetAvailableLanguagesReturnValue GetAvailableLanguages(string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode)) {
				siteCode = SiteServerHelper.GetSiteCode(computerName);
			}
			var classPath = new ManagementClass("\\\\" + computerName + "\\root\\sms\\site_" + siteCode + ":SMS_Subscription");
            ManagementBaseObject inParams = classPath.GetMethodParameters("GetAvailableLanguages");

            ManagementBaseObject outParams = classPath.InvokeMethod("GetAvailableLanguages", inParams, null);
            return new SMS_Subscription_GetAvailableLanguagesReturnValue(outParams);
        }

        /// <summary>
        ///  Tests the SMTP (email) connection against the SMTP server provided.
        /// </summary>
        /// <param name="AuthenticationType">Type of authentication used for secure SMTP. Default is Basic.</param>
        /// <param name="EncryptPassword">Encrypted value of the password to use for secure SMTP connections.</param>
        /// <param name="Port">SMTP port number to use for email messages. Default is port 25.</param>
        /// <param name="Recipients">One or more comma-delimited recipient addresses for a test email message.</param>
        /// <param name="Sender">Email address of the message sender in a test email message.</param>
        /// <param name="ServerFqdn">FQDN of the SMTP server. Example: mail.contoso.com.</param>
        /// <param name="UserName">Username to use for secure SMTP connections.</param>
        /// <returns>
        ///  <see cref="SMS_Subscription_TestSmtpConnectionReturnValue"/>
        /// </returns>

        public static SMS_Subscription_TestSmtpConnectionReturnValue TestSmtpConnection(uint? AuthenticationType, string EncryptPassword, uint? Port, string Recipients, string Sender, string ServerFqdn, string UserName, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode)) {
				siteCode = SiteServerHelper.GetSiteCode(computerName);
			}
			var classPath = new ManagementClass("\\\\" + computerName + "\\root\\sms\\site_" + siteCode + ":SMS_Subscription");
            ManagementBaseObject inParams = classPath.GetMethodParameters("TestSmtpConnection");

            // Add the input parameters.
            inParams["AuthenticationType"] = AuthenticationType;
            inParams["EncryptPassword"] = EncryptPassword;
            inParams["Port"] = Port;
            inParams["Recipients"] = Recipients;
            inParams["Sender"] = Sender;
            inParams["ServerFqdn"] = ServerFqdn;
            inParams["UserName"] = UserName;

            ManagementBaseObject outParams = classPath.InvokeMethod("TestSmtpConnection", inParams, null);
            return new SMS_Subscription_TestSmtpConnectionReturnValue(outParams);
        }

        /// <summary>
        ///  This method returns the result of an SMTP connection test. If the test is not yet complete, the return value is "in progress" (return value of 1).
        /// </summary>
        /// <param name="TestID">Identifies a specific SMTP connection test to query for a test status result.</param>
        /// <returns>
        ///  <see cref="SMS_Subscription_GetTestSmtpConnectionResultReturnValue"/>
        /// </returns>

        public static SMS_Subscription_GetTestSmtpConnectionResultReturnValue GetTestSmtpConnectionResult(uint? TestID, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode)) {
				siteCode = SiteServerHelper.GetSiteCode(computerName);
			}
			var classPath = new ManagementClass("\\\\" + computerName + "\\root\\sms\\site_" + siteCode + ":SMS_Subscription");
            ManagementBaseObject inParams = classPath.GetMethodParameters("GetTestSmtpConnectionResult");

            // Add the input parameters.
            inParams["TestID"] = TestID;

            ManagementBaseObject outParams = classPath.InvokeMethod("GetTestSmtpConnectionResult", inParams, null);
            return new SMS_Subscription_GetTestSmtpConnectionResultReturnValue(outParams);
        }

        public class SMS_Subscription_GetAvailableLanguagesReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            
            public uint?[] LocaleIDs {
                get { var ids = ManagementBaseObject["LocaleIDs"] as uint[]; return ids == null ? null : Array.ConvertAll(ids, id => (uint?)id); }
                set { ManagementBaseObject["LocaleIDs"] = value; }
            }
            

            public uint? ReturnValue {
                get { return ManagementBaseObject["ReturnValue"] as uint?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            

            public SMS_Subscription_GetAvailableLanguagesReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        public class SMS_Subscription_TestSmtpConnectionReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            

            public uint? ReturnValue {
                get { return ManagementBaseObject["ReturnValue"] as uint?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            

            public uint? TestID {
                get { return ManagementBaseObject["TestID"] as uint?; }
                set { ManagementBaseObject["TestID"] = value; }
            }
            

            public SMS_Subscription_TestSmtpConnectionReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        public class SMS_Subscription_GetTestSmtpConnectionResultReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            

            public uint? ErrorCode {
                get { return ManagementBaseObject["ErrorCode"] as uint?; }
                set { ManagementBaseObject["ErrorCode"] = value; }
            }
            

            public uint? ReturnValue {
                get { return ManagementBaseObject["ReturnValue"] as uint?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }
            

            public SMS_Subscription_GetTestSmtpConnectionResultReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
    }
}
