/*
 * Opens a tabbed results window, either for a list of devices or for a single device. Both Execute
 * overloads follow the same order: get a window from the window service, set its text, links, site
 * code and provider, add every view from FakeTabbedResultsViewModel and then a TestRegistryView,
 * and finally await Show. ChildItem and ExpandableItem are row types. Their ColumnDisplay
 * attributes give column headings and widths, and for RandomValue a separate sort key.
 */
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Plugin.Testing.TabbedViewTest.Views;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.Fakes;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace Obvilix.Core.ConsoleExtension.Plugin.Testing.TabbedViewTest
{
    /// <summary>
    /// A row that also implements IConfigMgrObject. Each of its three identity setters copies the
    /// new value into Parameters under the property's own name, so Parameters holds the last
    /// ComputerName, DisplayName and ResourceID assigned. Until a setter runs, Parameters has no
    /// entry for that key, and the backing field holds an empty string or null.
    /// </summary>
    internal class ChildItem : ExpandableBase, IConfigMgrObject
    {
        private uint? _resourceId = null;
        private string _computerName = string.Empty;
        private string _displayName = string.Empty;

        public IDictionary<string, object> Parameters { get; } = new Dictionary<string, object>();

        public ChildItem(IExpandableView parentView) : base(parentView)
        {
        }

        public string ComputerName
        {
            get => _computerName;
            set
            {
                _computerName = value;
                // Writing through the indexer rather than Add means setting the property again
                // overwrites the key instead of throwing on a duplicate.
                Parameters["ComputerName"] = value;
            }
        }

        public string DisplayName
        {
            get => _displayName;
            set
            {
                _displayName = value;
                Parameters["DisplayName"] = value;
            }
        }

        public uint? ResourceID
        {
            get => _resourceId;
            set
            {
                _resourceId = value;
                // A null ResourceID is still stored, so the key exists even when no ID is known.
                Parameters["ResourceID"] = value;
            }
        }

        [ColumnDisplay(DisplayName = "Child Value 1", Width = "*")]
        public string Value1 { get; set; }

        [ColumnDisplay(DisplayName = "Child Value 2", Width = "Auto")]
        public string Value2 { get; set; }

        public string Value3 { get; set; }

        [ColumnDisplay(DisplayName = "URL")]
        public ClickableUri Url { get; set; } = new ClickableUri { DisplayText = "URL", Uri = new Uri("https://vendor.example") };
    }

    internal class ExpandableItem : ExpandableBase
    {
        [ColumnDisplay(DisplayName = "URL")]
        public ClickableUri Url { get; set; } = new ClickableUri { DisplayText = "URL", Uri = new Uri("https://vendor.example") };

        public ExpandableItem(IExpandableView parentView) : base(parentView)
        {
        }

        [ColumnDisplay(DisplayName = "My Value 1", Width = "*")]
        public string Value1 { get; set; }

        [ColumnDisplay(DisplayName = "My Value 2", Width = "Auto")]
        public string Value2 { get; set; }

        public string Value3 { get; set; }

        /// <summary>
        /// SortBy names another property, so sorting this column orders rows by Value2 rather than
        /// by the number shown.
        /// </summary>
        [ColumnDisplay(DisplayName = "Random Value (SortBy=Value2)", Width = "Auto", SortBy = "Value2")]
        public int RandomValue { get; set; }

        [ColumnDisplay(DisplayName = "Test Image")]
        public System.Windows.Media.Imaging.BitmapImage TestImage { get; set; }
    }

    internal class TabbedViewTestPlugin : MultiDeviceBasePlugin
    {
        /// <summary>
        /// Held so Execute can take the window service and plugin executor from it.
        /// </summary>
        private readonly IPluginServiceProvider<TabbedViewTestPlugin> _pluginServiceProvider;

        public TabbedViewTestPlugin(
            IPluginServiceProvider<TabbedViewTestPlugin> pluginServiceProvider,
            IDeviceUtilities deviceUtilities
            ) : base(pluginServiceProvider, deviceUtilities)
        {
            _pluginServiceProvider = pluginServiceProvider;
        }

        public override string DisplayName => "Tabbed View Test";

        /// <summary>
        /// Multi-device entry point. It does the same window setup as the single-device overload,
        /// with its own tagline and links. The device list goes straight to TestRegistryView, which
        /// reads each device's ID, name and address when it refreshes.
        /// </summary>
        public async override Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            // All window properties are set before Show, so the window opens already filled in.
            var window = _pluginServiceProvider.WindowService.Get<ITabbedResultsView>();
            window.Title = "Test";
            window.Header = "This is a test";
            window.Tagline = "Tagline for multiple devices";
            window.ValueStatement = "Pull data directly from the ConfigMgr client, such as component, application and cache details. Many features are limited to one device in the Community Edition. Unlock the full capabilities by upgrading to Enterprise.";
            window.LearnMoreUrl = "https://docs.vendor.example/help/right-click-tools-client-information?utm_source=clientinfo&utm_medium=product&utm_campaign=clientinfo";
            window.RequestQuoteUrl = "https://www.vendor.example/enterprise?utm_source=clientinfo&utm_medium=product&utm_campaign=clientinfo";
            window.RequestFreeTrialUrl = "https://www.vendor.example/trial-request?utm_source=clientinfo&utm_medium=product&utm_campaign=clientinfo";
            window.SiteCode = siteCode;
            window.SmsProvider = siteServer;

            // The view model's views are added one at a time, and the registry view is appended
            // after them, so it ends up last in window.Views.
            var fakeView = new FakeTabbedResultsViewModel(_pluginServiceProvider.PluginExecutor);
            foreach (var view in fakeView.Views)
            {
                window.Views.Add(view);
            }

            var testRegistryView = new TestRegistryView(_pluginServiceProvider, computers, siteServer, siteCode);
            window.Views.Add(testRegistryView);

            // Both branches end by awaiting Show, so Execute completes only when that task does.
            // With an empty list, the registry view has no devices to query.
            if (computers.Count == 0)
            {
                await window.Show();
            }
            else
            {
                var computersPayload = new List<Dictionary<string, object>>();

                foreach (var computer in computers)
                {
                }

                await window.Show();
            }
        }

        /// <summary>
        /// Single-device entry point. It wraps the one device in a one-element list so
        /// TestRegistryView serves both overloads with the same code.
        /// </summary>
        public async override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            var window = _pluginServiceProvider.WindowService.Get<ITabbedResultsView>();
            window.Title = "Test";
            window.Header = "This is a test";
            window.Tagline = "Tagline for one device";
            window.ValueStatement = "Keep tabs on what's happening in your environment with information about OS versions, Windows updates, hardware, applications, services, and users. Many features are limited to one device in the Community Edition. Unlock the full capabilities by upgrading to Enterprise.";
            window.LearnMoreUrl = "https://docs.vendor.example/help/right-click-tools-system-information?utm_source=sysinfo&utm_medium=product&utm_campaign=sysinfo";
            window.RequestQuoteUrl = "https://www.vendor.example/enterprise?utm_source=sysinfo&utm_medium=product&utm_campaign=sysinfo";
            window.RequestFreeTrialUrl = "https://www.vendor.example/trial-request?utm_source=sysinfo&utm_medium=product&utm_campaign=sysinfo";
            window.SiteCode = siteCode;
            window.SmsProvider = siteServer;

            var fakeView = new FakeTabbedResultsViewModel(_pluginServiceProvider.PluginExecutor);
            foreach (var view in fakeView.Views)
            {
                window.Views.Add(view);
            }

            var testRegistryView = new TestRegistryView(_pluginServiceProvider, new List<ConfigMgrObject> { computer }, siteServer, siteCode);
            window.Views.Add(testRegistryView);

            if (computer == null)
            {
                var computersPayload = new List<Dictionary<string, object>>();

                var computerPayload = new Dictionary<string, object>
                {
                    { "SmsProvider", siteServer },
                    { "SiteCode", siteCode },
                };

                computersPayload.Add(computerPayload);

                await window.Show();
            }
            else
            {
                var computersPayload = new List<Dictionary<string, object>>();

                await window.Show();
            }
        }

        /// <summary>
        /// Always resolves to true, so no permission check limits this plugin.
        /// </summary>
        public override Task<bool> UserHasPermission()
        {
            return Task.FromResult(true);
        }
    }
}
