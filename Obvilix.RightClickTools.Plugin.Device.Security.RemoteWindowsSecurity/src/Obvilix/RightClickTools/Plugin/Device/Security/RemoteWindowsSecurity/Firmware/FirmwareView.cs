/*
 * Reports UEFI and Secure Boot status for the selected computers, and can run a Secure Boot
 * scheduled task on the computers the user has checked. Refresh follows the same pattern as the
 * firewall view. A worker thread creates a fresh client, clears the grid and dictionaries on the
 * UI thread, and sends one entry per computer to "GetUefiSecureBootStatus". It drops events whose
 * sender is not the active client. Results are grouped into Firmware rows keyed by UEFI state,
 * Secure Boot state and certificate status, with one child row per computer. The button gathers
 * the checked child rows from Items, so it acts on the results of the latest refresh.
 */
using Plugin.Device.Security.RemoteWindowsSecurity;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugins.WindowsSecurity.Abstractions;
using Obvilix.WPF.Wizard;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.Firmware
{
    class FirmwareView : RemoteWindowsSecurityViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider = null;

        private readonly IList<ConfigMgrObject> _computers = null;

        private readonly string _smsProvider;

        private readonly string _siteCode;

        /// <summary>
        /// Maps a GetFirmwareKey string to its Firmware row in Items. It is cleared together with
        /// Items on refresh.
        /// </summary>
        private Dictionary<string, Firmware> dictFirmwareItems = new Dictionary<string, Firmware>();

        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        private IObvilixClient _activeClient;

        public FirmwareView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, Analytics.IAnalyticsClient analyticsClient) : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus: enterpriseLicenseStatus)
        {
            this._serviceProvider = serviceProvider;
            this._computers = computers;
            this._smsProvider = smsProvider;
            this._siteCode = siteCode;

            Name = "Firmware";
            ImageResourceKey = "Firmware";

            // The single button entry. It calls RunScheduledTask on the checked child rows.
            Button1Commands = new List<IButtonCommand>
            {
                new ButtonCommand
                {
                    Name = "Run Secure Boot Task",
                    Command = new Command(RunScheduledTask)
                }
            };

            RefreshCommand = new Core.Common.Reactive.RelayCommand(Refresh);
        }

        public override ICommand RefreshCommand { get; }

        public override void Refresh()
        {
            HasRefreshed = true;
            base.Refresh();
            new System.Threading.Thread(refreshBackground) { IsBackground = true }.Start();
        }

        private async void refreshBackground()
        {
            Executing = true;

            var client = _serviceProvider.ClientFactory.CreateClient();
            System.Windows.Application.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                _activeClient = client;
                Items.Clear();
                dictFirmwareItems.Clear();
                Errors.Clear();
                dictErrors.Clear();

                // With exactly one computer selected, the main content is enabled even when
                // DisabledDueToLicense is true.
                if (_computers.Count == 1 || !DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }
            }));
            
            List<Dictionary<string, object>> input = new List<Dictionary<string, object>>();
            foreach (var computer in _computers)
            {
                input.Add(new Dictionary<string, object> { { "ResourceID", computer.ResourceID }, { "ComputerName", computer.Name }, { "IPAddress", computer.IpAddress } });
            }
            client.ActionProgress += Client_ActionProgress;
            client.ActionError += Client_ActionError;
            await client.RunAction("WindowsSecurity", "GetUefiSecureBootStatus", input);

            // A newer refresh owns Executing once it has replaced the active client, so an older
            // run does not clear it.
            if (client == _activeClient)
            {
                Executing = false;
            }
        }
        
        private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                // Checked on the dispatcher thread, where _activeClient is assigned, so results
                // from a superseded refresh are discarded.
                if (sender != _activeClient)
                {
                    return;
                }
                string computerName = e.InputParameters["ComputerName"] as string;
                string ip = e.InputParameters["IPAddress"] as string;
                uint? resourceID = e.InputParameters["ResourceID"] as uint?;
                string domain = $"";
                // Errors with identical message text share one Error entry, and each failing
                // computer is appended as an ErrorDevice.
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
                    Error error = new Error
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
            }));
        }

        public static string GetFirmwareKey(UefiSecureBoot firmware)
        {
            // A result with UefiEnabled True, SecureBootEnabled False and status text S gives
            // "True:False:S". A null status and an empty status both end the key with a colon, so
            // they share a group.
            return firmware.UefiEnabled.ToString() + ":" + firmware.SecureBootEnabled.ToString() + ":" + firmware.CertificateStatus;
        }

        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            UefiSecureBoot firmware = e.Result as UefiSecureBoot;
            System.Windows.Application.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                    if (sender != _activeClient)
                    {
                        return;
                    }
                    string computerName = e.InputParameters["ComputerName"] as string;
                    string ip = e.InputParameters["IPAddress"] as string;
                    uint? resourceID = e.InputParameters["ResourceID"] as uint?;
                    string firmwareKey = GetFirmwareKey(firmware);
                    Firmware baseItem;
                    // The group row is created only for the first computer with this key. A null
                    // or empty status is shown as "Unknown", but the key keeps the raw value.
                    if (!dictFirmwareItems.TryGetValue(firmwareKey, out baseItem))
                    {
                        baseItem = new Firmware(this)
                        {
                            UefiEnabled = firmware.UefiEnabled,
                            SecureBootEnabled = firmware.SecureBootEnabled,
                            CertificateStatus = string.IsNullOrEmpty(firmware.CertificateStatus) ? "Unknown" : firmware.CertificateStatus,
                        };
                        dictFirmwareItems.Add(firmwareKey, baseItem);
                        Items.Add(baseItem);
                    }

                    // Runs for every result, whether its group is new or already existed.
                    baseItem.Items.Add(new Device(this)
                    {
                        ResourceID = resourceID,
                        ComputerName = computerName,
                        IP = ip,
                        Parent = baseItem,
                        Parameters = e.InputParameters,
                        BiosVersion = firmware.BiosVersion,
                        UpdateEnabled = ParseAvailableUpdates(firmware.AvailableUpdates),
                        CertificateError = ParseIntToHexDword(firmware.UefiCa2023Error),
                        CertificateErrorEvent = ParseIntToHexDword(firmware.UefiCa2023ErrorEvent),
                        ConfidenceLevel = firmware.ConfidenceLevel
                    });
            }));
        }

        /// <summary>
        /// Returns null when the value is absent. Otherwise the label keeps the hex value. 0 gives
        /// "Not Ready (0x0)", 0x5944 gives "Ready To Update (0x5944)", and 0x40 gives "Other
        /// (0x40)".
        /// </summary>
        private static string ParseAvailableUpdates(int? availableUpdates)
        {
            if (availableUpdates == null)
            { 
                return null; 
            }

            string updateHex = $"0x{availableUpdates:X}";
            switch (availableUpdates)
            {
                case 0:
                    return $"Not Ready ({updateHex})";
                case 0x5944:
                    return $"Ready To Update ({updateHex})";
                default:
                    return $"Other ({updateHex})";
            }
        }

        /// <summary>
        /// Shows the value in hex and then in decimal. 255 gives "0xFF(255)". -1 gives
        /// "0xFFFFFFFF(-1)", because the X format prints the two's-complement bits of an int.
        /// </summary>
        private static string ParseIntToHexDword(int? dwordValue)
        {
            if (dwordValue == null)
            {
                return null;
            }
            return $"0x{dwordValue:X}({dwordValue})";
        }

        /// <summary>
        /// Builds one task request per checked computer, each naming the "Secure-Boot-Update" task.
        /// It returns without opening a window when no computer is checked. Otherwise it awaits the
        /// results window's Show before starting the "RunTask" action in that window.
        /// </summary>
        private async void RunScheduledTask()
        {
            List<Dictionary<string, object>> scheduledTaskParameters = new List<Dictionary<string, object>>();

            // The foreach casts each item in Items to Firmware and each child to Device, which
            // matches what Client_ActionProgress adds.
            foreach (Firmware baseItem in Items)
            {
                foreach (Device device in baseItem.Items)
                {
                    // Comparing with true skips both unchecked and indeterminate (null) rows.
                    if (device.IsChecked == true)
                    {
                        scheduledTaskParameters.Add(new Dictionary<string, object>()
                        {
                            {"ComputerName",device.ComputerName},
                            {"TaskName","Secure-Boot-Update" },
                        });
                    }
                }
            }

            if (scheduledTaskParameters.Count == 0)
            {
                return;
            }

            var twoGrid = _serviceProvider.WindowService.Get<Core.ConsoleExtension.Shared.UI.TwoGridResults.ITwoGridResultsDeviceView>();
            twoGrid.Title = "Running Secure-Boot-Update Scheduled Task";
            // With three checked computers the label reads "Running Secure-Boot-Update Scheduled
            // Task for 3 computers".
            twoGrid.TopLabel = $"Running {"Secure-Boot-Update"} Scheduled Task for {scheduledTaskParameters.Count} computers";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;
            await twoGrid.Show();

            twoGrid.RunAction("WindowsTaskScheduler", "RunTask", scheduledTaskParameters);
        }
    }
}
