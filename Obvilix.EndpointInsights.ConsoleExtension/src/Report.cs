/*
 * Holds one report's metadata and a command that opens it through the plugin executor. The
 * constructor stores the provider, site and services and wires LaunchReportViewer to
 * launchReportViewer. When run, the command builds a single parameter dictionary, either
 * sample-report content or report server location, then starts a fixed plugin id with the site
 * code and provider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Windows.Input;

public class Report : INotifyPropertyChanged
{
    private readonly IPluginExecutor _pluginExecutor;
    private readonly IAnalyticsClient _analyticsClient;

    /// <summary>
    /// Starts as an empty string rather than null, so the converter's StartsWith check on it does
    /// not throw for reports that never set an icon.
    /// </summary>
    public string ReportIcon
    {
        get;
        set;
    } = "";
    /// <summary>
    /// Default quote link passed to the sample viewer; settable per report.
    /// </summary>
    public string RequestQuoteUrl { get; set; } = "https://www.vendor.example/request-a-quote?utm_source=eisamplereport&utm_medium=product&utm_campaign=eisamplereport";
    public Report(string smsProvider, string siteCode, IPluginExecutor pluginExecutor, IAnalyticsClient analyticsClient)
    {
        SmsProvider = smsProvider;
        SiteCode = siteCode;
        _pluginExecutor = pluginExecutor;
        _analyticsClient = analyticsClient;
        // Created once per report, so each report's command launches with that report's own
        // properties at the time it runs.
        LaunchReportViewer = new Command(launchReportViewer, true);
    }
    private void launchReportViewer()
    {
        var exportParameters = new List<IDictionary<string, object>>();
        // ReportRelativePath must be set before the command runs while EiLicense is false, since
        // StartsWith is called on it. Example: EiLicense false with path "Endpoint
        // Insights/Inventory" takes the sample branch; EiLicense true, or a path outside that
        // prefix, takes the server branch.
        if (EiLicense == false && ReportRelativePath.StartsWith("Endpoint Insights"))
        {
            //sample report 
            exportParameters.Add(new Dictionary<string, object>
            {
                { "SampleImage", SampleReport },
                { "Tagline", Tagline },
                { "ValueStatement", ValueStatement },
                { "LearnMoreUrl", LearnMoreUrl },
                { "RequestQuoteUrl", RequestQuoteUrl}
            });
        }
        else
        {
            exportParameters.Add(new Dictionary<string, object>
            {
              { "ReportServerUri", ReportServerUri },
              { "ReportFolder", ReportFolder },
              { "RelativePath", ReportRelativePath }
            });
        }

        // The plugin id is fixed, and the list always carries exactly one dictionary, chosen by
        // the branch above.
        _pluginExecutor.Start(new Guid("f94a8ec9-6f7d-4b1f-ad83-feaa6eb35052"),
                                  new InputParameters()
                                  {
                                      SiteCode = SiteCode,
                                      SiteServer = SmsProvider,
                                      Parameters = exportParameters
                                  });
    }

    /// <summary>
    /// Drives both the branch in launchReportViewer and the sample suffix added by the display name
    /// converter.
    /// </summary>
    public bool EiLicense { get; set; }
    public string DisplayName { get; set; }
    public string Description { get; set; }

    public string ReportServerUri { get; set; }
    public string ReportFolder { get; set; }
    public string ReportRelativePath { get; set; }
    public Command LaunchReportViewer { get; set; }
    public string SmsProvider { get; set; }
    public string SiteCode { get; set; }
    public string SampleReport { get; set; }
    public string Tagline { get; set; }
    public string ValueStatement { get; set; }
    public string LearnMoreUrl { get; set; }
    public event PropertyChangedEventHandler PropertyChanged;
}
