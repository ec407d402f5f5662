using System;
using System.Management;

namespace MelvoTro.root.sms.site
{
    /// <summary>
    /// Finds the site of an SMS Provider, for the wrappers called without a site code.
    /// </summary>
    public static class SiteServerHelper
    {
        /// <summary>
        /// Gets the site code of the site whose SMS Provider runs on the given server.
        /// </summary>
        /// <param name="computerName">Server name, for example "."</param>
        /// <returns>The three character site code, or an empty string when the server holds no provider for its site.</returns>
        public static string GetSiteCode(string computerName)
        {
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\sms");
            scope.Connect();
            ObjectQuery objectQuery = new ObjectQuery("select * from SMS_ProviderLocation where ProviderForLocalSite = true");
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            foreach (ManagementObject queryObj in searcher.Get())
            {
                return queryObj["SiteCode"] as string;
            }
            return string.Empty;
        }
    }
}
