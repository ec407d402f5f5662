/*
 * Lists installed drivers across several computers. A driver that matches on class, ID, name,
 * date, version, signing and state is shown as one row, with a child device row for each computer
 * that reported it. Refresh resets state and creates a new client on the calling thread, then runs
 * the "GetDrivers" action inside Task.Run. Progress and error events are applied on the
 * dispatcher, and only those from _activeClient are used. The Enable and Disable buttons collect
 * the checked child rows and send "SetDeviceState" through a separate results window; closing that
 * window triggers a new Refresh. Export CSV writes the grouped rows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Common;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.Drivers;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Common.Reactive;
using Plugin.Device.ConsoleTools.SystemInformation;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation
{
    class DriversView : SystemInformationViewBase
    {
        readonly IPluginServiceProvider _serviceProvider;
        readonly IList<ConfigMgrObject> _computers;
        /// <summary>
        /// Kept only to pass on to the results window that SetDeviceStatusAsync opens.
        /// </summary>
        readonly string _siteCode;
        readonly string _smsProvider;

        /// <summary>
        /// Maps GetDriverKey strings to the grouped rows that are also in Items, so a repeated
        /// driver adds a child row instead of a new group.
        /// </summary>
        Dictionary<string, InstalledDriver> dictDrivers = new Dictionary<string, InstalledDriver>();
        /// <summary>
        /// Keyed by exact error message text. The values are the same Error objects shown in
        /// Errors.
        /// </summary>
        Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// The client of the latest refresh. Events whose sender is any other client are ignored.
        /// </summary>
        IObvilixClient _activeClient;

        public DriversView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers,
            string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus,
            Obvilix.Analytics.IAnalyticsClient analyticsClient)
            : base(smsProvider, siteCode, analyticsClient, useLicenseStatus: true,
                enterpriseLicenseStatus: enterpriseLicenseStatus, computers.Count)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _siteCode = siteCode;
            _smsProvider = smsProvider;

            // Tab Name
            Name = "Drivers";

            // Tab Image
            ImageResourceKey = "DriverIcon";

            // Tab Button Commands
            Button1Commands = new List<ButtonCommand>
            {
                new ButtonCommand
                {
                    Name = "Enable",
                    Command = new Windows.Input.Command(() => SetDeviceStatusAsync(true), true)
                },
            };

            // Tab Button Commands
            Button2Commands = new List<ButtonCommand>
            {
                new ButtonCommand
                {
                    Name = "Disable",
                    Command = new Windows.Input.Command(() => SetDeviceStatusAsync(false), true)
                },
            };

            // Export CSV is supplied as a custom control rather than a button command list. Its
            // DataContext is then set to this view.
            System.Windows.Controls.Button csvButton = new System.Windows.Controls.Button()
            { Content = "Export CSV", Width = 120 };
            csvButton.Command = new Windows.Input.Command(this.ExportToCsv, true);
            System.Windows.Controls.UserControl usc = new System.Windows.Controls.UserControl() { Content = csvButton };
            this.CustomControl = usc;

            this.CustomControl.DataContext = this;

            // Button Commands are Required
            RefreshCommand = new RelayCommand(Refresh);
        }

        // Button Commands are Required
        public override ICommand RefreshCommand { get; }

        public override void Refresh()
        {
            // Once the View has Refreshed once the Refresh buttons will be enabled 
            HasRefreshed = true;

            base.Refresh();

            // Unlike the disk tab, the reset below does not go through the dispatcher; it runs
            // directly on whichever thread calls Refresh, including the results window's Closed
            // handler.
            Executing = true;

            IObvilixClient client = _serviceProvider.ClientFactory.CreateClient();
            // Assigned before the task starts, so this client's events pass the filter and any
            // older client's events are dropped from here on.
            _activeClient = client;
            Items.Clear();
            dictDrivers.Clear();
            Errors.Clear();
            dictErrors.Clear();

            if (!DisabledDueToLicense)
            {
                IsMainContentEnabled = true;
            }

            // Run the query in background to not lock up the Admin Console UI
            Task.Run(async () =>
            {

                // One parameter dictionary per computer. The handlers read the same ResourceID,
                // ComputerName and IPAddress keys back from e.InputParameters.
                List<Dictionary<string, object>> computers = new List<Dictionary<string, object>>();
                foreach (var computer in _computers)
                {
                    computers.Add(new Dictionary<string, object>
                    {
                        ["ResourceID"] = computer.ResourceID,
                        ["ComputerName"] = computer.Name,
                        ["IPAddress"] = computer.IpAddress
                    });
                }

                // The handlers are attached before RunAction so no early event is lost. Old
                // clients stay attached but are filtered out by _activeClient.
                client.ActionProgress += Client_ActionProgress;
                client.ActionError += Client_ActionError;
                await client.RunAction(plugin: "SystemInformation", action: "GetDrivers", parameters: computers);
                // Runs on a pool thread after the action completes. Executing is cleared only if
                // no newer refresh has replaced this client.
                if (client == _activeClient)
                {
                    Executing = false;
                }
            });
        }

        /// <summary>
        /// Same grouping as for drivers: one Error per distinct message, with one ErrorDevice per
        /// failing computer. Domain is always empty here.
        /// </summary>
        private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                var computerName = e.InputParameters["ComputerName"] as string;
                var ip = e.InputParameters["IPAddress"] as string;
                var resourceID = e.InputParameters["ResourceID"] as uint?;

                var domain = "";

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
                        Domain = "",
                        IP = ip,
                        ResourceID = resourceID
                    });
                    dictErrors.Add(e.ErrorMessage, error);
                    Errors.Add(error);
                }

            });
        }

        /// <summary>
        /// Each event carries one driver from one computer. If the same driver is reported by PC01
        /// and PC02, the result is one InstalledDriver row with two Device children.
        /// </summary>
        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var driver = e.Result as DeviceDriver;

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                var computerName = e.InputParameters["ComputerName"] as string;
                var ip = e.InputParameters["IPAddress"] as string;
                var resourceID = e.InputParameters["ResourceID"] as uint?;

                var driverKey = GetDriverKey(driver);
                // Known driver: only a child row for this computer is added, and the group's own
                // fields stay as first recorded.
                if (dictDrivers.TryGetValue(driverKey, out var installDriver))
                {
                    installDriver.Items.Add(new Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.Drivers.Device(this)
                    {
                        ResourceID = resourceID,
                        ComputerName = computerName,
                        IP = ip,
                        Parent = installDriver,
                        Parameters = e.InputParameters
                    });
                }
                else
                {
                    // First sighting of this driver: it becomes the group row, and its Key is
                    // stored with it.
                    var installDriverNew = new InstalledDriver(this)
                    {
                        DeviceClass = driver.DeviceClass,
                        DeviceID = driver.DeviceID,
                        DeviceName = driver.DeviceName,
                        DriverDate = driver.DriverDate,
                        DriverVersion = driver.DriverVersion,
                        IsSigned = driver.IsSigned,
                        DeviceState = driver.DeviceState,
                        Key = driverKey
                    };
                    installDriverNew.Items.Add(new Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.Drivers.Device(this)
                    {
                        ResourceID = resourceID,
                        ComputerName = computerName,
                        IP = ip,
                        Parent = installDriverNew,
                        Parameters = e.InputParameters
                    });
                    dictDrivers.Add(driverKey, installDriverNew);
                    Items.Add(installDriverNew);
                }
            });
        }
        /// <summary>
        /// Builds one parameter set per checked device row; a null or false IsChecked is skipped.
        /// For example, driver X checked on PC01 and PC02 plus driver Y on PC01 gives three entries
        /// and the label "2 device(s) on 2 computer(s)". Devices are counted by distinct DeviceID,
        /// so groups that differ only in version count once. With nothing checked, the window still
        /// opens with zero counts and an empty parameter list.
        /// </summary>
        private async void SetDeviceStatusAsync(bool enable)
        {
            List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>();
            HashSet<string> deviceIds = new HashSet<string>();
            HashSet<string> computers = new HashSet<string>();
            foreach (InstalledDriver driver in Items)
            {
                foreach (Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.Drivers.Device device in driver.Items)
                {
                    if (device.IsChecked == true)
                    {
                        deviceIds.Add(driver.DeviceID);
                        computers.Add(device.ComputerName);

                        parameters.Add(new Dictionary<string, object>
                        {
                            ["ComputerName"] = device.ComputerName,
                            ["DeviceID"] = driver.DeviceID,
                            ["Enabled"] = enable
                        });
                    }
                }
            }

            var resultsGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            resultsGrid.Title = enable ? "Enable Devices" : "Disable Devices";
            resultsGrid.TopLabel = $"{(enable ? "Enabling" : "Disabling")} {deviceIds.Count} device(s) on {computers.Count} computer(s)";
            resultsGrid.SmsProvider = _smsProvider;
            resultsGrid.SiteCode = _siteCode;
            // Attached before Show, so closing the window always reloads the list to show the new
            // device states.
            resultsGrid.Closed += (s, e) =>
            {
                Refresh();
            };

            // The action is started only after the task returned by Show completes, and it is not
            // awaited here.
            await resultsGrid.Show();

            resultsGrid.RunAction("SystemInformation", "SetDeviceState", parameters);
        }

        /// <summary>
        /// Joins all seven fields with colons, so a difference in any of them produces a separate
        /// row. For example, the same DeviceID with version 1.0 on one computer and 2.0 on another
        /// gives two groups.
        /// </summary>
        private static string GetDriverKey(DeviceDriver driver)
        {
            return $"{driver.DeviceClass}:{driver.DeviceID}:{driver.DeviceName}" +
                $":{driver.DriverDate}:{driver.DriverVersion}:{driver.IsSigned}" +
                $":{driver.DeviceState}";
        }

        private void ExportToCsv()
        {
            // Exports only the grouped InstalledDriver rows in Items.
            CsvExporter.Export("Drivers", Items.OfType<InstalledDriver>());
        }
    }
}
