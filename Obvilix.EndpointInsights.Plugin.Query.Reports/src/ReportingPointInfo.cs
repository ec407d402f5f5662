/*
 * Collects a site's reporting point site systems by running the GetServersAndSiteSystemRoles
 * action for that role and turning each progress result into a ReportingPointInfo. Results arrive
 * through the ActionProgress event, which is subscribed before RunAction so that no result is
 * missed. The list is returned once RunAction completes.
 */
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.DataStructures;
using Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.EndpointInsights.Plugin.Query.Reports
{
    public class ReportingPointInfo
    {
        public string Name { get; set; }
        public string ReportServerUri { get; set; }
        public string RootFolder { get; set; }
        public static async Task<List<ReportingPointInfo>> GetReportingPointsAsync(string smsProvider, string siteCode, IObvilixClientFactory clientFactory)
        {
            var client = clientFactory.CreateClient();
            var parameters = new List<Dictionary<string, object>> { new Dictionary<string, object>
                {
                    {"SmsProvider", smsProvider},
                    {"SiteCode", siteCode},
                    {"SiteSystemRole", SiteSystemRole.SmsSrsReportingPoint}
                }
            };

            var reportingPoints = new List<ReportingPointInfo>();
            client.ActionProgress += (sender, e) =>
            {
                // Locking serializes the Add calls in case progress events are raised
                // concurrently.
                lock (reportingPoints)
                {
                    ReportSettings_ActionProgress(reportingPoints, e);
                }
            };
            await client.RunAction("ConfigMgrServer", "GetServersAndSiteSystemRoles", parameters);
            return reportingPoints;
        }

        private static void ReportSettings_ActionProgress(List<ReportingPointInfo> reportingPoints, ObvilixActionProgressEventArgs e)
        {
            // Each result adds one entry even when none of the expected properties appear, leaving
            // its fields null; the server name comes from Value1, and the URI and root folder from
            // Value2.
            var resultObject = e.Result as SMS_SCI_SysResUse;

            ReportingPointInfo info = new ReportingPointInfo();
            foreach(SMS_EmbeddedProperty p in resultObject.Props)
            {
                if(p.PropertyName == "Server Remote Name")
                {
                    info.Name = p.Value1;
                }
                if (p.PropertyName == "ReportServerUri")
                {
                    info.ReportServerUri = p.Value2;
                }
                if (p.PropertyName == "RootFolder")
                {
                    info.RootFolder = p.Value2;
                }
            }
            reportingPoints.Add(info);
        }
    }
}
