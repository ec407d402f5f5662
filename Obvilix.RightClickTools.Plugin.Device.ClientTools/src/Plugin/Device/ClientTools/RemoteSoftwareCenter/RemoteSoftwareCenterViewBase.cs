/*
 * Base class for expandable Remote Software Center views. At construction it decides whether the
 * main content is enabled and which license label to report. It sends an analytics event tagged
 * with that label on each refresh. Without useLicenseStatus the content stays enabled and the
 * label stays Community.
 */
using Obvilix.Analytics;
using Obvilix.Core.Licensing.DataStructures;
using System.Collections.Generic;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;

namespace Plugin.Device.ClientTools.RemoteSoftwareCenter
{
    internal abstract class RemoteSoftwareCenterViewBase : ExpandableViewBase
    {
        protected bool DisabledDueToLicense;
        private readonly IAnalyticsClient _analyticsClient;
        protected string RCTLicenseType = "Community";
        protected string AnalyticsMessage = "Remote Software Center";

        protected RemoteSoftwareCenterViewBase(string smsProvider, string siteCode, IAnalyticsClient analyticsClient, bool useLicenseStatus = false, ObvilixLicenseStatus enterpriseLicenseStatus = null) : base(smsProvider, siteCode)
        {
            _analyticsClient = analyticsClient;
            if (useLicenseStatus)
            {
                // Any unlicensed status disables the content here, whatever the number of devices,
                // unlike the client-information base.
                if (!enterpriseLicenseStatus.IsLicensed)
                {
                    IsMainContentEnabled = false;
                    DisabledDueToLicense = true;
                }
                if (enterpriseLicenseStatus.IsLicensed && enterpriseLicenseStatus.IsTrial)
                {
                    RCTLicenseType = "Trial";
                    return;
                }
                // Licensed and not a trial reports Enterprise; an unlicensed status falls through
                // to Community.
                if (!enterpriseLicenseStatus.IsTrial && enterpriseLicenseStatus.IsLicensed)
                {
                    RCTLicenseType = "Enterprise";
                    return;
                }
                RCTLicenseType = "Community";
            }
        }

        public override void Refresh()
        {
            _analyticsClient.TrackEvent(RCTLicenseType + " View " + Name, AnalyticsMessage, new Dictionary<string, string>());
        }
    }
}
