/*
 * Backs an error dialog whose command lets the user correct the reporting point settings.
 * ChangeSettings opens ReportingPointSettingsWindow modally with a view model built from the
 * stored provider and site code, then invokes CloseAction to close the error dialog. The creator
 * must set CloseAction before the command runs.
 */
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.EndpointInsights.ConsoleExtension.Settings;
using Obvilix.EndpointInsights.Plugin.Query.Reports;
using Obvilix.Windows.Input;
using System;

namespace Plugin.Query.Reports
{
    public class ReportErrorMsgWindowViewModel
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IEndpointInsightsSettingProvider _settingProvider;

        public ReportErrorMsgWindowViewModel(IPluginServiceProvider serviceProvider, IEndpointInsightsSettingProvider settingProvider, string smsProvider, string siteCode)
        {
            _serviceProvider = serviceProvider;
            _settingProvider = settingProvider;
            SmsProvider = smsProvider;
            SiteCode = siteCode;
            ErrorChangeSettings = new Command(ChangeSettings, true);
        }

        public Action CloseAction { get; set; }
        public Command ErrorChangeSettings { get; set; }

        private string SmsProvider { get; set; }
        private string SiteCode { get; set; }

        private void ChangeSettings()
        {
            var window = new ReportingPointSettingsWindow();
            var w = new ReportingPointSettingsViewModel(SmsProvider, SiteCode, _serviceProvider, _settingProvider);
            if (w.CloseAction == null)
            {
                // The settings view model receives a CloseAction that closes its window only if it
                // has not already set one itself.
                w.CloseAction = () => { window.Close(); };
            }
            window.DataContext = w;
            window.ShowDialog();
            CloseAction.Invoke();
        }
    }
}
