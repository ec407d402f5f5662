/*
 * Lists installed Windows updates across a set of computers, with one parent row per hotfix ID and
 * a child row for each computer that reports it. Refresh starts a background thread that clears
 * old results on the UI thread, then runs the GetUpdates action with one parameter set per
 * computer. Progress and error events are marshalled to the dispatcher, where updates are grouped
 * in dictUpdates and errors in dictErrors beside the bound Items and Errors. A new client per
 * refresh is stored in _activeClient, so events from a superseded run are dropped.
 */
using Plugin.Device.ConsoleTools.SystemInformation;
using Obvilix.Analytics;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.WindowsUpdates;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;
using Obvilix.Windows.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation
{
    internal class WindowsUpdatesView : SystemInformationViewBase
    {

        public override ICommand RefreshCommand { get; }
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;
        private readonly string _smsProvider;
        private readonly string _siteCode;

        /// <summary>
        /// Only Export CSV is offered, in the first button group.
        /// </summary>
        public WindowsUpdatesView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient) : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus, computers.Count)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;

            Name = "Windows Updates";
            ImageResourceKey = "SoftwareUpdatesIcon";

            Button1Commands = new List<IButtonCommand>
            {
                new ButtonCommand
                {
                    Name = "Export CSV", Command = new Command(ExportToCsv )
                }
            };

            RefreshCommand = new RelayCommand(Refresh);
        }
        public override void Refresh()
        {
            HasRefreshed = true;
            base.Refresh();
            var thread = new Thread(refreshBackground) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// The clear is awaited on the dispatcher before RunAction, so no result of the new run
        /// lands among the old rows.
        /// </summary>
        private async void refreshBackground()
        {
            Executing = true;
            var obvilixClient = _serviceProvider.ClientFactory.CreateClient();
            await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                _activeClient = obvilixClient;
                Items.Clear();
                dictUpdates.Clear();
                Errors.Clear();
                dictErrors.Clear();
                if (!DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }
            });

            var parameters = new List<Dictionary<string, object>>();

            foreach (var computer in _computers)
            {
                parameters.Add(new Dictionary<string, object>
                {
                    {"ResourceID", computer.ResourceID },
                    {"ComputerName", computer.Name},
                    {"IPAddress", computer.IpAddress }
                });
            }

            // Clients from earlier refreshes stay subscribed to the same handlers, hence the
            // sender checks inside them.
            obvilixClient.ActionProgress += Client_ActionProgress;
            obvilixClient.ActionError += Client_ActionError;
            obvilixClient.ActionComplete += Client_ActionComplete;
            await obvilixClient.RunAction("SystemInformation", "GetUpdates", parameters);
            // Clears Executing only if no later refresh has replaced the client.
            if (obvilixClient == _activeClient)
            {
                Executing = false;
            }
        }

        /// <summary>
        /// Merges failures that share the same error text into one Error row, appending an
        /// ErrorDevice per computer; Domain is always empty here.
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
                var ipAddress = e.InputParameters["IPAddress"] as string;
                var resourceId = e.InputParameters["ResourceID"] as uint?;
                var domain = "";

                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(new ErrorDevice { ComputerName = computerName, Domain = domain, IP = ipAddress, ResourceID = resourceId });
                    return;
                }

                var err = new Error
                {
                    ErrorMessage = e.ErrorMessage,
                    ErrorUrl = e.ErrorURL
                };

                err.Devices.Add(new ErrorDevice { ComputerName = computerName, Domain = domain, IP = ipAddress, ResourceID = resourceId });
                dictErrors.Add(e.ErrorMessage, err); Errors.Add(err);
            });
        }

        private void Client_ActionComplete(object sender, ObvilixActionCompleteEventArgs e)
        {
            if (!DisabledDueToLicense)
            {
                IsMainContentEnabled = true;
            }
        }

        /// <summary>
        /// Keyed by HotfixID with the default case-sensitive string comparison, so KB123 and kb123
        /// would become separate rows.
        /// </summary>
        private Dictionary<string, InstalledWindowsUpdate> dictUpdates = new Dictionary<string, InstalledWindowsUpdate>();
        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        private IObvilixClient _activeClient;

        /// <summary>
        /// Each result is one update on one computer, and the computer is identified from the
        /// parameter set echoed in InputParameters.
        /// </summary>
        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {

            var update = e.Result as WindowsUpdate;

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }

                var computerName = e.InputParameters["ComputerName"] as string;
                var ipAddress = e.InputParameters["IPAddress"] as string;
                var resourceId = e.InputParameters["ResourceID"] as uint?; 

                // A known hotfix gets another child device, and that Items change raises the
                // parent's Devices count.
                if (dictUpdates.TryGetValue(update.HotfixID, out var existingUpdate))
                {

                    existingUpdate.Items.Add(
                        new WindowsUpdates.Device(this)
                        {
                            ResourceID = resourceId,
                            ComputerName = computerName,
                            IP = ipAddress,
                            InstalledBy = update.InstalledBy,
                            InstalledOn = update.InstalledOn,
                            Parent = existingUpdate,
                            Parameters = e.InputParameters
                        });

                    // Keeps the earliest known install date: a null InstalledOn never replaces it,
                    // and a stored null is replaced by the first real date.
                    if (update.InstalledOn != null &&
                        (dictUpdates[update.HotfixID].MinimumInstalledOn == null ||
                        update.InstalledOn < dictUpdates[update.HotfixID].MinimumInstalledOn))
                    {
                        dictUpdates[update.HotfixID].MinimumInstalledOn = update.InstalledOn;
                    }
                }
                else
                {
                    // Lower-cases the ID and removes every "kb" to get the bare number for the
                    // help link, so KB5005565 becomes 5005565; a null HotfixID gives null here.
                    var hotfixwithoutkb = update.HotfixID?.ToLower()?.Replace("kb", "");
                    var installedWindowsUpdate = new InstalledWindowsUpdate(this)
                    {
                        Type = update.Description,
                        KbArticle = new ClickableUri { DisplayText = update.HotfixID, Uri = new Uri("https://support.microsoft.com/help/" + hotfixwithoutkb) },
                        MinimumInstalledOn = update.InstalledOn
                    };
                    installedWindowsUpdate.Items.Add(new WindowsUpdates.Device(this)
                    {
                        ResourceID = resourceId,
                        ComputerName = computerName,
                        IP = ipAddress,
                        InstalledBy = update.InstalledBy,
                        InstalledOn = update.InstalledOn,
                        Parent = installedWindowsUpdate,
                        Parameters = e.InputParameters
                    });

                    // Registered in dictUpdates before it is added to Items, so later results for
                    // this hotfix find it.
                    dictUpdates.Add(update.HotfixID, installedWindowsUpdate);
                    Items.Add(installedWindowsUpdate);
                }
            });
        }

        /// <summary>
        /// Exports each update row with its device children to CSV under the name WindowsUpdates.
        /// </summary>
        private void ExportToCsv()
        {
            CsvExporter.Export<InstalledWindowsUpdate, WindowsUpdates.Device>("WindowsUpdates", Items.OfType<InstalledWindowsUpdate>());
        }
    }
}
