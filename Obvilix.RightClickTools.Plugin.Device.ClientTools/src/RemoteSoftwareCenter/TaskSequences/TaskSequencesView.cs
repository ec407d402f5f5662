/*
 * Drives the Task Sequences tab. Refresh starts a background thread that creates a new client,
 * clears the tab on the UI thread and asks every selected computer for its deployed task
 * sequences. The client's progress and error events are applied on the UI dispatcher. Results are
 * grouped into one DeployedTaskSequence per package ID with a TSDevice child per computer, and
 * errors are grouped by message. On completion, computers that produced neither a result nor an
 * error are listed under a "No task sequences found" error. The Install button gathers checked
 * device rows and hands them to a separate results window that starts those task sequences.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Plugin.Device.ClientTools.RemoteSoftwareCenter;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.TaskSequences
{
    internal class TaskSequencesView : RemoteSoftwareCenterViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;
        private readonly string _smsProvider;
        private readonly string _siteCode;
        /// <summary>
        /// Keyed by package ID, so results from different computers for the same package merge
        /// under one parent row.
        /// </summary>
        private Dictionary<string, DeployedTaskSequence> dictTaskSequences = new Dictionary<string, DeployedTaskSequence>();
        /// <summary>
        /// Keyed by error message, so computers failing with the same message share one error
        /// entry.
        /// </summary>
        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// The client from the latest refresh. Event handlers ignore any sender other than this
        /// one, so late events from an earlier refresh cannot add rows to the new results.
        /// </summary>
        private IObvilixClient _activeClient;
        /// <summary>
        /// Names of computers that returned at least one result or error; the completion handler
        /// compares this list against the computer list.
        /// </summary>
        private List<string> _itemsFound = new List<string>();

        public TaskSequencesView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, Obvilix.Analytics.IAnalyticsClient analyticsClient) : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;
            Name = "Task Sequences";
            ImageResourceKey = "TaskSequenceIcon";

            // The single Install button runs startTS over whichever device rows are checked.
            Button1Commands = new List<IButtonCommand>
            {
                new ButtonCommand
                {
                    Name = "Install",
                    Command = new Command(startTS, true)
                }
            };

            RefreshCommand = new RelayCommand(Refresh);
        }

        /// <summary>
        /// Handlers add to this list in place, which bypasses the setter, so those additions raise
        /// no change notification.
        /// </summary>
        public List<string> ItemsFound
        {
            get => _itemsFound;
            set => SetProperty(ref _itemsFound, value);
        }

        public override ICommand RefreshCommand { get; }

        /// <summary>
        /// The work runs on a background thread so that creating the client and issuing the request
        /// do not block the UI. IsBackground lets the process exit without waiting for that thread.
        /// </summary>
        public override void Refresh()
        {
            HasRefreshed = true;
            base.Refresh();
            var t = new Thread(refreshBackground)
            {
                IsBackground = true
            };
            t.Start();
        }

        private void refreshBackground()
        {
            // Set from the background thread; the completion handler sets it back to false.
            Executing = true;

            var obvilixClient = _serviceProvider.ClientFactory.CreateClient();
            // Collections bound to the UI are cleared on the dispatcher thread. _activeClient is
            // switched in the same call, so the handlers' sender checks accept this client before
            // any of its events arrive.
            Application.Current.Dispatcher.Invoke(() =>
            {
                _activeClient = obvilixClient;
                Items.Clear();
                dictTaskSequences.Clear();
                Errors.Clear();
                dictErrors.Clear();

                // The main content is enabled only when the license does not disable it; otherwise
                // its earlier state is left as it was.
                if (!DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }
            });

            // One input dictionary per computer. The handlers read ResourceID, ComputerName and
            // IPAddress back from each event's InputParameters by these exact keys, so renaming a
            // key here breaks those lookups.
            var computers = new List<Dictionary<string, object>>();
            foreach (var computer in _computers)
            {
                computers.Add(new Dictionary<string, object>
                {
                    { "ResourceID", computer.ResourceID },
                    { "ComputerName", computer.Name },
                    { "IPAddress", computer.IpAddress }
                });
            }

            // Handlers are attached before RunAction so that no event from this request is missed.
            obvilixClient.ActionProgress += TS_ActionProgress;
            obvilixClient.ActionError += TS_ActionError;
            obvilixClient.ActionComplete += TS_ActionComplete;

            obvilixClient.RunAction("ConfigMgrClient", "GetDeployedTaskSequences", computers);
        }

        /// <summary>
        /// Unlike the other two handlers, this one runs on the raising thread and marshals only the
        /// error insertion to the dispatcher.
        /// </summary>
        private void TS_ActionComplete(object sender, ObvilixActionCompleteEventArgs e)
        {
            if (sender != _activeClient)
            {
                return;
            }
            // Compares counts first. With three computers and two names found, the loop below
            // picks out the one computer missing from ItemsFound and gives it a device row with an
            // empty domain.
            if (_computers.Count != ItemsFound.Count)
            {
                var newError = new Error
                {
                    ErrorMessage = "No task sequences found"
                };

                foreach (var computer in _computers)
                {
                    if (!ItemsFound.Contains(computer.Name))
                    {
                        newError.Devices.Add(new ErrorDevice
                        {
                            ComputerName = computer.Name,
                            IP = computer.IpAddress,
                            Domain = "",
                            ResourceID = computer.ResourceID
                        });
                    }
                }

                // The error is shown only when the loop found at least one missing computer.
                if (newError.Devices.Count > 0)
                {
                    Application.Current.Dispatcher.Invoke(() => Errors.Add(newError));
                }
            }

            if (!DisabledDueToLicense)
            {
                IsMainContentEnabled = true;
            }

            // Clears the flag that refreshBackground set.
            Executing = false;
        }

        /// <summary>
        /// The sender check runs inside the dispatcher call, so it reads _activeClient on the same
        /// thread that switches it.
        /// </summary>
        private void TS_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                // These casts rely on the input parameters being the dictionaries built in
                // refreshBackground. resourceId is null if the stored value is not a uint.
                var computerName = ((Dictionary<string, object>)e.InputParameters)["ComputerName"] as string;
                var ipAddress = ((Dictionary<string, object>)e.InputParameters)["IPAddress"] as string;
                var resourceId = ((Dictionary<string, object>)e.InputParameters)["ResourceID"] as uint?;
                var domain = "";

                // A repeated message only adds a device to the existing entry, so the ErrorUrl of
                // the first error with that message is the one kept. Domain is always empty here.
                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(new ErrorDevice
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ipAddress,
                        ResourceID = resourceId
                    });
                }
                else
                {
                    var newError = new Error
                    {
                        ErrorMessage = e.ErrorMessage,
                        ErrorUrl = e.ErrorURL
                    };

                    newError.Devices.Add(new ErrorDevice
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ipAddress,
                        ResourceID = resourceId
                    });
                    dictErrors.Add(e.ErrorMessage, newError);
                    Errors.Add(newError);
                }

                // Recording the computer keeps it out of the "No task sequences found" error built
                // on completion, since it already appears under its own error.
                if (!ItemsFound.Contains(computerName))
                {
                    ItemsFound.Add(computerName);
                }
            });
        }

        /// <summary>
        /// Each progress event carries one task sequence result for one computer, so a computer
        /// with three deployed task sequences raises three events.
        /// </summary>
        private void TS_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var ts = e.Result as CCM_Program;
            var computerName = ((Dictionary<string, object>)e.InputParameters)["ComputerName"] as string;
            var resourceId = ((Dictionary<string, object>)e.InputParameters)["ResourceID"] as uint?;

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _activeClient)
                {
                    return;
                }
                // LastRunStatus falls back to Status when the last run status is null, empty or
                // whitespace.
                var deviceTs = new TSDevice(this)
                {
                    ResourceID = resourceId,
                    ComputerName = computerName,
                    LastRunStatus = string.IsNullOrWhiteSpace(ts.LastRunStatus) ? ts.Status : ts.LastRunStatus,
                    ErrorCode = ts.ErrorCode,
                    EvaluationState = ts.EvaluationState,
                    LastRunTime = ts.LastRunTime,
                    Parameters = (Dictionary<string, object>)e.InputParameters
                };

                // A package already seen gets only a new child row, and its parent keeps the
                // fields copied from the first computer that reported it.
                if (dictTaskSequences.TryGetValue(ts.PackageID, out var rootTS))
                {
                    deviceTs.Parent = rootTS;
                    rootTS.Items.Add(deviceTs);
                }
                else
                {
                    // First sighting of this package: the parent copies the package-level fields
                    // from this result, and adding the child raises the parent's collection event,
                    // making Devices 1. Example: if computers A and B both report package X, the
                    // result is one parent row with Devices 2.
                    var parent = new DeployedTaskSequence(this)
                    {
                        ActivationTime = ts.ActivationTime,
                        AdvertisedDirectly = ts.AdvertisedDirectly,
                        Categories = ts.Categories,
                        CompletionAction = ts.CompletionAction,
                        ContentSize = ts.ContentSize,	
                        CustomHighImpactHeadline = ts.CustomHighImpactHeadline,
                        CustomHighImpactSet = ts.CustomHighImpactSet,
                        CustomHighImpactWarning = ts.CustomHighImpactWarning,
                        CustomHighImpactWarningInstall = ts.CustomHighImpactWarningInstall,
                        CustomHighImpactWarningTop = ts.CustomHighImpactWarningTop,
                        Deadline = ts.Deadline,
                        DependentPackageID = ts.DependentPackageID,
                        DependentProgramID = ts.DependentProgramID,
                        Description = ts.Description,
                        DiskSpaceRequired = ts.DiskSpaceRequired,
                        Duration = ts.Duration,
                        EstimatedDownloadSizeMB = ts.EstimatedDownloadSizeMB,
                        EstimatedInstallTime = ts.EstimatedInstallTime,
                        EstimatedRunTimeMinutes = ts.EstimatedRunTimeMinutes,
                        ExpirationTime = ts.ExpirationTime,
                        ForceDependencyToRun = ts.ForceDependencyToRun,
                        FullName = ts.FullName,
                        HighImpact = ts.HighImpact,
                        HighImpactTaskSequence = ts.HighImpactTaskSequence,
                        LastExitCode = ts.LastExitCode,
                        Level = ts.Level,
                        LocalizedTaskSequenceDescription = ts.LocalizedTaskSequenceDescription,
                        LocalizedTaskSequenceName = ts.LocalizedTaskSequenceName,
                        Name = ts.Name,
                        NextUserScheduledTime = ts.NextUserScheduledTime,
                        NotifyUser = ts.NotifyUser,
                        PackageID = ts.PackageID,
                        PackageLanguage = ts.PackageLanguage,
                        PackageName = ts.PackageName,
                        PercentComplete = ts.PercentComplete,
                        ProgramID = ts.ProgramID,
                        Published = ts.Published,
                        Publisher = ts.Publisher,
                        RepeatRunBehavior = ts.RepeatRunBehavior,
                        RequiresUserInput = ts.RequiresUserInput,
                        RestartRequired = ts.RestartRequired,
                        RunAtLogoff = ts.RunAtLogoff,
                        RunAtLogon = ts.RunAtLogon,
                        RunDependent = ts.RunDependent,
                        TaskSequence = ts.TaskSequence,
                        Type = ts.Type,
                        Version = ts.Version
                    };
                    deviceTs.Parent = parent;
                    parent.Items.Add(deviceTs);
                    // Registered by package ID so that later results for the same package find
                    // this row.
                    dictTaskSequences.Add(parent.PackageID, parent);
                    Items.Add(parent);
                }

                if (!ItemsFound.Contains(computerName))
                {
                    ItemsFound.Add(computerName);
                }
            });
        }

        /// <summary>
        /// Builds one request per checked device row, each pairing that device with its parent's
        /// package and program IDs. A computer checked under two task sequences therefore produces
        /// two requests.
        /// </summary>
        private async void startTS()
        {
            var computers = new List<Dictionary<string, object>>();
            foreach (var item in Items) 
            {
                // The casts hold because the progress handler adds only DeployedTaskSequence rows
                // at the top level, each with TSDevice children.
                var taskSequence = (DeployedTaskSequence)item;
                foreach (TSDevice device in taskSequence.Items)
                {
                    // IsChecked is compared to true, so both the unchecked and the null states are
                    // skipped.
                    if (device.IsChecked == true )
                    {
                        computers.Add(new Dictionary<string, object>
                        {
                            { "ResourceID", device.ResourceID },
                            { "ComputerName",device.ComputerName },
                            { "PackageID",taskSequence.PackageID },
                            { "ProgramID",taskSequence.ProgramID }
                        });
                    }
                }
            }

            var view = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            view.Title = "Start Task Sequences";
            // The count shown is the number of checked device rows, which equals the number of
            // requests.
            view.TopLabel = "Starting task sequence engine for " + computers.Count + " task sequences";
            view.SmsProvider = _smsProvider;
            view.SiteCode = _siteCode;

            // The window is shown before the action runs on it.
            await view.Show();
            view.RunAction("ConfigMgrClient", "StartTaskSequence", computers);
        }
    }
}
