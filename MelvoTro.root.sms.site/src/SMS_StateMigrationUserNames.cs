/*
 * Wraps one WMI instance of SMS_StateMigrationUserNames and exposes its LocaleID and UserName
 * through the held ManagementObject. GetInstances lists the instances: it resolves the site code
 * when none is given, connects to the site namespace, appends any where filter and wraps each
 * result.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;

namespace MelvoTro.root.sms.site
{
    public class SMS_StateMigrationUserNames
    {
        /// <summary>
        /// Must be set before either property is used; while it is null, both properties throw
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? LocaleID
        {
            get
            {
                return ManagementObject["LocaleID"] as uint?;
            }
            set
            {
                ManagementObject["LocaleID"] =  value;
            }
        }

        public string UserName
        {
            get
            {
                return ManagementObject["UserName"] as string;
            }
            set
            {
                ManagementObject["UserName"] =  value;
            }
        }

        public SMS_StateMigrationUserNames(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<SMS_StateMigrationUserNames> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SMS_StateMigrationUserNames>();
            if (String.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            var scope = new ManagementScope("\\\\" + computerName + "\\root\\sms\\site_" + siteCode);
            scope.Connect();
            var query = "select * from SMS_StateMigrationUserNames";
            if (!String.IsNullOrEmpty(filter)) {
                query = query + " where " + filter;
            }
            var wmiQuery = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(scope, wmiQuery))
            {
                // TimeSpan(0, connectTimeout, 0) counts minutes, so the default 20 allows the
                // search 20 minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject WmiObject in collection)
                    {
                        result.Add(new SMS_StateMigrationUserNames(WmiObject));
                    }
                }
            }
            return result;
        }
    }
}
