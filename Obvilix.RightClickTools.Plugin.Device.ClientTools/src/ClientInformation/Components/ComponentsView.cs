/*
 * Builds a tab listing the client components installed on a set of devices, with one row per
 * component name and version and the devices reporting it nested beneath. Refresh starts a
 * background thread that runs the ClientInstalledComponents action for all computers through a new
 * client. Per-device results and errors arrive as events, are marshalled to the UI dispatcher, and
 * are merged into Component rows and message-grouped Error rows. The volatile _currentClient
 * identifies the latest run so that late events from earlier runs are ignored. The grouped rows
 * can be exported to CSV.
 */
using Plugin.Device.ConsoleTools.SystemInformation;
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.Components
{
    class ComponentsView : global::Plugin.Device.ClientTools.ClientInformation.ClientInformationViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;
        private readonly string _smsProvider;
        private readonly string _siteCode;

        /// <summary>
        /// Passes the number of computers to the base as its last argument.
        /// </summary>
        public ComponentsView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient) : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus, computers.Count)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;
            this.Name = "Components";
            this.ImageResourceKey = "ComponentsIcon";
            this.Button1Commands = new List<IButtonCommand>()
            {
                new ButtonCommand()
                {
                    Name = "Export CSV",
                    Command = new Windows.Input.Command(ExportToCsv, true)
                }
            };
            RefreshCommand = new Core.Common.Reactive.RelayCommand(Refresh);
        }

        public override ICommand RefreshCommand { get; }

        /// <summary>
        /// Marks the view as loaded and runs the fetch on a background thread so the UI thread
        /// stays responsive.
        /// </summary>
        public override void Refresh()
        {
            HasRefreshed = true;
            base.Refresh();
            var thread = new Thread(refreshBackground);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Maps each GetKey value to its Component row; it is cleared at the start of each refresh.
        /// </summary>
        Dictionary<string, Component> dictComponents = new Dictionary<string, Component>();
        Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// Written on the background thread and read in dispatcher callbacks and after the await;
        /// volatile makes each of those reads see the latest write.
        /// </summary>
        private volatile IObvilixClient _currentClient;

        private async void refreshBackground()
        {
            IObvilixClient client = _serviceProvider.ClientFactory.CreateClient();
            // The new client becomes current before the rows are cleared, so events from any
            // previous client are dropped from here on.
            _currentClient = client;
            this.Executing = true;
            Application.Current.Dispatcher.Invoke(() =>
            {
                this.Items.Clear();
                dictComponents.Clear();
                this.Errors.Clear();
                dictErrors.Clear();
                if (!DisabledDueToLicense)
                    IsMainContentEnabled = true;
            });

            List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>();
            foreach (var computer in _computers)
            {
                parameters.Add(new Dictionary<string, object>()
                {
                    { "ResourceID", computer.ResourceID },
                    { "ComputerName", computer.Name },
                    { "IPAddress", computer.IpAddress },
                });
            }

            // The handlers are attached before RunAction so that events raised during the action
            // are received.
            client.ActionProgress += Client_ActionProgress;
            client.ActionError += Client_ActionError;
            await client.RunAction("ConfigMgrClient", "ClientInstalledComponents", parameters);

            // Only the current run clears Executing, so a superseded run that finishes later does
            // not mark a newer run as done.
            if (client == _currentClient)
                this.Executing = false;
        }

        /// <summary>
        /// Groups failures by message text: the first device with a message creates an Error row,
        /// and later devices are appended to it.
        /// </summary>
        private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _currentClient)
                    return;
                string hostName = e.InputParameters["ComputerName"] as string;
                string ip = e.InputParameters["IPAddress"] as string;
                uint? resourceID = e.InputParameters["ResourceID"] as uint?;
                
                string domain = "";
                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(new ErrorDevice()
                    {
                        ComputerName = hostName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceID,
                    });
                }
                else
                {
                    var error = new Error()
                    {
                        ErrorMessage = e.ErrorMessage,
                        ErrorUrl = e.ErrorURL,
                    };
                    error.Devices.Add(new ErrorDevice()
                    {
                        ComputerName = hostName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceID,
                    });

                    dictErrors.Add(e.ErrorMessage, error);
                    this.Errors.Add(error);
                }
            });
        }

        /// <summary>
        /// Merges one device's component result into a Component row, creating the row the first
        /// time its name and version are seen.
        /// </summary>
        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var component = e.Result as ConfigMgrClientComponent;

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _currentClient)
                    return;
                string hostName = e.InputParameters["ComputerName"] as string;
                string ip = e.InputParameters["IPAddress"] as string;
                uint? resourceID = e.InputParameters["ResourceID"] as uint?;

                string key = GetKey(component);
                var device = new Component.ComponentDevice(this)
                {
                    ComputerName = hostName,
                    IP = ip,
                    Domain = "",
                    ResourceID = resourceID,
                    Enabled = component.Enabled,
                    Parameters = e.InputParameters,
                };

                if (dictComponents.TryGetValue(key, out var existingComponent))
                {

                    device.Parent = existingComponent;
                    dictComponents[key].Items.Add(device);
                }
                else
                {
                    // The version is stored as text, or as null when the component reports none.
                    var componentAgg = new Component(this)
                    {
                        Name = component.DisplayName,
                        Version = component.ComponentVersion?.ToString(),
                    };
                    device.Parent = componentAgg;
                    componentAgg.Items.Add(device);
                    this.Items.Add(componentAgg);


                    dictComponents.Add(key, componentAgg);
                }
            });
        }

        /// <summary>
        /// The key is the name followed by the version text, with no separator; a null version adds
        /// nothing. Example: name Agent with version 5.0 gives Agent5.0. The dictionary compares
        /// keys case-sensitively, so agent and Agent form separate rows.
        /// </summary>
        private string GetKey(ConfigMgrClientComponent component)
        {
            return component.DisplayName + component.ComponentVersion?.ToString();
        }

        /// <summary>
        /// Hands only the top-level Component rows to CsvExporter under the name Components, with
        /// ComponentDevice given as the second type argument.
        /// </summary>
        private void ExportToCsv()
        {
            CsvExporter.Export<Component, Component.ComponentDevice>("Components", Items.OfType<Component>());
        }
    }
}
