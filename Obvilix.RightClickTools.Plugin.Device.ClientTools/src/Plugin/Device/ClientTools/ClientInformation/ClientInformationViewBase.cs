/*
 * Base class for expandable client-information views. At construction it decides whether the main
 * content is enabled and which license label to report. It then sends an analytics event tagged
 * with that label each time the view refreshes. When useLicenseStatus is false, the disabled flag
 * and the label keep their defaults, false and Community.
 */
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Licensing.DataStructures;
using System.Collections.Generic;

namespace Plugin.Device.ClientTools.ClientInformation
{
    internal abstract class ClientInformationViewBase : ExpandableViewBase
    {
        protected bool DisabledDueToLicense;
        private readonly IAnalyticsClient _analyticsClient;
        protected string RCTLicenseType = "Community";
        protected string AnalyticsMessage = "Client Information";

        protected ClientInformationViewBase(string smsProvider, string siteCode, IAnalyticsClient analyticsClient, bool useLicenseStatus = false, ObvilixLicenseStatus enterpriseLicenseStatus = null, int numberOfDevices = -1) : base(smsProvider, siteCode)
        {
            _analyticsClient = analyticsClient;
            if (useLicenseStatus)
            {
                // Only multi-device use is locked. An unlicensed status with numberOfDevices 3
                // disables the content, while 1 or the default -1 leaves it enabled.
                if (!enterpriseLicenseStatus.IsLicensed && numberOfDevices > 1)
                {
                    IsMainContentEnabled = false;
                    DisabledDueToLicense = true;
                }
                if (enterpriseLicenseStatus.IsLicensed && enterpriseLicenseStatus.IsTrial)
                {
                    RCTLicenseType = "Trial";
                    return;
                }
                // A status that is licensed and not a trial reports Enterprise; an unlicensed
                // status falls through to Community.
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
            // The event name is the label, then " View ", then the view name, e.g. "Trial View "
            // followed by Name.
            _analyticsClient.TrackEvent(RCTLicenseType + " View " + Name, AnalyticsMessage, new Dictionary<string, string>());
        }

    }
}
