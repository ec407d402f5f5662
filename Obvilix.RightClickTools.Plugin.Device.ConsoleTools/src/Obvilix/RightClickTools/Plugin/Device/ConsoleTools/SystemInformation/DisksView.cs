/*
 * Shows disk space for a set of computers as one row per computer, with a child row for each
 * drive. Refresh starts a background thread that creates a new client, resets the shared
 * collections on the dispatcher, sends one parameter set per computer to the "GetDiskSpaceInfo"
 * action, and waits for it to finish. Results and errors come back through the client's events,
 * and each is applied on the dispatcher. Handlers ignore any sender other than _activeClient, so a
 * slower earlier run cannot add rows after a newer refresh has cleared the view. Errors are
 * grouped by message text, and Export CSV writes the top-level rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Common;
using Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions;
using Plugin.Device.ConsoleTools.SystemInformation;
using Plugin.Device.ConsoleTools.SystemInformation.Disks;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation
{
    using Core.Common.Reactive;

    class DisksView : SystemInformationViewBase
    {
        readonly IPluginServiceProvider _serviceProvider;
        readonly IList<ConfigMgrObject> _computers;
        /// <summary>
        /// Keyed by the lowercased computer name from GetDiskKey. The value is the first
        /// DiskSpaceInfo received for that computer, and drives from later results for the same
        /// computer are merged into it.
        /// </summary>
        readonly Dictionary<string, DiskSpaceInfo> dictDiskSpaceInfo = new Dictionary<string, DiskSpaceInfo>();
        /// <summary>
        /// Keyed by exact error message text. Each value is the same Error object that sits in
        /// Errors, so adding a device here also shows up in the error list.
        /// </summary>
        readonly Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// The client of the most recent refresh. It is assigned on the dispatcher, and every event
        /// handler compares its sender with it to drop events from superseded runs.
        /// </summary>
        IObvilixClient _activeClient;

        public DisksView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers,
            string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus,
            Obvilix.Analytics.IAnalyticsClient analyticsClient)
            : base(smsProvider, siteCode, analyticsClient, useLicenseStatus: true,
                enterpriseLicenseStatus: enterpriseLicenseStatus, computers.Count)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;

            // Tab Name
            Name = "Disks";

            // Tab Image
            ImageResourceKey = "HardDriveIcon";

            // Tab Button Commands
            Button1Commands = new List<IButtonCommand>
            {
                new ButtonCommand
                {
                    Name = "Export CSV",
                    Command = new Windows.Input.Command(ExportToCsv, true)
                },
            };

            // Button Commands are Required
            RefreshCommand = new RelayCommand(Refresh);
        }

        /// <summary>
        /// Bound to Refresh in the constructor, so clicking Refresh and calling Refresh directly
        /// follow the same path.
        /// </summary>
        public override ICommand RefreshCommand { get; }

        public override void Refresh()
        {
            // Once the View has Refreshed once the Refresh buttons will be enabled 
            HasRefreshed = true;

            base.Refresh();

            // Run the query in background to not lock up the Admin Console UI
            Thread thread = new Thread(refreshBackground) { IsBackground = true };
            // IsBackground means a query still in progress does not keep the process alive at
            // exit. Refresh returns as soon as the thread has started.
            thread.Start();
        }

        /// <summary>
        /// Because this runs on a plain thread with no synchronization context, the code after the
        /// await continues on whichever thread completes the task. Every collection change
        /// therefore goes through the dispatcher.
        /// </summary>
        async void refreshBackground()
        {
            // Executing is cleared below only if this client is still the active one, so an older
            // run that finishes late cannot clear the busy state of a newer run.
            Executing = true;

            // A new client is created for each refresh, and its identity is what the handlers use
            // to tell current events from stale ones.
            var client = _serviceProvider.ClientFactory.CreateClient();
            // The reset is awaited, so _activeClient already points at this client before
            // RunAction can raise events; otherwise the handlers would drop the first results.
            // Running the reset on the dispatcher also orders it with the handlers, which run
            // there too.
            await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                _activeClient = client;
                Items.Clear();
                dictDiskSpaceInfo.Clear();
                Errors.Clear();
                dictErrors.Clear();

                // This only ever turns content on; when the view is disabled by license it leaves
                // the current state alone.
                if (!DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }
            });

            // Builds one dictionary per computer, so three selected computers give three entries.
            // The handlers read the same three keys back from e.InputParameters, so a key renamed
            // here must also be renamed there.
            List<Dictionary<string, object>> computers = new List<Dictionary<string, object>>();
            foreach (var computer in _computers)
            {
                computers.Add(new Dictionary<string, object>
                {
                    ["ResourceID"] = computer.ResourceID,
                    ["ComputerName"] = computer.Name,
                    ["IPAddress"] = computer.IpAddress
                });
            }

            // The handlers are attached before RunAction so no early event is missed. They are
            // never detached; the _activeClient check is what silences old clients.
            client.ActionProgress += Client_ActionProgress;
            client.ActionError += Client_ActionError;
            await client.RunAction(plugin: "SystemInformation", action: "GetDiskSpaceInfo", parameters: computers);
            if (client == _activeClient)
            {
                Executing = false;
            }
        }

        /// <summary>
        /// Groups failures by message. For example, if two computers report "Access denied", they
        /// end up as one Error with two devices, while a third computer with a different message
        /// adds a second Error. The "as uint?" cast yields null when ResourceID is not a uint.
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
                var resourceID = e.InputParameters["ResourceID"] as uint?;

                var domain = "";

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
                    var error = new Error
                    {
                        ErrorMessage = e.ErrorMessage,
                        ErrorUrl = e.ErrorURL
                    };
                    error.Devices.Add(new ErrorDevice
                    {
                        ComputerName = computerName,
                        Domain = "",
                        IP = ip,
                        ResourceID = resourceID
                    });
                    dictErrors.Add(e.ErrorMessage, error);
                    Errors.Add(error);
                }

            });
        }

        /// <summary>
        /// Each event adds or merges the drives of one computer. The cast runs on the event thread,
        /// and the shared state is touched only inside the dispatcher call.
        /// </summary>
        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var diskSpaceInfo = e.Result as DiskSpaceInfo;

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                var computerName = e.InputParameters["ComputerName"] as string;
                var ip = e.InputParameters["IPAddress"] as string;
                var resourceID = e.InputParameters["ResourceID"] as uint?;

                // Lowercasing the key merges results for "PC01" and "pc01" into one dictionary
                // entry.
                var diskKey = GetDiskKey(computerName);

                // Merge path, matched by DriveLetter. If the first result held C and D and a later
                // one holds C and E, only E is added, both to the stored info and as a new child
                // row.
                if (dictDiskSpaceInfo.TryGetValue(diskKey, out var diskModel))
                {
                    foreach (var drive in diskSpaceInfo.Drives)
                    {
                        if (!diskModel.Drives.Any(d => d.DriveLetter == drive.DriveLetter))
                        {
                            diskModel.Drives.Add(drive);
                        }
                    }

                    // The row is found by exact ComputerName, unlike the case-insensitive
                    // dictionary key. If the casing differs, the drives are merged into the
                    // dictionary only and no child rows are added.
                    var disk = Items.OfType<DiskModel>().FirstOrDefault(d => d.ComputerName == computerName);
                    if (disk != null)
                    {
                        foreach (var drive in diskSpaceInfo.Drives)
                        {
                            if (!disk.Items.OfType<DiskModel.DiskDriveInfo>().Any(d => d.DriveLetter == drive.DriveLetter))
                            {
                                disk.Items.Add(new DiskModel.DiskDriveInfo(this)
                                {
                                    ComputerName = computerName,
                                    IP = ip,
                                    ResourceID = resourceID,

                                    DriveLetter = drive.DriveLetter,
                                    TotalBytes = drive.TotalBytes,
                                    UsedBytes = drive.UsedBytes,

                                    Parameters = e.InputParameters,
                                    Parent = disk
                                });
                            }
                        }
                    }
                }
                else
                {
                    // First result for this computer. It is stored as is, and one child row is
                    // created per drive without checking for duplicate letters within this single
                    // result.
                    dictDiskSpaceInfo.Add(diskKey, diskSpaceInfo);
                    var disk = new DiskModel(this)
                    {
                        ComputerName = computerName,
                        IP = ip,
                        ResourceID = resourceID
                    };
                    foreach (var drive in diskSpaceInfo.Drives)
                    {
                        disk.Items.Add(new DiskModel.DiskDriveInfo(this)
                        {
                            ComputerName = computerName,
                            IP = ip,
                            ResourceID = resourceID,

                            DriveLetter = drive.DriveLetter,
                            TotalBytes = drive.TotalBytes,
                            UsedBytes = drive.UsedBytes,

                            Parameters = e.InputParameters,
                            Parent = disk
                        });
                    }
                    Items.Add(disk);
                }
            });
        }
        /// <summary>
        /// Lowercases with the invariant culture so the key does not depend on the console's
        /// locale. A null name throws.
        /// </summary>
        private string GetDiskKey(string computerName)
        {
            return computerName.ToLowerInvariant();
        }

        private void ExportToCsv()
        {
            // Exports only the computer-level DiskModel rows in Items.
            CsvExporter.Export("Disks", Items.OfType<DiskModel>());
        }
    }
}
