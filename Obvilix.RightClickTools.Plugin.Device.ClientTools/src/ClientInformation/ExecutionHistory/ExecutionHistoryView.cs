/*
 * Runs the client execution history action against the selected computers and shows the results in
 * a tab grouped by program. Refresh starts a background thread, which creates a new client, clears
 * the grid and error lists on the UI thread, builds one parameter set per computer and awaits the
 * action. Progress events file each device under an Execution keyed by name plus package ID. Error
 * events file devices under an Error keyed by message. Both handlers compare the sender with the
 * latest client, so results from an earlier refresh are dropped.
 */
using Plugin.Device.ConsoleTools.SystemInformation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Obvilix.Analytics;
using Plugin.Device.ClientTools.ClientInformation;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.ExecutionHistory
{
    class ExecutionHistoryView : ClientInformationViewBase
    {
        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IList<ConfigMgrObject> _computers;
        private readonly string _smsProvider;
        private readonly string _siteCode;
        /// <summary>
        /// These lookups map a group key to the Execution or Error already shown in Items or
        /// Errors, so a repeated key appends a child instead of a new row. They are read and
        /// written only inside Dispatcher.Invoke, together with the collections they mirror.
        /// </summary>
        private Dictionary<string, Execution> dictExecutions = new Dictionary<string, Execution>();
        private Dictionary<string, Error> dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// Holds the client from the most recent refresh. It is volatile because it is written on
        /// the background thread and read by handlers running on the UI thread.
        /// </summary>
        private volatile IObvilixClient _currentClient;

        public ExecutionHistoryView(IPluginServiceProvider serviceProvider, IList<ConfigMgrObject> computers, string smsProvider,
            string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient) : base(smsProvider,
           siteCode, analyticsClient, true, enterpriseLicenseStatus, computers.Count)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;
            Name = "Execution History";
            ImageResourceKey = "ExecutionHistoryIcon";
            Button1Commands = new List<IButtonCommand>
            {
                new ButtonCommand
                {
                    Name = "Export CSV",
                    Command = new Windows.Input.Command(ExportToCsv, true)
                }
            };
            RefreshCommand = new RelayCommand(Refresh);
        }

        public override ICommand RefreshCommand { get; }
        /// <summary>
        /// Sets HasRefreshed and runs the base refresh. It then moves the action onto a background
        /// thread so the UI thread stays free, and the handlers marshal back through the
        /// dispatcher.
        /// </summary>
        public override void Refresh()
        {
            HasRefreshed = true;
            base.Refresh();
            new System.Threading.Thread(refreshBackground) { IsBackground = true }.Start();
        }

        private async void refreshBackground()
        {
            IObvilixClient obvilixClient = _serviceProvider.ClientFactory.CreateClient();
            // The new client is published before anything else, so events from a client started by
            // an earlier refresh fail the sender check and are ignored.
            _currentClient = obvilixClient;
            Executing = true;
            // Clears the displayed collections and their lookup tables together on the UI thread.
            // Clearing only one would let later results attach to rows that are no longer shown.
            Application.Current.Dispatcher.Invoke(() =>
            {
                Items.Clear();
                dictExecutions.Clear();
                Errors.Clear();
                dictErrors.Clear();
                if (!DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }
            });


            // Builds one dictionary per computer. The handlers read the ComputerName, IPAddress
            // and ResourceID keys back from e.InputParameters to tell which computer an event
            // belongs to.
            var inputParameters = new List<Dictionary<string, object>>();
            foreach (var configMgrComputer in _computers)
            {
                inputParameters.Add(new Dictionary<string, object>
                {
                    {"ResourceID", configMgrComputer.ResourceID },
                    { "ComputerName", configMgrComputer.Name },
                    { "IPAddress", configMgrComputer.IpAddress }
                });
            }

            // The handlers are attached before RunAction so that no event raised during the run is
            // missed.
            obvilixClient.ActionProgress += Client_ActionProgress;
            obvilixClient.ActionError += Client_ActionError;

            await obvilixClient.RunAction("ConfigMgrClient", "ClientExecutionHistory", inputParameters);
            // Only the latest run clears Executing, so an older run that finishes late leaves the
            // busy state of a newer refresh alone.
            if (_currentClient == obvilixClient)
                Executing = false;
        }

        /// <summary>
        /// Groups failed computers by error message. The first device with a given message creates
        /// an Error row and registers it in dictErrors. Later devices with the same text are added
        /// to that row's Devices. Domain is empty in this handler.
        /// </summary>
        private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _currentClient) return;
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
        /// Casts the result before switching threads, then files the device under the Execution for
        /// its key, creating and adding the group the first time the key appears. Each Device gets
        /// its group as Parent and keeps the input parameters.
        /// </summary>
        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            DeploymentExecutionResult executionResult = e.Result as DeploymentExecutionResult;

            Application.Current.Dispatcher.Invoke(() =>
            {
                if (sender != _currentClient) return;
                var computerName = e.InputParameters["ComputerName"] as string;
                var resourceId = e.InputParameters["ResourceID"] as uint?;
                var ip = e.InputParameters["IPAddress"] as string;
                string key = GetKey(executionResult);
                if (dictExecutions.TryGetValue(key, out Execution exec))
                {
                    exec.Items.Add(new Device(this)
                    {
                        ComputerName = computerName,
                        IpAddress = ip,
                        ResourceID = resourceId,
                        Domain = "",
                        State = executionResult.State,
                        User = executionResult.User,
                        ErrorCode = executionResult.ErrorCode,
                        ErrorReason = executionResult.ErrorReason,
                        StartTime = executionResult.StartTime,
                        Parent = exec,
                        Parameters = e.InputParameters,
                    });
                }
                else
                {
                    var execution = new Execution(this)
                    {
                        Name = executionResult.Name,
                        PackageID = executionResult.PackageID
                    };
                    execution.Items.Add(new Device(this)
                    {
                        ComputerName = computerName,
                        IpAddress = ip,
                        ResourceID = resourceId,
                        Domain = "",
                        State = executionResult.State,
                        User = executionResult.User,
                        ErrorCode = executionResult.ErrorCode,
                        ErrorReason = executionResult.ErrorReason,
                        StartTime = executionResult.StartTime,
                        Parent = execution,
                        Parameters = e.InputParameters,
                    });
                    dictExecutions.Add(key, execution);
                    Items.Add(execution);
                }
            });
        }

        /// <summary>
        /// Joins the two values with no separator, so name "Setup" with package "AB100001" gives
        /// "SetupAB100001".
        /// </summary>
        private string GetKey(DeploymentExecutionResult executionResult)
        {
            return executionResult.Name + executionResult.PackageID;
        }

        /// <summary>
        /// Exports each Execution with its Device children under the name ExecutionHistory. OfType
        /// keeps only the Execution entries of Items.
        /// </summary>
        private void ExportToCsv() => CsvExporter.Export<Execution, Device>("ExecutionHistory", Items.OfType<Execution>());
    }
}
