/*
 * Base for system information views that reports a usage event on every Refresh, labelled with the
 * license tier. When license checking is requested, an unlicensed run on more than one device
 * disables the main content.
 */
using System.Collections.Generic;
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Licensing.DataStructures;

namespace Plugin.Device.ConsoleTools.SystemInformation;

internal abstract class SystemInformationViewBase : ExpandableViewBase
{
    private readonly IAnalyticsClient _analyticsClient;
    protected bool DisabledDueToLicense = false;

    protected string RCTLicenseType = "Community";
    protected string AnalyticsMessage = "System Information";

    protected SystemInformationViewBase(
        string smsProvider,
        string siteCode,
        IAnalyticsClient analyticsClient,
        bool useLicenseStatus = false, ObvilixLicenseStatus? enterpriseLicenseStatus = null, int numberOfDevices = -1)
        : base(smsProvider, siteCode)
    {
        _analyticsClient = analyticsClient;

        // Without license checking the view stays enabled and reports as Community.
        if (!useLicenseStatus)
        {
            return;
        }

        // The default device count of -1 never disables content.
        if (!enterpriseLicenseStatus.IsLicensed && numberOfDevices > 1)
        {
            IsMainContentEnabled = false;
            DisabledDueToLicense = true;
        }

        // Licensed trials report Trial, licensed non-trials report Enterprise, and anything
        // unlicensed reports Community.
        if (enterpriseLicenseStatus.IsLicensed && enterpriseLicenseStatus.IsTrial)
            RCTLicenseType = "Trial";
        else if (!enterpriseLicenseStatus.IsTrial && enterpriseLicenseStatus.IsLicensed)
            RCTLicenseType = "Enterprise";
        else
            RCTLicenseType = "Community";
    }

    public override void Refresh()
    {
        // Event names read like "Enterprise View " followed by the view's Name.
        _analyticsClient.TrackEvent($"{RCTLicenseType} View {Name}",
            AnalyticsMessage, new Dictionary<string, string>());
    }
}
