/*
 * Collects general and advanced ConfigMgr client information for the selected computers and shows
 * it in a tab grouped by client version and site code. Refresh starts a background thread that
 * creates two clients, records them as the active pair on the UI thread and clears the grid and
 * errors. It then runs the general action and, once that finishes, the advanced action with the
 * same parameters. General results create ClientDevice rows under CMClient groups, and advanced
 * results fill port and DNS details into those rows by resource ID. Errors from both actions share
 * one table keyed by message.
 */
using Plugin.Device.ConsoleTools.SystemInformation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Obvilix.Analytics;
using Plugin.Device.ClientTools.ClientInformation;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.General
{
    class GeneralView : ClientInformationViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;
        /// <summary>
        /// Maps version plus site code to the CMClient group already in Items. The general and
        /// advanced error handlers both use dictErrors, so the same message from either action
        /// lands in the same Error row.
        /// </summary>
        private Dictionary<string, CMClient> dictClients = new Dictionary<string, CMClient>();
        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// Hold the latest clients for the general and advanced actions, and are set and read only
        /// on the UI thread. Each handler ignores events whose sender is not its matching field, so
        /// starting a refresh during another one discards the older results.
        /// </summary>
        private IObvilixClient _activeClient;
        private IObvilixClient _activeAdvClient;

        public GeneralView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode,
            ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient) : base(smsProvider, siteCode, analyticsClient, true,
            enterpriseLicenseStatus, computers.Count)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            Name = "General";
            ImageResourceKey = "GeneralIcon";
            Button1Commands = new List<IButtonCommand>
            {
                new ButtonCommand
                {
                    Name = "Export CSV",
                    Command = new Windows.Input.Command(ExportToCsv, true)
                }
            };
            RefreshCommand = new Core.Common.Reactive.RelayCommand(Refresh);
        }

        public override ICommand RefreshCommand { get; }
        /// <summary>
        /// Marks the view as refreshed, runs the base refresh, then does the slow work on a
        /// background thread so the UI thread stays responsive.
        /// </summary>
        public override void Refresh()
        {
            HasRefreshed = true;
            base.Refresh();
            new System.Threading.Thread(refreshBackground) { IsBackground = true }.Start();
        }

        private async void refreshBackground()
        {
            // Executing is raised before the clients are created, so the tab shows busy for the
            // whole sequence of both actions.
            Executing = true;
            IObvilixClient obvilixClient = _serviceProvider.ClientFactory.CreateClient();
            IObvilixClient advClient = _serviceProvider.ClientFactory.CreateClient();
            // The active pair is swapped and the collections are cleared in one dispatcher call,
            // so no handler sees the new clients while rows from the old refresh are still
            // present.
            Application.Current.Dispatcher.Invoke(() =>
            {
                _activeClient = obvilixClient;
                _activeAdvClient = advClient;
                Items.Clear();
                dictClients.Clear();
                Errors.Clear();
                dictErrors.Clear();
                if (!DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }
            });


            // Both actions share these parameter sets, so advanced results carry the same
            // ResourceID that the general rows were created with.
            List<Dictionary<string, object>> inputParameters = new List<Dictionary<string, object>>();

            foreach (ConfigMgrObject configMgrComputer in _computers)
            {
                inputParameters.Add(new Dictionary<string, object>
                {
                    {"ResourceID", configMgrComputer.ResourceID },
                    { "ComputerName", configMgrComputer.Name },
                    { "IPAddress", configMgrComputer.IpAddress }
                });
            }

            obvilixClient.ActionProgress += Client_ActionProgress;
            obvilixClient.ActionError += Client_ActionError;

            // The general action must finish before the advanced one starts, because the advanced
            // handler only updates ClientDevice rows the general handler has already created. A
            // computer with no general result gets no advanced details.
            await obvilixClient.RunAction("ConfigMgrClient", "GeneralClientInformation", inputParameters);

            advClient.ActionProgress += AdvClient_ActionProgress;
            advClient.ActionError += AdvClient_ActionError;

            await advClient.RunAction("ConfigMgrClient", "AdvancedClientInformation", inputParameters);

            // Only the active advanced client clears Executing, so a superseded refresh that
            // finishes late does not end the busy state of the current one.
            if (advClient == _activeAdvClient)
            {
                Executing = false;
            }
        }

        /// <summary>
        /// Groups advanced-action failures by error message, guarded by the advanced client. The
        /// first occurrence of a message creates and registers an Error, and later ones only append
        /// an ErrorDevice.
        /// </summary>
        private void AdvClient_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeAdvClient)
                {
                    return;
                }
                var computerName = e.InputParameters["ComputerName"] as string;
                var ip = e.InputParameters["IPAddress"] as string;
                var resourceId = e.InputParameters["ResourceID"] as uint?;
                var domain = "";
                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(new ErrorDevice
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceId
                    });
                }
                else
                {
                    var err = new Error
                    {
                        ErrorMessage = e.ErrorMessage,
                        ErrorUrl = e.ErrorURL
                    };
                    err.Devices.Add(new ErrorDevice
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceId
                    });
                    dictErrors.Add(e.ErrorMessage, err);
                    Errors.Add(err);
                }
            });
        }
        /// <summary>
        /// Scans every CMClient group for devices whose ResourceID equals the one in the input
        /// parameters and copies the advanced fields onto each match. With 3 groups of 10 devices,
        /// each result checks all 30 rows. The ServerLocatorPort set by the general handler is
        /// overwritten here with the advanced value.
        /// </summary>
        private void AdvClient_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            ClientInformationAdvanced info = e.Result as ClientInformationAdvanced;

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeAdvClient)
                {
                    return;
                }
                uint? resourceId = e.InputParameters["ResourceID"] as uint?;
                foreach (var item in dictClients)
                {
                    foreach (CMClient.ClientDevice device in item.Value.Items)
                    {
                        if (device.ResourceID == resourceId)
                        {
                            device.HttpPort = info.HTTPPort;
                            device.HttpsPort = info.HTTPSPort;
                            device.DnsSuffix = info.DNSSuffix;
                            device.InternetManagementPoint = info.InternetManagementPoint;
                            device.ServerLocatorPort = info.ServerLocatorPort;
                        }
                    }
                }
            });
        }
        /// <summary>
        /// Files a failed computer under the Error for its message. The first occurrence creates
        /// and registers the Error, later ones only add an ErrorDevice, and Domain is left empty.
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
                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(new ErrorDevice
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceId
                    });
                }
                else
                {
                    var err = new Error
                    {
                        ErrorMessage = e.ErrorMessage,
                        ErrorUrl = e.ErrorURL
                    };
                    err.Devices.Add(new ErrorDevice
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceId
                    });
                    dictErrors.Add(e.ErrorMessage, err);
                    Errors.Add(err);
                }
            });
        }
        /// <summary>
        /// Casts the result off the UI thread, then puts the computer under the CMClient for its
        /// version and site code, creating the group the first time the key appears. Each
        /// ClientDevice takes its group as Parent and keeps the input parameters.
        /// </summary>
        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            ClientInformationGeneral clientInfo = e.Result as ClientInformationGeneral;

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                string computerName = e.InputParameters["ComputerName"] as string;
                var ip = e.InputParameters["IPAddress"] as string;
                var resourceId = e.InputParameters["ResourceID"] as uint?;

                string key = GetKey(clientInfo);
                if (dictClients.TryGetValue(key, out CMClient rootClient))
                {
                    rootClient.Items.Add(new CMClient.ClientDevice(this)
                    {
                        ComputerName = computerName,
                        IP = ip,
                        ResourceID = resourceId,
                        Domain = "",
                        Guid = clientInfo.GUID,
                        ManagementPoint = clientInfo.ManagementPoint,
                        ManagementPoints = clientInfo.ManagementPoints,
                        ProxyManagementPoint = clientInfo.ProxyManagementPoint,
                        ServerLocatorPort = clientInfo.ServerLocatorPort,
                        Parent = rootClient,
                        Parameters = e.InputParameters,
                    });
                }
                else
                {
                    CMClient client = new CMClient(this)
                    {
                        ClientVersion = clientInfo.ClientVersion,
                        SiteCode = clientInfo.SiteCode
                    };
                    client.Items.Add(new CMClient.ClientDevice(this)
                    {
                        ComputerName = computerName,
                        IP = ip,
                        ResourceID = resourceId,
                        Domain = "",
                        Guid = clientInfo.GUID,
                        ManagementPoint = clientInfo.ManagementPoint,
                        ManagementPoints = clientInfo.ManagementPoints,
                        ProxyManagementPoint = clientInfo.ProxyManagementPoint,
                        ServerLocatorPort = clientInfo.ServerLocatorPort,
                        Parent = client,
                        Parameters = e.InputParameters
                    });
                    // Items and dictClients are updated together, so the next result with the same
                    // key finds this group instead of adding a duplicate row.
                    Items.Add(client);
                    dictClients.Add(key, client);
                }
            });
        }

        /// <summary>
        /// Joins the two values with no separator, so ClientVersion "1.2" with SiteCode "XY1" gives
        /// "1.2XY1".
        /// </summary>
        private string GetKey(ClientInformationGeneral clientInfo)
        {
            return clientInfo.ClientVersion + clientInfo.SiteCode;
        }

        /// <summary>
        /// Exports each CMClient group and its ClientDevice rows under the name General, skipping
        /// any entry of Items that is not a CMClient.
        /// </summary>
        private void ExportToCsv() => CsvExporter.Export<CMClient, CMClient.ClientDevice>("General", Items.OfType<CMClient>());
    }
}
