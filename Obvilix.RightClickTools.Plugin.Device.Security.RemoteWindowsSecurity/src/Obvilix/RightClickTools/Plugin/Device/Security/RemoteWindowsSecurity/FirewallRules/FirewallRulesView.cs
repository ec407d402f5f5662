using Plugin.Device.Security.RemoteWindowsSecurity;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugins.WindowsSecurity.Abstractions;
using System.Collections.Generic;
using System.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.FirewallRules
{
    /// <summary>The Windows Firewall Rules tab: one row per rule, with the devices that hold it.</summary>
    class FirewallRulesView : RemoteWindowsSecurityViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;

        private Dictionary<string, FirewallRule> dictFirewallRules = new Dictionary<string, FirewallRule>();
        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        private IObvilixClient _activeClient;

        public FirewallRulesView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, Analytics.IAnalyticsClient analyticsClient) : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus: enterpriseLicenseStatus)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;

            Name = "Windows Firewall Rules";
            ImageResourceKey = "Firewall";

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
                dictFirewallRules.Clear();
                Errors.Clear();
                dictErrors.Clear();

                if (!DisabledDueToLicense)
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
            await client.RunAction("WindowsSecurity", "GetWindowsFirewallRules", input);

            if (client == _activeClient)
            {
                Executing = false;
            }
        }

        private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                string computerName = e.InputParameters["ComputerName"] as string;
                string ip = e.InputParameters["IPAddress"] as string;
                uint? resourceID = e.InputParameters["ResourceID"] as uint?;
                var device = new ErrorDevice
                {
                    ComputerName = computerName,
                    Domain = "",
                    IP = ip,
                    ResourceID = resourceID
                };
                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(device);
                }
                else
                {
                    Error error = new Error
                    {
                        ErrorMessage = e.ErrorMessage,
                        ErrorUrl = e.ErrorURL
                    };
                    error.Devices.Add(device);
                    dictErrors.Add(e.ErrorMessage, error);
                    Errors.Add(error);
                }
            }));
        }

        public static string GetKey(Plugins.WindowsSecurity.Abstractions.FirewallRule rule)
        {
            return $"{rule.InstanceId}:{rule.DisplayName}:{rule.Action}:{rule.Direction}:{rule.Profiles}:{rule.Enabled}";
        }

        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var rule = e.Result as Plugins.WindowsSecurity.Abstractions.FirewallRule;
            if (rule == null)
            {
                return;
            }

            System.Windows.Application.Current.Dispatcher.Invoke(new System.Action(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                string key = GetKey(rule);
                if (!dictFirewallRules.TryGetValue(key, out FirewallRule firewallRule))
                {
                    firewallRule = new FirewallRule(this)
                    {
                        DisplayName = rule.DisplayName,
                        Action = rule.Action,
                        Direction = rule.Direction,
                        Profiles = rule.Profiles,
                        Enabled = rule.Enabled
                    };
                    dictFirewallRules.Add(key, firewallRule);
                    Items.Add(firewallRule);
                }

                firewallRule.Items.Add(new Device(this)
                {
                    ResourceID = e.InputParameters["ResourceID"] as uint?,
                    ComputerName = e.InputParameters["ComputerName"] as string,
                    IP = e.InputParameters["IPAddress"] as string,
                    DisplayGroup = rule.DisplayGroup,
                    Description = rule.Description,
                    Parent = firewallRule,
                    Parameters = e.InputParameters
                });
            }));
        }
    }

    public class Device : ExpandableBase, IConfigMgrObject
    {
        [ColumnDisplay(DisplayName = "Computer Name")]
        public string ComputerName { get; set; }

        [ColumnDisplay(DisplayName = "Group")]
        public string DisplayGroup { get; set; }

        [ColumnDisplay(DisplayName = "Description")]
        public string Description { get; set; }

        public string IP { get; set; }

        public uint? ResourceID { get; set; }

        public IDictionary<string, object> Parameters { get; set; }

        public string Domain { get; set; }

        public Device(IExpandableView parentView) : base(parentView)
        {
        }
    }
}
