using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Licensing.DataStructures;
using System.Collections.Generic;

namespace Obvilix.RightClickTools.Plugin.Device.Patching
{
    /// <summary>
    /// Base of the Patching tabs: disables the tab without an Enterprise licence and tracks the view in analytics
    /// with the licence kind.
    /// </summary>
    internal abstract class PatchingViewBase : ExpandableViewBase
    {
        protected bool DisabledDueToLicense;
        private readonly IAnalyticsClient _analyticsClient;
        protected string RCTLicenseType = "Community";
        protected string AnalyticsMessage = "Patching";

        protected PatchingViewBase(string smsProvider, string siteCode, IAnalyticsClient analyticsClient, bool useLicenseStatus = false, ObvilixLicenseStatus enterpriseLicenseStatus = null) : base(smsProvider, siteCode)
        {
            _analyticsClient = analyticsClient;
            if (useLicenseStatus)
            {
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
