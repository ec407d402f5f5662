/*
 * Shows battery information for a set of computers, grouped by battery name, and exports it to
 * CSV. Refresh creates a new client on a background thread, makes it the active client and clears
 * the lists on the UI dispatcher. It then runs the SystemInformation GetBatteryInformation action
 * with one parameter set per computer. Progress and error events are handled on the dispatcher and
 * dropped unless they come from the active client. Each battery name gets one row holding its
 * type, with a child row per device carrying that device's availability, condition, charge and
 * status; errors are grouped by message.
 */
using Plugin.Device.ConsoleTools.SystemInformation;
using Obvilix.Analytics;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Common.Extensions;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.Batteries;
using Obvilix.Windows.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation
{
    class BatteriesView : SystemInformationViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;

        /// <summary>
        /// Maps a battery name to its row in Items; batteries with the same name on different
        /// devices share one row.
        /// </summary>
        private Dictionary<string, Battery> dictBatteries = new Dictionary<string, Battery>();
        /// <summary>
        /// Maps an error message to its row in Errors so devices with identical failures are
        /// grouped.
        /// </summary>
        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// Client of the latest refresh; handlers drop events whose sender is any other client.
        /// </summary>
        private IObvilixClient _activeClient;

        public BatteriesView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient)
            : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus, computers.Count)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;

            Name = "Batteries";
            ImageResourceKey = "BatteryIcon";

            this.Button1Commands = new List<IButtonCommand>()
            {
                new ButtonCommand()
                {
                    Name = "Export CSV",
                    Command = new Command(ExportToCsv, true)
                }
            };

            RefreshCommand = new RelayCommand(Refresh);
        }

        public override ICommand RefreshCommand { get; }

        /// <summary>
        /// Lets the base class reset first, then runs the query on a background thread that does
        /// not hold the process open.
        /// </summary>
        public override void Refresh()
        {
            HasRefreshed = true;

            base.Refresh();

            Thread t = new Thread(refreshBackground);
            t.IsBackground = true;

            t.Start();
        }

        private async void refreshBackground()
        {
            Executing = true;

            var client = _serviceProvider.ClientFactory.CreateClient();
            // Clearing runs on the dispatcher alongside the handlers that fill these collections,
            // so the dictionaries and their rows are reset in one step.
            await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                _activeClient = client;
                Items.Clear();
                dictBatteries.Clear();

                Errors.Clear();
                dictErrors.Clear();

                if (!DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }
            });

            // The handlers read ComputerName, IPAddress and ResourceID back from
            // e.InputParameters, so these key names must match theirs.
            List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>();

            foreach (var computer in _computers)
            {
                parameters.Add(new Dictionary<string, object>()
                {
                    ["ResourceID"] = computer.ResourceID,
                    ["ComputerName"] = computer.Name,
                    ["IPAddress"] = computer.IpAddress
                });
            }

            // No completion handler is attached here; main content is enabled only in the
            // dispatcher call above. Handlers stay attached, and stale clients are filtered by the
            // sender check.
            client.ActionProgress += Client_ActionProgress;
            client.ActionError += Client_ActionError;

            await client.RunAction("SystemInformation", "GetBatteryInformation", parameters);

            // Only the active client's run clears Executing, so a newer refresh keeps its busy
            // state.
            if (client == _activeClient)
            {
                Executing = false;
            }
        }

        /// <summary>
        /// The first device with a given message creates an Error row in both dictErrors and
        /// Errors; later ones are appended to its Devices. Domain is always empty.
        /// </summary>
        private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                var computerName = ((Dictionary<string, object>)e.InputParameters)["ComputerName"] as string;
                var ip = ((Dictionary<string, object>)e.InputParameters)["IPAddress"] as string;
                uint? resId = ((Dictionary<string, object>)e.InputParameters)["ResourceID"] as uint?;
                var domain = "";

                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(new ErrorDevice() { ComputerName = computerName, Domain = domain, IP = ip, ResourceID = resId });
                }
                else
                {
                    Error error = new Error()
                    {
                        ErrorMessage = e.ErrorMessage,
                        ErrorUrl = e.ErrorURL
                    };

                    error.Devices.Add(new ErrorDevice() { ComputerName = computerName, Domain = domain, IP = ip, ResourceID = resId });

                    dictErrors.Add(e.ErrorMessage, error);
                    Errors.Add(error);
                }
            });
        }

        /// <summary>
        /// Each progress event carries one battery reported by one device.
        /// </summary>
        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var battery = e.Result as Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions.Battery;

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                var computerName = ((Dictionary<string, object>)e.InputParameters)["ComputerName"] as string;
                var ip = ((Dictionary<string, object>)e.InputParameters)["IPAddress"] as string;
                uint? resId = ((Dictionary<string, object>)e.InputParameters)["ResourceID"] as uint?;

                // Grouping is by BatteryName alone, so a row keeps the Type of the first device
                // that reported that name; each device's own readings go on its child row.
                if (dictBatteries.TryGetValue(battery.BatteryName, out var existingItem))
                {
                    existingItem.Items.Add(new Batteries.Device(this)
                    {
                        ResourceID = resId,
                        ComputerName = computerName,
                        IP = ip,
                        Availability = battery.BatteryAvailability,
                        Condition = battery.BatteryCondition,
                        EstimatedChargeRemaining = battery.EstimatedChargeRemaining,
                        Status = battery.BatteryStatus,
                        Parent = existingItem,
                        Parameters = (Dictionary<string, object>)e.InputParameters
                    });
                }
                else
                {
                    var newItem = new Battery(this)
                    {
                        Name = battery.BatteryName,
                        Type = battery.BatteryType
                    };

                    newItem.Items.Add(new Batteries.Device(this)
                    {
                        ResourceID = resId,
                        ComputerName = computerName,
                        IP = ip,
                        Availability = battery.BatteryAvailability,
                        Condition = battery.BatteryCondition,
                        EstimatedChargeRemaining = battery.EstimatedChargeRemaining,
                        Status = battery.BatteryStatus,
                        Parameters = (Dictionary<string, object>)e.InputParameters
                    });

                    // Added to the dictionary and to Items together so later devices with the same
                    // battery name join this row.
                    dictBatteries.Add(battery.BatteryName, newItem);
                    Items.Add(newItem);
                }

            });
        }

        private void ExportToCsv()
        {
            // Only Battery rows are exported, each with its Device children.
            var displayItems = Items.OfType<Battery>();

            CsvExporter.Export<Battery, Batteries.Device>("Battery", displayItems);
        }
    }
}
