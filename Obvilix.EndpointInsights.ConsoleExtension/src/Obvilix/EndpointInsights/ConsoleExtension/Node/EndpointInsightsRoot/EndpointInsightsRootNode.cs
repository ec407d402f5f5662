/*
 * Builds and returns the WPF view for the Endpoint Insights root node, picking a path by license
 * state. The constructor stores six services, and GetView passes them, with the provider and site
 * code, into each new view model. When the license service reports the Evaluation license type,
 * the first call builds a control and view model, refreshes it and caches it in static fields
 * shared by every instance; later licensed calls reuse it. Otherwise each call builds a fresh
 * control and view model and records an analytics event.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Node;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.EndpointInsights.ConsoleExtension.Settings;

namespace Obvilix.EndpointInsights.ConsoleExtension.Node.EndpointInsightsRoot
{
    public class EndpointInsightsRootNode : IConsoleNode
    {
        private readonly ILicenseService _licenseService;
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IAnalyticsClient _analyticsClient;
        private readonly IObvilixServerUrlProvider _urlProvider;
        private readonly IPluginExecutor _pluginExecutor;
        private readonly IEndpointInsightsSettingProvider _settingProvider;
        /// <summary>
        /// These three fields are static, so all node instances share them; view holds whichever
        /// control GetView last assigned and is what it returns.
        /// </summary>
        private static EndpointInsightsRootUserControl view;
        private static EndpointInsightsRootViewModel vm;
        /// <summary>
        /// Built only on the first licensed call, so smsProvider and siteCode from later calls
        /// never reach this control or its view model.
        /// </summary>
        private static EndpointInsightsRootUserControl licensedView;
        public EndpointInsightsRootNode(ILicenseService licenseService,
                                        IObvilixClientFactory clientFactory,
                                        IAnalyticsClient analyticsClient,
                                        IObvilixServerUrlProvider urlProvider,
                                        IPluginExecutor pluginExecutor,
                                        IEndpointInsightsSettingProvider settingProvider)
        {
            _licenseService = licenseService;
            _clientFactory = clientFactory;
            _analyticsClient = analyticsClient;
            _urlProvider = urlProvider;
            _pluginExecutor = pluginExecutor;
            _settingProvider = settingProvider;
        }

        /// <summary>
        /// The license check is awaited on every call, so successive calls can take different
        /// branches.
        /// </summary>
        public async Task<FrameworkElement> GetView(string smsProvider, string siteCode)
        {
            if (await _licenseService.IsLicensed(LicenseType.Evaluation))
            {
                if (licensedView == null)
                {
                    licensedView = new EndpointInsightsRootUserControl();
                    var licensedViewModel = new EndpointInsightsRootViewModel(smsProvider,
                                                                              siteCode,
                                                                              _clientFactory,
                                                                              _analyticsClient,
                                                                              _urlProvider,
                                                                              _pluginExecutor,
                                                                              _settingProvider,
                                                                              _licenseService);
                    licensedView.DataContext = licensedViewModel;
                    // The cached view is refreshed only here, when first built; reusing it on
                    // later calls does not refresh it again.
                    licensedViewModel.Refresh();
                    view = licensedView;
                }

            }
            else
            {
                // The unlicensed path replaces both view and vm on every call, dropping the
                // previous control and view model.
                view = new EndpointInsightsRootUserControl();
                vm = new EndpointInsightsRootViewModel(smsProvider, siteCode, _clientFactory, _analyticsClient, _urlProvider, _pluginExecutor, _settingProvider, _licenseService);
                view.DataContext = vm;
                vm.Refresh();
                // Tracked once per unlicensed call, so repeated opens without a license each
                // record an event.
                TrackEvent("Launch EI Dashboard - No License");
            }
            return view;
        }
        private void TrackEvent(string message)
        {
            // Category is fixed and the property dictionary is always empty.
            _analyticsClient.TrackEvent(message, "Endpoint Insights", new Dictionary<string, string>());
        }
    }
}
