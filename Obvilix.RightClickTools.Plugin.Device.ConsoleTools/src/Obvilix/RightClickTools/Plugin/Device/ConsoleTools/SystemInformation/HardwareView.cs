/*
 * Collects general hardware information for a set of computers and shows it grouped by model.
 * Refresh starts a background thread that creates a new client, clears the shown data on the UI
 * thread and sends one parameter row per computer to the SystemInformation/GetGeneralInformation
 * action. Each progress result is filed on the UI thread under an HWModel keyed by its model
 * string, and each error under an Error keyed by its message. The shared field _activeClient lets
 * both handlers and the final Executing reset ignore a client that a later Refresh has replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using System.Threading;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System.Windows.Input;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.Hardware;
using Plugin.Device.ConsoleTools.SystemInformation;
using Obvilix.Windows.Input;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Analytics;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation
{
    internal class HardwareView : SystemInformationViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;

        /// <summary>
        /// Maps a model string to the HWModel already in Items, so later computers of the same
        /// model join that row instead of adding a second one; it is cleared together with Items so
        /// the two stay in step.
        /// </summary>
        private Dictionary<string, HWModel> dictHW = new Dictionary<string, HWModel>();
        /// <summary>
        /// Maps an error message to the Error already in Errors, so every computer failing with the
        /// same message is listed under one entry.
        /// </summary>
        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// Written only on the UI thread; each handler compares it with the sender, and
        /// refreshBackground compares it with its own client after RunAction.
        /// </summary>
        private IObvilixClient _activeClient;

        public HardwareView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers,
            string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient)
            : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;

            this.Name = "Hardware";
            this.ImageResourceKey = "ComputerIcon";

            this.Button1Commands = new List<IButtonCommand>
            {
                new ButtonCommand { Name = "Export CSV", Command = new Command(() => { ExportToCsv(); }) }
            };

            // Ties the refresh command to Refresh, which is declared to run without arguments.
            this.RefreshCommand = new RelayCommand(Refresh);
        }

        public override ICommand RefreshCommand { get; }

        public override void Refresh()
        {
            HasRefreshed = true;

            base.Refresh();

            // The fetch runs off the UI thread; IsBackground means this thread does not keep the
            // process alive on exit.
            var thread = new Thread(refreshBackground);
            thread.IsBackground = true;
            thread.Start();
        }

        private async void refreshBackground()
        {
            Executing = true;

            // A fresh client per refresh gives each run its own identity, which the sender checks
            // in the handlers rely on.
            var client = _serviceProvider.ClientFactory.CreateClient();
            // Awaited so that Items, Errors and the lookup dictionaries are cleared before the
            // handlers are subscribed below, so no new result is wiped by the clear.
            await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                _activeClient = client;
                // Clear any previous data
                Items.Clear();
                dictHW.Clear();
                Errors.Clear();
                dictErrors.Clear();

                // Enable the front end
                if (!DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }
            });

            // Build up data to send through to the service
            var computerList = new List<Dictionary<string, object>>();
            // Each row carries ResourceID, ComputerName and IPAddress; the handlers read these
            // same keys back from e.InputParameters.
            foreach (var computer in _computers)
            {
                var computerRow = new Dictionary<string, object>
                {
                    { "ResourceID",  computer.ResourceID },
                    { "ComputerName", computer.Name },
                    { "IPAddress", computer.IpAddress }
                };

                computerList.Add(computerRow);
            }

            client.ActionProgress += Client_ActionProgress;
            client.ActionError += Client_ActionError;

            // Send in the computer data to the service
            await client.RunAction("SystemInformation", "GetGeneralInformation", computerList);

            // Only the newest run clears Executing: if run A finishes after run B has started,
            // client A no longer equals _activeClient and Executing stays true until B finishes.
            if (client == _activeClient)
            {
                Executing = false;
            }
        }

        private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                // The as casts give null rather than throwing when a value has another type; a
                // ResourceID that is not a boxed uint becomes null.
                var computerName = e.InputParameters["ComputerName"] as string;
                var ip = e.InputParameters["IPAddress"] as string;
                var resourceID = e.InputParameters["ResourceID"] as uint?;
                // Error events carry no domain here, so each error device gets an empty domain.
                var domain = "";

                // Groups by message text: three computers failing with the same message give one
                // Error with three devices, whose ErrorUrl comes from the first event.
                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(new ErrorDevice
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceID
                    });
                }
                else
                {
                    var error = new Error
                    {
                        ErrorMessage = e.ErrorMessage,
                        ErrorUrl = e.ErrorURL
                    };

                    error.Devices.Add(new ErrorDevice
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceID
                    });

                    dictErrors.Add(e.ErrorMessage, error);
                    Errors.Add(error);
                }
            });
        }

        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            // The cast runs on the calling thread; only the UI updates are marshalled through the
            // dispatcher.
            var info = e.Result as GeneralSystemInformation;

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                var computerName = e.InputParameters["ComputerName"] as string;
                var ip = e.InputParameters["IPAddress"] as string;
                var resourceID = e.InputParameters["ResourceID"] as uint?;

                HWModel model;
                // Grouping is by info.Model alone, so the Manufacturer shown for a model comes
                // from the first computer reported with it.
                if (dictHW.TryGetValue(info.Model, out model))
                {
                    // Parent links the device back to its model row, and Parameters keeps the
                    // input row the service received for this computer.
                    model.Items.Add(new HWDevice(this)
                    {
                        BiosReleaseDate = info.BIOSReleaseDate,
                        BiosVersion = info.BIOSVersion,
                        ComputerName = computerName,
                        IP = ip,
                        Domain = info.Domain,
                        MacAddress = info.MacAddress,
                        ResourceID = resourceID,
                        SerialNumber = info.SerialNumber,
                        Parent = model,
                        Parameters = e.InputParameters
                    });
                }
                else
                {
                    var manufacturer = new HWModel(this)
                    {
                        Manufacturer = info.Manufacturer,
                        Model = info.Model
                    };

                    manufacturer.Items.Add(new HWDevice(this)
                    {
                        BiosReleaseDate = info.BIOSReleaseDate,
                        BiosVersion = info.BIOSVersion,
                        ComputerName = computerName,
                        Domain = info.Domain,
                        IP = ip,
                        ResourceID = resourceID,
                        MacAddress = info.MacAddress,
                        SerialNumber = info.SerialNumber,
                        Parent = manufacturer,
                        Parameters = e.InputParameters
                    });

                    // Index and tree are updated together so the next device of this model takes
                    // the branch above.
                    dictHW.Add(info.Model, manufacturer);

                    this.Items.Add(manufacturer);   
                }
            });
        }

        private void ExportToCsv()
        {
            // Only HWModel rows in Items are passed on, with their devices exported under the name
            // HWModel.
            var filteredResults = Items.OfType<HWModel>();
            CsvExporter.Export<HWModel, HWDevice>("HWModel", filteredResults);
        }

    }
}
