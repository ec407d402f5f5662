/*
 * Shows the virtualization-based security state of a set of computers, grouped by identical
 * settings, and lets the user push Credential Guard or System Guard settings to the computers they
 * have checked. Refresh starts a background thread that resets the lists on the UI thread, records
 * a new client as the active one and runs the query action for every computer. Progress and error
 * events are marshalled to the dispatcher and dropped unless they come from the active client, so
 * results of an older refresh never mix into a newer one. Each result is filed into a Vbs group
 * found through dictVbsSettings by GetVbsKey, and errors are grouped by message through
 * dictErrors. The two enable commands check permission, build inputs from the checked Device rows
 * using the DmaProtection and UefiLock toggles, and hand them to a two-grid results window.
 */
using System;
using System.Collections.Generic;
using Plugin.Device.Security.RemoteWindowsSecurity;
using Obvilix.RightClickTools.Plugins.WindowsSecurity.Abstractions;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Client;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;

using Action = System.Action;
using Obvilix.Core.DataStructures;
using System.Windows.Input;
using Obvilix.Windows.Input;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using System.Threading;
using Obvilix.Analytics;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.VBS
{
    class VbsView : RemoteWindowsSecurityViewBase
    {

        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;
        private readonly string _smsProvider;
        private readonly string _siteCode;
        /// <summary>
        /// Maps a settings key to its group. It runs in parallel with Items and is cleared together
        /// with it, so a key lookup always finds a group that is still shown.
        /// </summary>
        private Dictionary<string, Vbs> dictVbsSettings = new Dictionary<string, Vbs>();
        /// <summary>
        /// Maps an error message to its Error entry, in parallel with Errors, so repeated messages
        /// share one entry.
        /// </summary>
        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// The client of the latest refresh; event handlers compare the sender against it to reject
        /// events from superseded clients.
        /// </summary>
        private IObvilixClient _activeClient;
        /// <summary>
        /// Both toggles start true, so by default the enable commands request SecureBootAndDma and,
        /// for Credential Guard, EnabledWithUEFILock.
        /// </summary>
        bool _dmaProtection = true;
        bool _uefiLock = true;

        public VbsView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient) : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;

            Name = "Virtualization-Based Security";
            ImageResourceKey = "VBS";
            CustomControl = new VbsSettings();
            // The settings control binds to this view, which lets its controls reach DmaProtection
            // and UefiLock.
            CustomControl.DataContext = this;
            Button1Commands = new List<IButtonCommand>()
            {
                new ButtonCommand()
                {
                    Name = "Enable Credential Guard",
                    Command = new Command(enableCredentialGuard, true)
                },
                new ButtonCommand()
                {
                    Name = "Enable System Guard",
                    Command = new Command(enableSystemGuard, true)
                }
            };

            RefreshCommand = new Obvilix.Core.Common.Reactive.RelayCommand(Refresh);
        }

        public override ICommand RefreshCommand { get; }

        #region VbsView
        public bool DmaProtection
        {
            get
            {
                return _dmaProtection;
            }
            set
            {
                SetProperty(ref _dmaProtection, value);
            }
        }

        public bool UefiLock
        {
            get
            {
                return _uefiLock;
            }
            set
            {
                SetProperty(ref _uefiLock, value);
            }
        }
        #endregion

        public override void Refresh()
        {
            HasRefreshed = true;
            base.Refresh();
            // The work runs on a separate thread. Because refreshBackground is async void, the
            // thread ends at its first await, and the rest of the method continues as a task
            // continuation.
            Thread br = new Thread(refreshBackground);
            // A background thread does not keep the process alive if the console closes
            // mid-refresh.
            br.IsBackground = true;
            br.Start();
        }

        private async void refreshBackground()
        {
            Executing = true;
            // A fresh client per refresh; its identity is what distinguishes current events from
            // stale ones.
            IObvilixClient client = this._serviceProvider.ClientFactory.CreateClient();
            // Invoke is synchronous, so the lists are cleared and the client is made active before
            // RunAction starts. This means no handler can add results that are then wiped.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                _activeClient = client;
                Items.Clear();
                dictVbsSettings.Clear();
                Errors.Clear();
                dictErrors.Clear();

                // Main content is only enabled here, never when the license disables the view.
                if (!DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }
            }));

            // One input per computer. The handlers read these same three keys back from
            // e.InputParameters to label each result.
            List<Dictionary<string, object>> inputs = new List<Dictionary<string, object>>();
            foreach (ConfigMgrObject device in _computers)
            {
                inputs.Add(new Dictionary<string, object>()
                {
                    {"ResourceID", device.ResourceID},
                    {"ComputerName", device.Name},
                    {"IPAddress", device.IpAddress}
                });
            }

            // Handlers are attached per client and stay attached; the sender checks inside them
            // make stale clients harmless.
            client.ActionProgress += Client_ActionProgress;
            client.ActionError += Client_ActionError;
            await client.RunAction("WindowsSecurity", "GetAllVirtualizationBasedSecuritySettings", inputs);
            // Executing is cleared only if no newer refresh has replaced this client. For example,
            // if refresh A is followed by refresh B and A finishes first, _activeClient is B, so
            // the flag stays true until B ends.
            if (client == _activeClient)
            {
                Executing = false;
            }
        }


        /// <summary>
        /// Groups failing computers by error message into Errors, on the UI thread, for the active
        /// client only.
        /// </summary>
        private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                string MachineName = e.InputParameters["ComputerName"] as string;
                string IPAddress = e.InputParameters["IPAddress"] as string;
                // The as-casts give null when a value is missing or of another type, instead of
                // throwing.
                uint? resourceID = e.InputParameters["ResourceID"] as uint?;
                // Domain is not part of the query inputs, so error rows always get an empty
                // domain.
                string Domain = "";

                // The first failure with a message creates the Error and fixes its URL; later
                // failures with the same message only add their computer to it.
                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(new ErrorDevice()
                    {
                        ComputerName = MachineName,
                        Domain = Domain,
                        IP = IPAddress,
                        ResourceID = resourceID
                    });
                }
                else
                {
                    Error error = new Error()
                    {
                        ErrorMessage = e.ErrorMessage,
                        ErrorUrl = e.ErrorURL
                    };
                    error.Devices.Add(new ErrorDevice()
                    {
                        ComputerName = MachineName,
                        Domain = Domain,
                        IP = IPAddress,
                        ResourceID = resourceID
                    });
                    dictErrors.Add(e.ErrorMessage, error);
                    Errors.Add(error);
                }
            }));
        }


        /// <summary>
        /// Two computers land in the same group only when all four settings render to the same
        /// text. The fixed order and colon separators keep keys distinct, for example values A, B,
        /// C, D give "A:B:C:D". The vbs argument must not be null, since its properties are read
        /// directly.
        /// </summary>
        public static string GetVbsKey(AllVbsSettings vbs)
        {
            return $"{vbs.EnableVirtualizationBasedSecurity.ToString()}:{vbs.RequirePlatformSecurityFeatures.ToString()}:{vbs.CredentialGuardEnabled.ToString()}:{vbs.SystemGuardSecureLaunchEnabled.ToString()}";
        }

        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            // The cast happens on the event thread before dispatching; only the grouping runs on
            // the UI thread.
            AllVbsSettings vbs = e.Result as AllVbsSettings;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                string MachineName = e.InputParameters["ComputerName"] as string;
                string IPAddress = e.InputParameters["IPAddress"] as string;
                uint? resourceID = e.InputParameters["ResourceID"] as uint?;

                string key = GetVbsKey(vbs);
                // An existing group just gains the computer. Otherwise a new group is built from
                // this first result and registered in both dictVbsSettings and Items.
                if (dictVbsSettings.TryGetValue(key, out Vbs v))
                {
                    // Parent links the row back to its group, and Parameters keeps the original
                    // inputs for the computer.
                    v.Items.Add(new Device(this)
                    {
                        ResourceID = resourceID,
                        ComputerName = MachineName,
                        IP = IPAddress,
                        Parent = v,
                        Parameters = e.InputParameters
                    });
                }
                else
                {
                    Vbs newVbs = new Vbs(this)
                    {
                        VbsEnabled = vbs.EnableVirtualizationBasedSecurity == VbsEnabled.Enabled,
                        RequirePlatformSecurityFeatures = vbs.RequirePlatformSecurityFeatures,
                        CredentialGuardEnabled = vbs.CredentialGuardEnabled,
                        SystemGuardEnabled = vbs.SystemGuardSecureLaunchEnabled == Enabled.Enabled
                    };

                    newVbs.Items.Add(new Device(this)
                    {
                        ResourceID = resourceID,
                        ComputerName = MachineName,
                        IP = IPAddress,
                        Parent = newVbs,
                        Parameters = e.InputParameters
                    });

                    dictVbsSettings.Add(key, newVbs);
                    Items.Add(newVbs);
                }
            }));
        }


        /// <summary>
        /// Sends the System Guard Secure Launch action to every checked computer after a permission
        /// check; nothing is sent if the check fails.
        /// </summary>
        private async void enableSystemGuard()
        {
            if (!await this._serviceProvider.PermissionService.UserHasPermission("WindowsSecurity", "EnableSystemGuardSecureLaunch"))
            {
                MessageBox.Show("Insufficient Obvilix Permissions", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            PlatformSecurityFeatures platformSecurityLevel = PlatformSecurityFeatures.SecureBoot;

            // DmaProtection raises the requested platform level from SecureBoot to
            // SecureBootAndDma.
            if (DmaProtection)
            {
                platformSecurityLevel = PlatformSecurityFeatures.SecureBootAndDma;
            }

            List<Dictionary<string, object>> inputs = new List<Dictionary<string, object>>();
            // Items holds only Vbs groups, which are added by the progress handler, so the typed
            // foreach walks groups and then their Device rows.
            foreach (Vbs item in Items)
            {
                foreach (Device child in item.Items)
                {
                    // A null IsChecked counts as unchecked. Only ComputerName and the level are
                    // sent, not ResourceID or IP.
                    if (child.IsChecked.GetValueOrDefault())
                    {
                        inputs.Add(new Dictionary<string, object>()
                        {
                            {"ComputerName", child.ComputerName },
                            {"PlatformSecurityLevel", platformSecurityLevel }
                        });
                    }
                }
            }

            ITwoGridResultsDeviceView twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Enable System Guard Secure Launch";
            // The count is taken after filtering, so it reports only checked computers and can be
            // 0.
            twoGrid.TopLabel = "Enabling System Guard for " + inputs.Count.ToString() + " computers";
            twoGrid.MiddleLabel = "Restart Required to take effect!";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;
            // The window is shown before the action is started on it.
            await twoGrid.Show();
            twoGrid.RunAction("WindowsSecurity", "EnableSystemGuardSecureLaunch", inputs);
        }

        /// <summary>
        /// Same flow as enableSystemGuard, with an extra LsaCfgFlags value sent to each checked
        /// computer.
        /// </summary>
        private async void enableCredentialGuard()
        {
            if (!await this._serviceProvider.PermissionService.UserHasPermission("WindowsSecurity", "EnableCredentialGuardSettings"))
            {
                MessageBox.Show("Insufficient Obvilix Permissions", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            PlatformSecurityFeatures platformSecurityLevel = PlatformSecurityFeatures.SecureBoot;

            if (DmaProtection)
            {
                platformSecurityLevel = PlatformSecurityFeatures.SecureBootAndDma;
            }

            LsaCfgFlags lsaCfgFlags = LsaCfgFlags.EnabledWithoutLock;

            // UefiLock selects EnabledWithUEFILock; when it is off the flags are
            // EnabledWithoutLock.
            if (UefiLock)
            {
                lsaCfgFlags = LsaCfgFlags.EnabledWithUEFILock;
            }

            List<Dictionary<string, object>> inputs = new List<Dictionary<string, object>>();
            foreach (Vbs item in Items)
            {
                foreach (Device child in item.Items)
                {
                    if (child.IsChecked.GetValueOrDefault())
                    {
                        inputs.Add(new Dictionary<string, object>()
                        {
                            {"ComputerName", child.ComputerName },
                            {"PlatformSecurityLevel", platformSecurityLevel },
                            {"LsaCfgFlags", lsaCfgFlags }
                        });
                    }
                }
            }

            ITwoGridResultsDeviceView twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Enable Credential Guard";
            twoGrid.TopLabel = "Enabling Credential Guard for " + inputs.Count.ToString() + " computers";
            twoGrid.MiddleLabel = "Restart Required to take effect!";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;
            await twoGrid.Show();
            twoGrid.RunAction("WindowsSecurity", "EnableCredentialGuardSettings", inputs);
        }

    }
}
