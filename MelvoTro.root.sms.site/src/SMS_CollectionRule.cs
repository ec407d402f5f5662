/*
 * Wraps SMS_CollectionRule WMI objects behind a typed RuleName property and loads them from a
 * site's provider namespace. GetInstances resolves the site code when it is empty, connects, runs
 * a WQL query with an optional condition and wraps each result. SMS_Site.ImportMachineEntry passes
 * a wrapper's object on as a method parameter.
 */
namespace MelvoTro.root.sms.site
{
    using System.Collections.Generic;
    using System.Management;

    public class SMS_CollectionRule {
        public ManagementObject ManagementObject { get; set; }

        public string RuleName {
            // Yields null when the value is unset or is not a string; setting edits only this
            // in-memory object.
            get => ManagementObject["RuleName"] as string;
            set => ManagementObject["RuleName"] = value;
        } // RuleName

        public SMS_CollectionRule(ManagementObject obj) 
        {
            ManagementObject = obj;
        } // Constructor

        public static IList<SMS_CollectionRule> GetInstances(
            string siteCode = "",
            string computerName = ".", 
            string filter = "", 
            int connectTimeout = 20)
        {
            if (string.IsNullOrEmpty(siteCode)) siteCode = SiteServerHelper.GetSiteCode(computerName);
            var res = new List<SMS_CollectionRule>();

            var scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            scope.Connect();
            
            var queryString = "select * from SMS_CollectionRule";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter becomes the where clause word for word, for example RuleName = 'X'.
                queryString = queryString + " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(0, 20, 0) is 20 minutes, so connectTimeout counts minutes.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (ManagementObject service in results)
                    {
                        res.Add(new SMS_CollectionRule(service));
                    }
                }
            }
            return res;
        }
    } // SMS_CollectionRule
} // MelvoTro.root.sms.site
