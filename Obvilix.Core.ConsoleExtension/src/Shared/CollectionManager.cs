using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using MelvoTro.root.sms.site;

namespace Obvilix.Core.ConsoleExtension.Shared
{
    /// <summary>
    /// Devices behind a row of the Malware Detected (ThreatID) or Client Health (Bucket) console nodes: the members
    /// of the row's collection that have that threat, or all members for a client-health bucket.
    /// </summary>
    public static class CollectionManager
    {
        public static IEnumerable<SMS_R_System> GetCollectionMembers(string threatIdOrBucket, string collectionId, string siteCode, string siteServer)
        {
            if (string.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(siteServer);

            var scope = new ManagementScope($"\\\\{siteServer}\\root\\sms\\site_{siteCode}");
            scope.Connect();

            var query = "select SMS_R_System.* from SMS_R_System join SMS_FullCollectionMembership on SMS_R_System.ResourceID = SMS_FullCollectionMembership.ResourceID";
            var condition = $" where SMS_FullCollectionMembership.CollectionID = '{Escape(collectionId)}'";

            if (long.TryParse(threatIdOrBucket, out var threatId))
            {
                query += " join SMS_G_System_Threats on SMS_R_System.ResourceID = SMS_G_System_Threats.ResourceID";
                condition += $" and SMS_G_System_Threats.ThreatID = {threatId}";
            }

            var searcher = new ManagementObjectSearcher(scope, new ObjectQuery(query + condition));
            searcher.Options.Timeout = TimeSpan.FromMinutes(20);

            return searcher.Get().Cast<ManagementObject>().Select(o => new SMS_R_System(o)).ToList();
        }

        private static string Escape(string value) => value?.Replace("\\", "\\\\").Replace("'", "\\'");
    }
}
