/*
 * Shows Windows Defender status for a set of ConfigMgr computers. Devices that report identical
 * Defender settings are grouped under one expandable row, and failures are collected by error
 * message. Refresh starts a background thread that creates a fresh client, clears the grids on the
 * UI thread and runs GetDefenderStatus with one parameter set per computer. Results and errors
 * arrive through event handlers that marshal onto the dispatcher and drop anything not sent by the
 * current client. The scan and definition-update buttons check a permission, gather the checked
 * devices from every group and hand them to a two-grid results window that runs the matching
 * action.
 */
using Plugin.Device.Security.RemoteWindowsSecurity;
using Obvilix.Analytics;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.DataStructures;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugins.SCEP.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.Defender
{
    internal class DefenderView : RemoteWindowsSecurityViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;
        private readonly string _smsProvider;
        private readonly string _siteCode;

        /// <summary>
        /// Stores the provider, computer list and site connection details for later refreshes and
        /// actions. The three button commands act on whatever devices are checked at the moment
        /// they are clicked.
        /// </summary>
        public DefenderView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient) : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;
            Name = "Defender";
            ImageResourceKey = "Antivirus";
            Button1Commands = new List<IButtonCommand>()
            {
                new ButtonCommand()
                {
                    Name = "Quick Scan",
                    Command = new Windows.Input.Command(this.QuickScan)
                },
                new ButtonCommand()
                {
                    Name = "Full Scan",
                    Command = new Windows.Input.Command(this.FullScan)
                },
                new ButtonCommand()
                {
                    Name = "Update Definitions",
                    Command = new Windows.Input.Command(this.UpdateDefs)
                }
            };
            RefreshCommand = new RelayCommand(this.Refresh);

        }

        public override ICommand RefreshCommand { get; }

        /// <summary>
        /// Quick and full scan differ only in the ScanType they pass on. That value ends up in each
        /// device's parameters and in the window text.
        /// </summary>
        private void QuickScan()
        {
            FullQuickScan(ScanType.QuickScan);
        }

        private void FullScan()
        {
            FullQuickScan(ScanType.FullScan);
        }

        /// <summary>
        /// The permission check comes first, so a user without StartDefenderScan sees only the
        /// error box and no results window opens.
        /// </summary>
        private async void FullQuickScan(ScanType scanType)
        {
            if (!await _serviceProvider.PermissionService.UserHasPermission("SCEP", "StartDefenderScan"))
            {
                MessageBox.Show("Insufficient Obvilix Permissions", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            List<Dictionary<string, object>> devices = new List<Dictionary<string, object>>();
            // ToList takes a snapshot of the groups and of their devices, so the loops read a
            // fixed copy rather than the live collections. Only devices whose IsChecked is exactly
            // true are sent; a null value counts as unchecked.
            foreach (DefenderSettings defenderSetting in this.Items.ToList().Cast<DefenderSettings>())
            {
                foreach (Device device in defenderSetting.Items.ToList().Cast<Device>())
                {
                    if (device.IsChecked == true)
                        devices.Add(new Dictionary<string, object>()
                        {
                            {"ComputerName", device.ComputerName },
                            { "ScanType", scanType }
                        });
                }
            }
            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            // Both labels are chosen from scanType: FullScan reads "Full" and every other value
            // reads "Quick". With three checked devices the label reads "Starting Quick Scan for 3
            // computers". The count can be zero, and the window still opens.
            twoGrid.Title = $"Start {(scanType == ScanType.FullScan ? "Full" : "Quick")} Scan";
            twoGrid.TopLabel = $"Starting {(scanType == ScanType.FullScan ? "Full" : "Quick")} Scan for {devices.Count} computers";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;
            // The window is shown before RunAction is called, and RunAction is not awaited, so
            // this method returns while the window carries out the per-device action.
            await twoGrid.Show();
            twoGrid.RunAction("SCEP", "StartDefenderScan", devices);
        }

        /// <summary>
        /// Same flow as the scan methods, but gated on UpdateSCEPDefinitions. Each checked device
        /// sends only its ComputerName, with no scan type.
        /// </summary>
        private async void UpdateDefs()
        {
            if (!await _serviceProvider.PermissionService.UserHasPermission("SCEP", "UpdateSCEPDefinitions"))
            {
                MessageBox.Show("Insufficient Obvilix Permissions", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            List<Dictionary<string, object>> devices = new List<Dictionary<string, object>>();
            foreach (DefenderSettings defenderSetting in this.Items.ToList().Cast<DefenderSettings>())
            {
                foreach (Device device in defenderSetting.Items.ToList().Cast<Device>())
                {
                    if (device.IsChecked == true)
                        devices.Add(new Dictionary<string, object>()
                        {
                            {"ComputerName", device.ComputerName }
                        });
                }
            }
            var twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Update Definitions";
            twoGrid.TopLabel = $"Updating Definitions for {devices.Count} computers";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;
            await twoGrid.Show();
            twoGrid.RunAction("SCEP", "UpdateSCEPDefinitions", devices);
        }

        /// <summary>
        /// Maps the key from GetDefenderKey to the group row already added to Items. Later devices
        /// with identical settings join that row instead of creating a new one.
        /// </summary>
        private Dictionary<string, DefenderSettings> dictDefenderSettings = new Dictionary<string, DefenderSettings>();

        /// <summary>
        /// Maps an error message to its Error row, so every device that fails with the same text is
        /// listed under one entry.
        /// </summary>
        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// Holds the client of the most recent refresh. The handlers compare each event's sender
        /// with it to discard results from refreshes that have been superseded.
        /// </summary>
        private IObvilixClient _activeClient;

        public override void Refresh()
        {
            // Marks the view as loaded and lets the base class run its refresh before the query
            // thread starts. The query runs on a background thread so the console stays responsive
            // and the thread does not keep the process alive.
            HasRefreshed = true;
            base.Refresh();
            new System.Threading.Thread(this.refreshBackground)
            {
                IsBackground = true
            }.Start();
        }


        /// <summary>
        /// Each call creates its own client. Setting _activeClient and clearing the grids run
        /// synchronously on the UI thread before the action starts, so the lists are empty before
        /// any result from this client is handled.
        /// </summary>
        private async void refreshBackground()
        {
            Executing = true;
            var client = _serviceProvider.ClientFactory.CreateClient();
            Application.Current.Dispatcher.Invoke(() =>
            {
                _activeClient = client;
                Items.Clear();
                dictDefenderSettings.Clear();
                Errors.Clear();
                dictErrors.Clear();
                IsMainContentEnabled = true;
            });
            // Each computer becomes one parameter set. The handlers read ComputerName, IPAddress
            // and ResourceID back from the event's InputParameters to tell which device a result
            // or error belongs to.
            List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>();
            foreach (var computer in _computers)
            {
                parameters.Add(new Dictionary<string, object>()
                {
                    { "ResourceID", computer.ResourceID },
                    { "ComputerName", computer.Name },
                    { "IPAddress", computer.IpAddress }
                });
            }
            // The handlers are attached before RunAction starts, so no event from this run is
            // missed.
            client.ActionProgress += Client_ActionProgress;
            client.ActionError += Client_ActionError;

            await client.RunAction("SCEP", "GetDefenderStatus", parameters);
            // Only a refresh that is still current clears Executing. An older run that finishes
            // late leaves the busy flag of the newer run in place.
            if (client == _activeClient)
            {
                Executing = false;
            }
        }

        /// <summary>
        /// Turns one per-computer status result into a device row. The settings key is computed on
        /// the event's thread. Everything that touches the bound collections runs inside
        /// Dispatcher.Invoke.
        /// </summary>
        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var defender = e.Result as Obvilix.RightClickTools.Plugins.SCEP.Abstractions.DefenderSettings;
            var defKey = GetDefenderKey(defender);
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                string computerName = e.InputParameters["ComputerName"] as string;
                string ip = e.InputParameters["IPAddress"] as string;
                uint? resourceid = e.InputParameters["ResourceID"] as uint?;
                // If another computer already reported the same settings key, the device is added
                // under that group. Otherwise a new group is built from this result's values. Each
                // protection flag reads Enabled only when it is exactly true, so false and null
                // both read Disabled.
                if (dictDefenderSettings.TryGetValue(defKey, out DefenderSettings defenderSettings))
                {
                    defenderSettings.Items.Add(new Device(this)
                    {
                        ResourceID = resourceid,
                        ComputerName = computerName,
                        IP = ip,
                        LastFullScan = defender.LastFullScan,
                        LastQuickScan = defender.LastQuickScan,
                        LastSignatureUpdate = defender.LastSignatureUpdate,
                        Parent = defenderSettings,
                        Parameters = e.InputParameters
                    });
                }
                else
                {
                    var set = new DefenderSettings(this)
                    {
                        DefenderClientVersion = defender.DefenderClientVersion,
                        EngineVersion = defender.EngineVersion,
                        ProtectionEnabled = defender.ProtectionEnabled == true ? "Enabled" : "Disabled",
                        RealTimeProtectionEnabled = defender.RealTimeProtectionEnabled == true ? "Enabled" : "Disabled",
                        SignatureVersion = defender.SignatureVersion,

                    };
                    set.Items.Add(new Device(this)
                    {
                        ResourceID = resourceid,
                        ComputerName = computerName,
                        IP = ip,
                        LastFullScan = defender.LastFullScan,
                        LastQuickScan = defender.LastQuickScan,
                        LastSignatureUpdate = defender.LastSignatureUpdate,
                        Parent = set,
                        Parameters = e.InputParameters
                    });
                    // The group is added to the dictionary and to Items together, which keeps the
                    // two in step until the next refresh clears both.
                    dictDefenderSettings.Add(defKey, set);
                    base.Items.Add(set);
                }
            });
        }

        /// <summary>
        /// Joins the five settings values with colons, so two computers share a group only when
        /// every value matches. For example, protection on and real-time protection off give a key
        /// starting "True:False:". When DefenderClientVersion is null the key is the empty string,
        /// so all such results fall into a single group.
        /// </summary>
        public string GetDefenderKey(Obvilix.RightClickTools.Plugins.SCEP.Abstractions.DefenderSettings defender)
        {
            if (defender.DefenderClientVersion != null)
            {
               return $"{defender.ProtectionEnabled}:{defender.RealTimeProtectionEnabled}:{defender.DefenderClientVersion}:{defender.SignatureVersion}:{defender.EngineVersion}";
            }
            return "";
        }

        /// <summary>
        /// Runs once for each computer the action failed on. Errors from a stale client are
        /// dropped, and each device is attached to the Error row for its exact message.
        /// </summary>
        private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                string computerName = e.InputParameters["ComputerName"] as string;
                string ip = e.InputParameters["IPAddress"] as string;
                uint? resourceid = e.InputParameters["ResourceID"] as uint?;
                // Every error device gets an empty domain.
                string domain = "";

                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(new ErrorDevice()
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceid
                    });
                }
                else
                {

                    // The URL of the first error seen with this message is kept for the whole
                    // group.
                    var error = new Error()
                    {
                        ErrorMessage = e.ErrorMessage,
                        ErrorUrl = e.ErrorURL
                    };
                    error.Devices.Add(new ErrorDevice()
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceid
                    });
                    dictErrors.Add(e.ErrorMessage, error);
                    Errors.Add(error);
                }
            });
        }

    }
}
