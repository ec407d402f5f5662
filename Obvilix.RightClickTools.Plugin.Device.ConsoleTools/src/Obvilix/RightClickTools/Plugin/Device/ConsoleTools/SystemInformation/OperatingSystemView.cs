/*
 * Gathers general system information for a list of Configuration Manager computers and shows it
 * grouped by operating system, with failures grouped by error message. Refresh starts a background
 * thread that creates a new client, clears all results on the UI dispatcher, and then runs the
 * "GetGeneralInformation" action with one parameter set per computer. The progress and error
 * events run on the dispatcher and add each device to its operating system group or error group.
 * They ignore events from any client other than the one created by the latest refresh. Export CSV
 * writes out the collected operating system groups.
 */
using Microsoft.Extensions.Logging;
using Plugin.Device.ConsoleTools.SystemInformation;
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.ActiveDirectory.Abstractions;
using Obvilix.Core.DataStructures;
using Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.OperatingSystems;
using Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Plugins.Filesystem.Abstractions;
using Obvilix.RightClickTools.Plugins.InstalledSoftware.Abstractions;
using Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions;
using Obvilix.RightClickTools.Plugins.Services.Abstractions;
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
    class OperatingSystemView : SystemInformationViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;

        /// <summary>
        /// Maps the key built by GetOSKey to its group in Items, so each operating system gets one
        /// group; it is always cleared and filled together with Items.
        /// </summary>
        private Dictionary<string, OperatingSystems.OperatingSystem> dictOS = new Dictionary<string, OperatingSystems.OperatingSystem>();
        /// <summary>
        /// Maps each error message text to its entry in Errors, so devices that fail with the same
        /// message share one entry.
        /// </summary>
        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// The client of the latest refresh, set on the UI thread; the handlers and the completion
        /// check compare against it so that results from an earlier, overlapping refresh are
        /// dropped.
        /// </summary>
        private IObvilixClient _activeClient;

        public OperatingSystemView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient) : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus, -1)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;

            Name = "Operating Systems";
            ImageResourceKey = "TerminalIcon";
            Button1Commands = new List<IButtonCommand>()
            {
                new ButtonCommand()
                {
                    Name = "Export CSV",
                    Command = new Command(ExportToCsv, true)
                }
            };

            RefreshCommand = new Core.Common.Reactive.RelayCommand(Refresh);
        }

        public override ICommand RefreshCommand { get; }

        public override void Refresh()
        {
            HasRefreshed = true;
            base.Refresh();
            // The action runs off the UI thread so the view stays responsive; IsBackground keeps
            // the thread from holding the process open on exit.
            new Thread(refreshBackground) { IsBackground = true }.Start();
        }

        private async void refreshBackground()
        {
            Executing = true;

            // A new client per refresh lets the event handlers tell the current run's events from
            // those of older runs by comparing the sender.
            var client = _serviceProvider.ClientFactory.CreateClient();
            // The reset runs on the dispatcher, the same thread the handlers use to add to these
            // collections, so clearing and adding cannot interleave.
            await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                _activeClient = client;
                Items.Clear();
                dictOS.Clear();
                Errors.Clear();
                dictErrors.Clear();
                if (!DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }
            });

            // Each dictionary comes back as e.InputParameters in the progress and error events,
            // which read the same three keys to identify the device.
            List<Dictionary<string, object>> inputParameters = new List<Dictionary<string, object>>();
            foreach (var computer in _computers)
            {
                inputParameters.Add(new Dictionary<string, object>()
                {
                    { "ResourceID", computer.ResourceID },
                    { "ComputerName", computer.Name},
                    { "IPAddress", computer.IpAddress },
                });
            }

            // The handlers are attached before RunAction starts, so no progress or error event of
            // this run is missed.
            client.ActionProgress += Client_ActionProgress;
            client.ActionError += Client_ActionError;

            await client.RunAction("SystemInformation", "GetGeneralInformation", inputParameters);
            // Only the latest run clears Executing; if another refresh started while this one was
            // awaiting, that run's own completion clears it instead.
            if (client == _activeClient)
            {
                Executing = false;
            }
        }

        private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                // The "as" casts give null when a value is missing or of another type, so
                // ResourceID is null unless it was boxed as a uint.
                string computerName = e.InputParameters["ComputerName"] as string;
                string ip = e.InputParameters["IPAddress"] as string;
                uint? resourceID = e.InputParameters["ResourceID"] as uint?;
                // No domain is available when the action fails, so error devices always get an
                // empty domain.
                string domain = "";

                // Lets see if we already have this error
                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    // We already have, lets just append it to the device list
                    dictErrors[e.ErrorMessage].Devices.Add(new ErrorDevice()
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceID,
                    });
                }
                else
                {
                    // This is a new error, lets create a new item for it
                    Error error = new Error()
                    {
                        ErrorMessage = e.ErrorMessage,
                        ErrorUrl = e.ErrorURL
                    };
                    error.Devices.Add(new ErrorDevice()
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceID,
                    });

                    // Add the error to our cache and add it to our ui
                    dictErrors.Add(e.ErrorMessage, error);
                    Errors.Add(error);
                }
            });
        }

        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var info = e.Result as GeneralSystemInformation;

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                // These are the same input values this computer was sent with in
                // refreshBackground.
                string computerName = e.InputParameters["ComputerName"] as string;
                string ip = e.InputParameters["IPAddress"] as string;
                uint? resourceID = e.InputParameters["ResourceID"] as uint?;

                // Devices whose three operating system fields all match share one group, for
                // example "Windows 10 Enterprise", an empty service pack and "22H2" give the key
                // "Windows 10 Enterprise||22H2".
                string key = GetOSKey(info);
                if (dictOS.TryGetValue(key, out var os))
                {
                    // An existing group gets the device appended, with Parent pointing back to
                    // that group.
                    dictOS[key].Items.Add(new OperatingSystems.OperatingSystem.OSDevice(this)
                    {
                        ComputerName = computerName,
                        IP = ip,
                        ConsoleUser = info.ConsoleUser,
                        Domain = info.Domain,
                        InstallDate = info.InstallDate,
                        LastRestart = info.LastBootTime,
                        PendingRestart = info.PendingRestart,
                        ResourceID = resourceID,
                        Parent = os,
                        Parameters = e.InputParameters
                    });

                }
                else
                {
                    // A new group takes its display values from the first device seen; note that
                    // OSVersion is filled from ServicePack and OSBuild from OsReleaseId.
                    var newOS = new Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.OperatingSystems.OperatingSystem(this)
                    {
                        OSName = info.OperatingSystem,
                        OSBuild = info.OsReleaseId,
                        OSVersion = info.ServicePack,
                        EnableItemNesting = false,
                    };

                    newOS.Items.Add(new OperatingSystems.OperatingSystem.OSDevice(this)
                    {
                        ComputerName = computerName,
                        IP = ip,
                        ConsoleUser = info.ConsoleUser,
                        Domain = info.Domain,
                        InstallDate = info.InstallDate,
                        LastRestart = info.LastBootTime,
                        PendingRestart = info.PendingRestart,
                        ResourceID = resourceID,
                        Parent = newOS,
                        Parameters = e.InputParameters
                    });

                    // Registering in both the dictionary and Items means later devices with the
                    // same key take the branch above instead of creating a duplicate group.
                    dictOS.Add(key, newOS);
                    Items.Add(newOS);
                }
            });
        }

        private string GetOSKey(GeneralSystemInformation info)
        {
            // The separator keeps the fields apart, so that "A" followed by "BC" does not give the
            // same key as "AB" followed by "C".
            return info.OperatingSystem + "|" + info.ServicePack + "|" + info.OsReleaseId;
        }

        private void ExportToCsv()
        {
            // Only the OperatingSystem groups in Items are exported, together with their OSDevice
            // children, under the name "OperatingSystem".
            CsvExporter.Export<OperatingSystems.OperatingSystem, OperatingSystems.OperatingSystem.OSDevice>("OperatingSystem", 
                Items.OfType<OperatingSystems.OperatingSystem>()
                );
        }
    }
}
