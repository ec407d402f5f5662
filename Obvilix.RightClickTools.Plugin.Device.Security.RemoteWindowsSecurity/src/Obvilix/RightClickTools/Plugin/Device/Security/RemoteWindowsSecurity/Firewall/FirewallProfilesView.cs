/*
 * Queries the selected computers for their Windows Firewall profiles and shows the results grouped
 * by profile. Refresh starts a worker thread, and that thread creates a fresh client. On the UI
 * thread it makes that client the active one and clears both the grid and the lookup dictionaries.
 * It then sends one input entry per computer to the "GetWindowsFirewallProfiles" action. Each
 * progress or error event is marshalled to the dispatcher and ignored unless it came from the
 * active client. The handlers use dictFirewallProfiles and dictErrors to find an existing group
 * row, so these two dictionaries must stay in step with Items and Errors.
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

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.Firewall
{
    class FirewallProfilesView : RemoteWindowsSecurityViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider = null;
        private readonly IList<ConfigMgrObject> _computers = null;
        private readonly string _smsProvider;
        private readonly string _siteCode;
        
        /// <summary>
        /// Maps a GetKey string to the group row already in Items. Later results with the same key
        /// join that row instead of creating a duplicate. It is read and written only inside
        /// Dispatcher.Invoke.
        /// </summary>
        private Dictionary<string, FirewallProfile> dictFirewallProfiles = new Dictionary<string, FirewallProfile>();
        /// <summary>
        /// Keyed by the error message text. When many computers fail with the same message, they
        /// collapse into one Error entry that has several devices.
        /// </summary>
        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// The client of the most recent refresh. Events from an older client, and the end of its
        /// run, are recognised by comparing against this field.
        /// </summary>
        private IObvilixClient _activeClient;

        public FirewallProfilesView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, Analytics.IAnalyticsClient analyticsClient) : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus: enterpriseLicenseStatus)
        {
            this._serviceProvider = serviceProvider;
            this._computers = computers;
            
            this._smsProvider = smsProvider;
            this._siteCode = siteCode;

            Name = "Windows Firewall";
            ImageResourceKey = "Firewall";

            RefreshCommand = new Core.Common.Reactive.RelayCommand(Refresh);
        }

        public override ICommand RefreshCommand { get; }

        public override void Refresh()
        {
            // HasRefreshed is set before base.Refresh runs. The query then runs on a background
            // thread, which does not keep the process alive on exit.
            HasRefreshed = true;
            base.Refresh();
            new System.Threading.Thread(refreshBackground) { IsBackground = true }.Start();
        }

        /// <summary>
        /// An async void method used as a thread start. It runs on the worker thread up to the
        /// await, and RunAction's events arrive independently of it.
        /// </summary>
        private async void refreshBackground()
        {
            // Set to true here for every refresh. It goes back to false at the end only if this
            // run's client is still the active one.
            Executing = true;

            // A new client is created on each refresh, so each event's sender shows which refresh
            // it belongs to.
            var client = _serviceProvider.ClientFactory.CreateClient();
            // Invoke is synchronous, so the clear and the switch of the active client finish
            // before any new input is sent. After this point, events still arriving from the
            // previous client fail the sender check.
            System.Windows.Application.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                _activeClient = client;
                Items.Clear();
                dictFirewallProfiles.Clear();
                Errors.Clear();
                dictErrors.Clear();

                // When DisabledDueToLicense is true, this block leaves IsMainContentEnabled as it
                // was.
                if (!DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }
            }));
            
            List<Dictionary<string, object>> input = new List<Dictionary<string, object>>();
            foreach (var computer in _computers)
            {
                // These three keys are the ones the handlers read back from e.InputParameters, so
                // renaming one here breaks the lookups there.
                input.Add(new Dictionary<string, object> { { "ResourceID", computer.ResourceID }, { "ComputerName", computer.Name }, { "IPAddress", computer.IpAddress } });
            }
            // The handlers are attached before RunAction is awaited, so no result arrives without
            // a handler.
            client.ActionProgress += Client_ActionProgress;
            client.ActionError += Client_ActionError;
            await client.RunAction("WindowsSecurity", "GetWindowsFirewallProfiles", input);

            // If a newer refresh has replaced the active client, that refresh owns Executing and
            // this run leaves it alone.
            if (client == _activeClient)
            {
                Executing = false;
            }
        }
        
        private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                // The comparison runs on the dispatcher thread, which is the same thread that
                // assigns _activeClient, so the two cannot race.
                if (sender != _activeClient)
                {
                    return;
                }
                string computerName = e.InputParameters["ComputerName"] as string;
                string ip = e.InputParameters["IPAddress"] as string;
                // The "as" cast gives null when the stored value is not a boxed uint.
                uint? resourceID = e.InputParameters["ResourceID"] as uint?;
                string domain = $"";
                // Example: two computers fail with the same message. The first creates an Error
                // and adds it to Errors. The second finds that entry through the key and only adds
                // its ErrorDevice.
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
                    // The dictionary entry and the Errors entry are added together, so later
                    // lookups find the same object that the grid shows.
                    dictErrors.Add(e.ErrorMessage, error);
                    Errors.Add(error);
                }
            }));
        }

        /// <summary>
        /// A profile with Name "Domain" and Enabled True gives "Domain:True", and a null Enabled
        /// gives "Domain:". Every profile with a null Name gets "" and so falls into one shared
        /// group.
        /// </summary>
        public static string GetKey(WindowsFirewallProfile profile)
        {
            if (profile.Name != null)
            {
                return profile.Name + ":" + profile.Enabled;
            }
            return "";
        }

        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            // The result is cast outside the dispatcher call. The lambda below then captures the
            // profile together with the event args.
            WindowsFirewallProfile profile = e.Result as WindowsFirewallProfile;
            System.Windows.Application.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                    if (sender != _activeClient)
                    {
                        return;
                    }
                    string computerName = e.InputParameters["ComputerName"] as string;
                    string ip = e.InputParameters["IPAddress"] as string;
                    uint? resourceID = e.InputParameters["ResourceID"] as uint?;
                    string profileKey = GetKey(profile);
                    // Either branch adds a Device that copies the same profile fields. Adding it
                    // to Items fires the row's CollectionChanged handler, which raises its Devices
                    // count by one.
                    if (dictFirewallProfiles.TryGetValue(profileKey, out FirewallProfile firewallProfile))
                    {
                        firewallProfile.Items.Add(new Device(this)
                        {
                            ResourceID = resourceID,
                            ComputerName = computerName,
                            IP = ip,
                            AllowInboundRules = profile.AllowInboundRules,
                            AllowLocalFirewallRules = profile.AllowLocalFirewallRules,
                            AllowLocalIPSecRules = profile.AllowLocalIPSecRules,
                            AllowUnicastResponseToMulticast = profile.AllowUnicastResponseToMulticast,
                            AllowUserApps = profile.AllowUserApps,
                            AllowUserPorts = profile.AllowUserPorts,
                            DefaultInboundAction = profile.DefaultInboundAction,
                            DefaultOutboundAction = profile.DefaultOutboundAction,
                            Description = profile.Description,
                            DisabledInterfaceAliases = profile.DisabledInterfaceAliases,
                            Caption = profile.Caption,
                            ElementName = profile.ElementName,
                            EnableStealthModeForIPSec = profile.EnableStealthModeForIPSec,
                            InstanceId = profile.InstanceId,
                            LogAllowed = profile.LogAllowed,
                            LogBlocked = profile.LogBlocked,
                            LogIgnored = profile.LogIgnored,
                            NotifyOnListen = profile.NotifyOnListen,
                            LogFileName = profile.LogFileName,
                            LogMaxSizeKB = profile.LogMaxSizeKB,
                            Parent = firewallProfile,
                            Parameters = e.InputParameters
                        });
                    }
                    else
                    {
                        // First computer with this key: the group row is built from the profile's
                        // Name and Enabled, and then the device is added under it.
                        FirewallProfile firewallProfileAdd = new FirewallProfile(this) 
                        { 
                            ProfileName = profile.Name,
                            Enabled = profile.Enabled
                        };
                        firewallProfileAdd.Items.Add(new Device(this)
                        {
                            ResourceID = resourceID,
                            ComputerName = computerName,
                            IP = ip,
                            AllowInboundRules = profile.AllowInboundRules,
                            AllowLocalFirewallRules = profile.AllowLocalFirewallRules,
                            AllowLocalIPSecRules = profile.AllowLocalIPSecRules,
                            AllowUnicastResponseToMulticast = profile.AllowUnicastResponseToMulticast,
                            AllowUserApps = profile.AllowUserApps,
                            AllowUserPorts = profile.AllowUserPorts,
                            DefaultInboundAction = profile.DefaultInboundAction,
                            DefaultOutboundAction = profile.DefaultOutboundAction,
                            Description = profile.Description,
                            DisabledInterfaceAliases = profile.DisabledInterfaceAliases,
                            Caption = profile.Caption,
                            ElementName = profile.ElementName,
                            EnableStealthModeForIPSec = profile.EnableStealthModeForIPSec,
                            InstanceId = profile.InstanceId,
                            LogAllowed = profile.LogAllowed,
                            LogBlocked = profile.LogBlocked,
                            LogIgnored = profile.LogIgnored,
                            NotifyOnListen = profile.NotifyOnListen,
                            LogFileName = profile.LogFileName,
                            LogMaxSizeKB = profile.LogMaxSizeKB,
                            Parent = firewallProfileAdd,
                            Parameters = e.InputParameters
                        });
                        // Once registered, later computers that report the same key take the
                        // branch above.
                        dictFirewallProfiles.Add(profileKey, firewallProfileAdd);
                        Items.Add(firewallProfileAdd);
                    }
            }));
        }
    }
}
