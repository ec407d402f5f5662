/*
 * Lists Defender exclusions across a set of ConfigMgr computers. Every computer that reports the
 * same path and type is grouped under one expandable row, and failures are collected by error
 * message. Refresh starts a background thread that creates a fresh client, clears the grids on the
 * UI thread and runs GetDefenderExclusions with one parameter set per computer. Progress and error
 * events are marshalled onto the dispatcher, and results from any client other than the most
 * recent one are discarded.
 */
using Plugin.Device.Security.RemoteWindowsSecurity;
using Obvilix.Analytics;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.DefenderExclusions
{
    internal class DefenderExclusionsView : RemoteWindowsSecurityViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;
        private readonly string _smsProvider;
        private readonly string _siteCode;

        /// <summary>
        /// No action buttons are set up; the view only reads exclusions.
        /// </summary>
        public DefenderExclusionsView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient) : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;
            Name = "Defender Exclusions";
            ImageResourceKey = "Exclude";
            RefreshCommand = new RelayCommand(this.Refresh);

        }

        /// <summary>
        /// Maps the path-and-type key from GetKey to its group row in Items, so a second computer
        /// reporting the same exclusion is added under the existing row.
        /// </summary>
        private Dictionary<string, DefenderExclusion> dictDefenderExclusions = new Dictionary<string, DefenderExclusion>();

        /// <summary>
        /// Groups failing devices by exact error text, with one Error row per distinct message.
        /// </summary>
        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// Set by each refresh. The handlers compare each event's sender with it, so results of
        /// superseded refreshes are ignored.
        /// </summary>
        private IObvilixClient _activeClient;

        public override ICommand RefreshCommand { get; }

        public override void Refresh()
        {
            // The query runs on a background thread, which keeps the UI free and does not hold the
            // process open.
            HasRefreshed = true;
            base.Refresh();
            new System.Threading.Thread(this.refreshBackground)
            {
                IsBackground = true
            }.Start();
        }

        private async void refreshBackground()
        {
            Executing = true;
            var client = _serviceProvider.ClientFactory.CreateClient();
            // Swapping the active client and clearing the lists run synchronously on the UI thread
            // before the action starts. This ensures the lists are empty before any result from
            // this client is handled.
            Application.Current.Dispatcher.Invoke(() =>
            {
                _activeClient = client;
                Items.Clear();
                dictDefenderExclusions.Clear();
                Errors.Clear();
                dictErrors.Clear();
                IsMainContentEnabled = true;
            });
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

            await client.RunAction("SCEP", "GetDefenderExclusions", parameters);
            // Only the current refresh clears Executing, so a slower older run cannot end the busy
            // state of a newer one.
            if (client == _activeClient)
            {
                Executing = false;
            }
        }

        /// <summary>
        /// Each failure is attached to the Error row for its message. The first occurrence supplies
        /// the URL, and the domain is set to an empty string.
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

        /// <summary>
        /// A path of C:\Temp, for example, gives "C:\Temp:" followed by the type. A null path
        /// yields the empty string, so all such results share one group.
        /// </summary>
        private string GetKey(Obvilix.RightClickTools.Plugins.SCEP.Abstractions.DefenderExclusion exclusion)
        {
            if(exclusion.Path != null)
                return $"{exclusion.Path}:{exclusion.Type}";
            return "";
        }

        /// <summary>
        /// Each result carries one exclusion for one computer. A computer with several exclusions
        /// therefore produces several events and appears under several groups. The device row
        /// records the registry location from the result alongside the identifiers read back from
        /// the input parameters.
        /// </summary>
        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var exclusion = e.Result as Obvilix.RightClickTools.Plugins.SCEP.Abstractions.DefenderExclusion;
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                string computerName = e.InputParameters["ComputerName"] as string;
                string ip = e.InputParameters["IPAddress"] as string;
                uint? resourceid = e.InputParameters["ResourceID"] as uint?;
                var key = GetKey(exclusion);
                if (dictDefenderExclusions.TryGetValue(key, out DefenderExclusion defenderExclusion))
                {
                    defenderExclusion.Items.Add(new Device(this)
                    {
                        ResourceID = resourceid,
                        ComputerName = computerName,
                        IP = ip,
                        RegLocation = exclusion.RegLocation,
                        Parent = defenderExclusion,
                        Parameters = e.InputParameters
                    });
                }
                else
                {
                    // A new group takes its path and type from the first result with this key. Its
                    // Devices count rises as devices are added, through its collection handler.
                    var set = new DefenderExclusion(this)
                    {
                        Path = exclusion.Path,
                        Type = exclusion.Type
                    };
                    set.Items.Add(new Device(this)
                    {
                        ResourceID = resourceid,
                        ComputerName = computerName,
                        IP = ip,
                        RegLocation = exclusion.RegLocation,
                        Parent = set,
                        Parameters = e.InputParameters
                    });
                    dictDefenderExclusions.Add(key, set);
                    base.Items.Add(set);
                }

            });
        }

    }
}
