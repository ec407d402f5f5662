/*
 * Shows TPM status for a fixed list of site computers and runs TPM actions on the computers the
 * user checks. Results are grouped into one row per distinct TPM configuration, with the matching
 * computers as child rows. Refresh clears all grouping state on the UI thread, then a background
 * thread sends every computer to the "GetTpmStatus" action of a new client. Each progress result
 * is routed by GetTPMKey into an existing or new group, and each error is grouped by its message
 * text. Both handlers discard events whose sender is not the current _activeClient, so results
 * from an earlier refresh never mix with a newer one.
 */
using Obvilix.Core.Common.Collections;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Analytics;
using Obvilix.RightClickTools.Plugins.WindowsSecurity.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Command = Obvilix.Windows.Input.Command;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.TPM
{
    class TpmView : global::Plugin.Device.Security.RemoteWindowsSecurity.RemoteWindowsSecurityViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;
        private readonly string _smsProvider;
        private readonly string _siteCode;
        /// <summary>
        /// Maps each GetTPMKey value to its group row in Items, so later computers with the same
        /// key join that row. It is cleared in the same dispatcher call as Items.
        /// </summary>
        private Dictionary<string, TPM> dictTPMs = new Dictionary<string, TPM>();
        /// <summary>
        /// Maps error message text to its row in Errors, so one row collects every computer that
        /// failed with the same message.
        /// </summary>
        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// The client of the latest refresh. Handlers drop events from any other client, and
        /// refreshBackground compares against it before clearing Executing.
        /// </summary>
        private IObvilixClient _activeClient;

        public TpmView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient)
            : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;

            Name = "TPM";
            ImageResourceKey = "TPM";
            // Each button checks a permission, gathers the checked computers and runs one
            // WindowsSecurity action on them.
            Button1Commands = new List<IButtonCommand>
            {
                new ButtonCommand
                {
                    Name = "Clear TPM",
                    Command = new Command(clear)
                },
                new ButtonCommand
                {
                    Name = "Provision TPM",
                    Command = new Command(provision)
                },
                new ButtonCommand
                {
                    Name = "Enable Auto-Provisioning",
                    Command = new Command(enableAutoProvisioning)
                }
            };
            RefreshCommand = new RelayCommand(Refresh);
        }

        public override ICommand RefreshCommand { get; }

        /// <summary>
        /// Returns at once; the query runs on a new background thread, which does not keep the
        /// process alive on exit.
        /// </summary>
        public override void Refresh()
        {
            HasRefreshed = true;

            base.Refresh();

            var thread = new Thread(refreshBackground)
            {
                IsBackground = true
            };
            thread.Start();

            return;
        }

        private async void refreshBackground()
        {
            Executing = true;

            var client = _serviceProvider.ClientFactory.CreateClient();
            // The collections are bound to the UI, so they are cleared on the dispatcher. Setting
            // _activeClient in the same call means any later-dispatched event from an earlier
            // client is dropped by the handlers.
            Application.Current.Dispatcher.Invoke(() =>
            {
                _activeClient = client;
                Items.Clear();
                dictTPMs.Clear();

                Errors.Clear();
                dictErrors.Clear();

                if (!DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }
            });

            // Both handlers read the keys ComputerName, IPAddress and ResourceID back from
            // InputParameters, so these names must stay in step.
            var computers = new List<Dictionary<string, object>>();
            foreach (var comp in _computers)
            {
                computers.Add(new Dictionary<string, object>
                {
                    {"ResourceID", comp.ResourceID},
                    {"ComputerName", comp.Name},
                    {"IPAddress", comp.IpAddress}
                });
            }

            // Handlers are attached before RunAction so that no early result is missed.
            client.ActionProgress += Client_ActionProgress;
            client.ActionError += Client_ActionError;
            await client.RunAction("WindowsSecurity", "GetTpmStatus", computers);

            // If a newer Refresh replaced the client in the meantime, Executing is left as that
            // newer run set it.
            if (client == _activeClient)
            {
                Executing = false;
            }
        }
        /// <summary>
        /// Groups failures by exact ErrorMessage. The first failure with a new message creates an
        /// Error row, and later failures add an ErrorDevice to it. Domain is always empty here.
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
                var resourceId = e.InputParameters["ResourceID"] as uint?;
                var domain = "";
                
                // For a known message, the device is appended and the handler stops, so Errors
                // keeps one row per message.
                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(new ErrorDevice
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceId
                    });
                    return;
                }

                var errorMessage = new Error
                {
                    ErrorMessage = e.ErrorMessage,
                    ErrorUrl = e.ErrorURL
                };
                errorMessage.Devices.Add(new ErrorDevice
                {
                    ComputerName = computerName,
                    Domain = domain,
                    IP = ip,
                    ResourceID = resourceId
                });
                dictErrors.Add(e.ErrorMessage, errorMessage);
                Errors.Add(errorMessage);
            });
        }

        /// <summary>
        /// Builds the grouping key from six TPM values joined by colons. For example, 2.0, True,
        /// True, False, 1.3, True becomes "2.0:True:True:False:1.3:True". A null SpecVersion yields
        /// the empty key, which sends the computer to the "No TPM" group.
        /// </summary>
        public static string GetTPMKey(Obvilix.RightClickTools.Plugins.WindowsSecurity.Abstractions.TPM tpm)
        {
            if (tpm.SpecVersion == null)
            {
                return "";
            }

            return tpm.SpecVersion
                + ":" + tpm.IsActivated
                + ":" + tpm.IsEnabled
                + ":" + tpm.IsOwned
                + ":" + tpm.PhysicalPresenceVersionInfo
                + ":" + tpm.IsReady;
        }

        /// <summary>
        /// Turns one computer's result into a child row under the group whose key matches, creating
        /// the group the first time a key is seen.
        /// </summary>
        void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var tpm = e.Result as Obvilix.RightClickTools.Plugins.WindowsSecurity.Abstractions.TPM;

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                var computerName = e.InputParameters["ComputerName"] as string;
                var ip = e.InputParameters["IPAddress"] as string;
                var resourceId = e.InputParameters["ResourceID"] as uint?;
                var key = GetTPMKey(tpm);
                // A non-empty key carries full TPM data. The group row gets the shared values, and
                // each child row gets per-computer values such as manufacturer and lockout.
                if (!string.IsNullOrEmpty(key))
                {
                    TPM existingTpm;
                    if (dictTPMs.TryGetValue(key, out existingTpm))
                    {
                        existingTpm.Items.Add(new Device(this)
                        {
                            ResourceID = resourceId,
                            ComputerName = computerName,
                            IP = ip,
                            IsFips = tpm.IsFips,
                            IsLockedOut = tpm.IsLockedOut,
                            IsPhysicalClearDisabled = tpm.IsPhysicalClearDisabled,
                            Manufacturer = tpm.ManufacturerIdTxt,
                            ManufacturerVersion = tpm.ManufacturerVersionFull20,
                            Parent = existingTpm,
                            Parameters = e.InputParameters
                        });
                        return;
                    }

                    // The new group takes its columns from this first computer. These six values
                    // are exactly the ones in the key, so they hold for every later member.
                    var newTpm = new TPM(this)
                    {
                        Activated = tpm.IsActivated,
                        Enabled = tpm.IsEnabled,
                        Owned = tpm.IsOwned,
                        PhysicalPresenceVersion = tpm.PhysicalPresenceVersionInfo,
                        Ready = tpm.IsReady,
                        TcgSpecVersion = tpm.SpecVersion
                    };
                    newTpm.Items.Add(new Device(this)
                    {
                        ResourceID = resourceId,
                        ComputerName = computerName,
                        IP = ip,
                        IsFips = tpm.IsFips,
                        IsLockedOut = tpm.IsLockedOut,
                        IsPhysicalClearDisabled = tpm.IsPhysicalClearDisabled,
                        Manufacturer = tpm.ManufacturerIdTxt,
                        ManufacturerVersion = tpm.ManufacturerVersionFull20,
                        Parent = newTpm,
                        Parameters = e.InputParameters
                    });
                    // The group is registered in both places: dictTPMs alone would not show the
                    // row, and Items alone would let a second group with the same key appear.
                    dictTPMs.Add(key, newTpm);
                    Items.Add(newTpm);
                    return;
                }

                // With an empty key, every computer without SpecVersion shares the single "No TPM"
                // group stored under the key "". Its child rows carry no TPM details.
                TPM existingNoTpm;
                if (dictTPMs.TryGetValue(key, out existingNoTpm))
                {
                    existingNoTpm.Items.Add(new Device(this)
                    {
                        ResourceID = resourceId,
                        ComputerName = computerName,
                        IP = ip,
                        Parent = existingNoTpm,
                        Parameters = e.InputParameters
                    });
                    return;
                }

                var newNoTpm = new TPM(this)
                {
                    TcgSpecVersion = "No TPM"
                };
                newNoTpm.Items.Add(new Device(this)
                {
                    ResourceID = resourceId,
                    ComputerName = computerName,
                    IP = ip,
                    Parent = newNoTpm,
                    Parameters = e.InputParameters
                });
                dictTPMs.Add(key, newNoTpm);
                Items.Add(newNoTpm);
            });
        }


        /// <summary>
        /// Checks the "EnableTpmAutoProvisioning" permission, collects every checked child row
        /// across all groups, and runs the action in a two-grid window. Only ComputerName is sent
        /// for each computer.
        /// </summary>
        private async void enableAutoProvisioning()
        {
            var enablePermission = await _serviceProvider.PermissionService.UserHasPermission("WindowsSecurity",
                "EnableTpmAutoProvisioning");
            if (!enablePermission)
            {
                MessageBox.Show("Insufficient Obvilix Permissions", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }

            var computers = new List<Dictionary<string, object>>();
            // OfType keeps only TPM rows from Items before their children are read.
            foreach (var result in Items.OfType<TPM>())
            {
                foreach (Device item in result.Items)
                {
                    if (item.IsChecked.GetValueOrDefault())
                    {
                        computers.Add(new Dictionary<string, object>
                        {
                            {"ComputerName", item.ComputerName}
                        });
                    }
                }
            }

            var twoGridView = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGridView.Title = "Enable TPM Auto-Provisioning";
            // The count covers checked rows across all groups; for example, two checked in one
            // group and one in another gives 3.
            twoGridView.TopLabel = $"Enabling TPM Auto-Provisioning for {computers.Count} computers";
            twoGridView.SmsProvider = _smsProvider;
            twoGridView.SiteCode = _siteCode;

            // The window is shown first, and the action is then started in it without being
            // awaited.
            await twoGridView.Show();

            twoGridView.RunAction("WindowsSecurity", "EnableTpmAutoProvisioning", computers);
        }

        /// <summary>
        /// Same flow as enableAutoProvisioning, using the "ProvisionTpm" permission and action,
        /// except that every top-level item is cast to TPM directly.
        /// </summary>
        private async void provision()
        {
            var enablePermission = await _serviceProvider.PermissionService.UserHasPermission("WindowsSecurity",
                "ProvisionTpm");
            if (!enablePermission)
            {
                MessageBox.Show("Insufficient Obvilix Permissions", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }

            var computers = new List<Dictionary<string, object>>();
            foreach (var result in Items)
            {
                foreach (Device item in ((TPM)result).Items)
                {
                    if (item.IsChecked.GetValueOrDefault())
                    {
                        computers.Add(new Dictionary<string, object>
                        {
                            {"ComputerName", item.ComputerName}
                        });
                    }
                }
            }

            var twoGridView = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGridView.Title = "Provision TPM";
            twoGridView.TopLabel = $"Provisioning TPM for {computers.Count} computers";
            twoGridView.SmsProvider = _smsProvider;
            twoGridView.SiteCode = _siteCode;

            await twoGridView.Show();

            twoGridView.RunAction("WindowsSecurity", "ProvisionTpm", computers);
        }

        /// <summary>
        /// Same flow using the "ClearTpm" permission and action. Computers are collected only after
        /// the permission check returns, so rows checked while it is pending are included.
        /// </summary>
        private async void clear()
        {
            var enablePermission = await _serviceProvider.PermissionService.UserHasPermission("WindowsSecurity",
                "ClearTpm");
            if (!enablePermission)
            {
                MessageBox.Show("Insufficient Obvilix Permissions", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }

            var computers = new List<Dictionary<string, object>>();
            foreach (var result in Items)
            {
                foreach (Device item in ((TPM)result).Items)
                {
                    if (item.IsChecked.GetValueOrDefault())
                    {
                        computers.Add(new Dictionary<string, object>
                        {
                            {"ComputerName", item.ComputerName}
                        });
                    }
                }
            }

            var twoGridView = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGridView.Title = "Clear TPM";
            twoGridView.TopLabel = $"Clearing TPM for {computers.Count} computers";
            twoGridView.SmsProvider = _smsProvider;
            twoGridView.SiteCode = _siteCode;

            await twoGridView.Show();

            twoGridView.RunAction("WindowsSecurity", "ClearTpm", computers);
        }
    }
}
