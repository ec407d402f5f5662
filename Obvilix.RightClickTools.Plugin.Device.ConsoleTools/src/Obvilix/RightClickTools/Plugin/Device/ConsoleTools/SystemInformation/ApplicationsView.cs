/*
 * Lists the software installed on a set of computers and lets the user uninstall it from checked
 * devices or export it to CSV. Refresh creates a new client on a background thread and makes it
 * the active client. It clears all results on the UI dispatcher, then runs the InstalledSoftware
 * ListSoftware action with one parameter set per computer. Progress and error events are handled
 * on the dispatcher, and events from any client other than the active one are dropped. Results
 * merge into one row per application key with a child row per device, and errors into one row per
 * distinct message; two dictionaries index those rows and are cleared with them.
 */
using Plugin.Device.ConsoleTools.SystemInformation;
using Obvilix.Analytics;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Common.Extensions;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.Applications;
using Obvilix.RightClickTools.Plugins.InstalledSoftware.Abstractions;
using Obvilix.Windows.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation
{
    class ApplicationsView : SystemInformationViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider;
        /// <summary>
        /// Target computers; their count goes to the base class and each one becomes one parameter
        /// set for the list action.
        /// </summary>
        private readonly IList<ConfigMgrObject> _computers;
        private readonly string _smsProvider;
        private readonly string _siteCode;

        /// <summary>
        /// Maps a key from GetApplicationKey to its row in Items, so the same application reported
        /// by several devices lands in one row instead of duplicates. Read and written only inside
        /// dispatcher calls.
        /// </summary>
        private Dictionary<string, InstalledApplication> dictApplications = new Dictionary<string, InstalledApplication>();
        /// <summary>
        /// Maps an error message to its row in Errors, so devices failing with identical text are
        /// grouped under one entry.
        /// </summary>
        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// Client of the most recent refresh; handlers compare the event sender with it so late
        /// results from an earlier refresh cannot mix into the current lists.
        /// </summary>
        private IObvilixClient _activeClient;

        public ApplicationsView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient)
            : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus, computers.Count)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;

            Name = "Applications";
            ImageResourceKey = "ApplicationsIcon";

            // The Uninstall button acts on checked device rows; the second button exports CSV.
            this.Button1Commands = new List<IButtonCommand>()
            {
                new ButtonCommand()
                {
                    Name = "Uninstall",
                    Command = new Command(uninstall, true)
                }
            };

            this.Button2Commands = new List<IButtonCommand>()
            {
                new ButtonCommand()
                {
                    Name = "Export CSV",
                    Command = new Command(ExportToCsv, true)
                }
            };

            RefreshCommand = new RelayCommand(Refresh);
        }

        public override ICommand RefreshCommand { get; }

        /// <summary>
        /// Lets the base class reset first, then moves the slow work to a background thread;
        /// IsBackground keeps that thread from holding the process open on exit.
        /// </summary>
        public override void Refresh()
        {
            HasRefreshed = true;

            base.Refresh();

            Thread t = new Thread(refreshBackground);
            t.IsBackground = true;

            t.Start();
        }

        private async void refreshBackground()
        {
            Executing = true;

            // A new client per refresh is what lets the handlers tell current events from stale
            // ones.
            var client = _serviceProvider.ClientFactory.CreateClient();
            // Clearing runs on the dispatcher, where the handlers also fill these collections, so
            // clearing and filling cannot interleave; the dictionaries are cleared in the same
            // step so they never index rows that were removed.
            await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                _activeClient = client;
                Items.Clear();
                dictApplications.Clear();

                Errors.Clear();
                dictErrors.Clear();

                if (!DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }
            });

            // One parameter set per computer, e.g. three computers give three sets. The handlers
            // read ComputerName, IPAddress and ResourceID back from e.InputParameters, so these
            // key names must stay in step with them.
            List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>();

            foreach (var computer in _computers)
            {
                parameters.Add(new Dictionary<string, object>()
                {
                    ["ResourceID"] = computer.ResourceID,
                    ["ComputerName"] = computer.Name,
                    ["IPAddress"] = computer.IpAddress
                });
            }

            // Handlers are never detached, so a superseded client can still raise events; the
            // sender check in each handler discards them.
            client.ActionProgress += Client_ActionProgress;
            client.ActionError += Applications_ActionError;
            client.ActionComplete += Client_ActionComplete;

            await client.RunAction("InstalledSoftware", "ListSoftware", parameters);

            // Only the active client's run clears Executing; if another refresh started meanwhile,
            // that newer run still owns the flag.
            if (client == _activeClient)
            {
                Executing = false;
            }
        }

        /// <summary>
        /// The first device failing with a given message creates an Error row that is added to both
        /// dictErrors and Errors; later devices with the same message are appended to that row's
        /// Devices. Domain is always recorded as empty.
        /// </summary>
        private void Applications_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                var computerName = ((Dictionary<string, object>)e.InputParameters)["ComputerName"] as string;
                var ip = ((Dictionary<string, object>)e.InputParameters)["IPAddress"] as string;
                // Reading with as uint? yields null rather than throwing when the stored value is
                // not a uint.
                uint? resId = ((Dictionary<string, object>)e.InputParameters)["ResourceID"] as uint?;
                var domain = "";

                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(new ErrorDevice() { ComputerName = computerName, Domain = domain, IP = ip, ResourceID = resId });
                }
                else
                {
                    Error error = new Error()
                    {
                        ErrorMessage = e.ErrorMessage,
                        ErrorUrl = e.ErrorURL
                    };

                    error.Devices.Add(new ErrorDevice() { ComputerName = computerName, Domain = domain, IP = ip, ResourceID = resId });

                    dictErrors.Add(e.ErrorMessage, error);
                    Errors.Add(error);
                }


            });
        }

        /// <summary>
        /// Re-enables the main content when a run finishes unless licensing disables it; unlike the
        /// other handlers it does not check the sender.
        /// </summary>
        private void Client_ActionComplete(object sender, ObvilixActionCompleteEventArgs e)
        {
            if (!DisabledDueToLicense)
            {
                IsMainContentEnabled = true;
            }
        }

        /// <summary>
        /// Key format is DisplayName:Publisher:Architecture:DisplayVersion; name A, publisher B,
        /// architecture C and version 1.0 give A:B:C:1.0.
        /// </summary>
        public static string GetApplicationKey(SoftwareRegistryEntry prog)
        {
            return prog.DisplayName + ":" + prog.Publisher + ":" + prog.Architecture + ":" + prog.DisplayVersion;
        }

        /// <summary>
        /// Must match the other overload field for field; it does, because new rows copy
        /// DisplayName into Name and DisplayVersion into Version.
        /// </summary>
        public static string GetApplicationKey(InstalledApplication prog)
        {
            return prog.Name + ":" + prog.Publisher + ":" + prog.Architecture + ":" + prog.Version;
        }

        /// <summary>
        /// Each progress event carries one installed program reported by one device.
        /// </summary>
        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var prog = e.Result as SoftwareRegistryEntry;

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                var computerName = ((Dictionary<string, object>)e.InputParameters)["ComputerName"] as string;
                var ip = ((Dictionary<string, object>)e.InputParameters)["IPAddress"] as string;
                uint? resId = ((Dictionary<string, object>)e.InputParameters)["ResourceID"] as uint?;

                // A found key means another device already reported this application, so only a
                // device child row is added.
                if (dictApplications.TryGetValue(GetApplicationKey(prog), out var existingItem))
                {
                    existingItem.Items.Add(new Applications.Device(this)
                    {
                        ResourceID = resId,
                        ComputerName = computerName,
                        IP = ip,
                        Parent = existingItem,
                        Parameters = (Dictionary<string, object>)e.InputParameters
                    });
                }
                else
                {
                    string installDate = prog.InstalledDate.ToFormattedDate();

                    // The MSI uninstall string is preferred; UninstallString is used only when it
                    // is null or empty.
                    string uninstallString = prog.MsiUninstallString;

                    if (string.IsNullOrEmpty(uninstallString))
                    {
                        uninstallString = prog.UninstallString;
                    }

                    var newItem = new InstalledApplication(this)
                    {
                        Version = prog.DisplayVersion,
                        Name = prog.DisplayName,
                        Architecture = prog.Architecture,
                        InstalledOn = installDate,
                        RootKey = prog.SubKey,
                        UninstallString = uninstallString,
                        Publisher = prog.Publisher,
                        Key = GetApplicationKey(prog)
                    };

                    newItem.Items.Add(new Applications.Device(this)
                    {
                        ResourceID = resId,
                        ComputerName = computerName,
                        IP = ip,
                        Parent = newItem,
                        Parameters = (Dictionary<string, object>)e.InputParameters
                    });

                    // Added to the dictionary and to Items together so later devices with the same
                    // key find this row.
                    dictApplications.Add(GetApplicationKey(prog), newItem);
                    this.Items.Add(newItem);
                }

            });
        }

        /// <summary>
        /// Collects one UninstallSoftware parameter set per checked device row across all
        /// applications, shows the results window, then starts the action there without awaiting
        /// it. The label counts distinct application keys and distinct computer names: one
        /// application checked on two devices plus another checked on one of them gives 2
        /// applications on 2 devices.
        /// </summary>
        private async void uninstall()
        {
            var parameters = new List<Dictionary<string, object>>();
            var uniqueApplicationCount = new HashSet<string>();
            var uniqueDeviceCount = new HashSet<string>();

            foreach (InstalledApplication item in this.Items)
            {
                var uninstallString = "";

                // A root key starting with a brace is handed to msiexec /x; otherwise the
                // application name is sent. The stored UninstallString is not used here.
                if (item.RootKey.StartsWith("{"))
                {
                    uninstallString = "msiexec /x " + item.RootKey;
                }
                else
                {
                    uninstallString = item.Name;
                }

                foreach (Applications.Device device in item.Items)
                {
                    // IsChecked is nullable; null counts as unchecked.
                    if (device.IsChecked.GetValueOrDefault())
                    {
                        uniqueDeviceCount.Add(device.ComputerName);
                        uniqueApplicationCount.Add(item.Key);

                    parameters.Add(new Dictionary<string, object>()
                    {
                        ["ResourceID"] = device.ResourceID,
                        ["ComputerName"] = device.ComputerName,
                        ["IPAddress"] = device.IP,
                        ["Uninstall String"] = uninstallString
                    });
                    }
                }
            }

            ITwoGridResultsDeviceView twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            twoGrid.Title = "Uninstall Applications";
            twoGrid.TopLabel = "Triggering uninstall for " + uniqueApplicationCount.Count + " applications on " + uniqueDeviceCount.Count + " devices";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;

            // The action starts only after Show completes.
            await twoGrid.Show();

            twoGrid.RunAction("InstalledSoftware", "UninstallSoftware", parameters);
        }

        private void ExportToCsv()
        {
            // Only InstalledApplication rows are exported, each with its Device children.
            var displayItems = Items.OfType<InstalledApplication>();

            CsvExporter.Export<InstalledApplication, Applications.Device>("Application", displayItems);
        }
    }
}
