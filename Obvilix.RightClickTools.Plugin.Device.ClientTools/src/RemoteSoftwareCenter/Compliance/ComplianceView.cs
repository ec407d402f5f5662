/*
 * Shows configuration baseline compliance for a set of ConfigMgr computers and lets the user
 * trigger re-evaluation. Refresh starts a background thread, which creates a fresh client, clears
 * the shared collections on the UI thread and runs GetConfigurationBaselines for all computers.
 * Results then arrive through three event handlers. Progress events group devices under one
 * ConfigurationBaseline per baseline name, and error events group devices under one Error per
 * message; both record the computer in ItemsFound. The complete event reports every computer
 * missing from ItemsFound as having no baselines, and events from any client but the latest are
 * ignored.
 */
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Common.Reactive;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Obvilix.Core.Common.Collections;
using Obvilix.RightClickTools.ConsoleExtension.Client;
using System.Threading;
using Obvilix.RightClickTools.Plugins.WUA.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;
using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;
using Plugin.Device.ClientTools.RemoteSoftwareCenter;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.Compliance
{
    class ComplianceView : RemoteSoftwareCenterViewBase
    {
        public ComplianceView(IPluginServiceProvider serviceProvider, IList<Obvilix.Core.ConsoleExtension.Shared.ConfigMgrObject> computers, string smsProvider, string siteCode, ObvilixLicenseStatus enterpriseLicenseStatus, IAnalyticsClient analyticsClient) : base(smsProvider, siteCode, analyticsClient, true, enterpriseLicenseStatus)
        {
            _serviceProvider = serviceProvider;
            _computers = computers;
            _smsProvider = smsProvider;
            _siteCode = siteCode;

            Name = "Compliance";
            ImageResourceKey = "ConfigurationBaselineIcon";

            // The single Evaluate button runs evaluate, which acts on whichever device rows are
            // checked when it is clicked.
            Button1Commands = new List<IButtonCommand>()
            {
                new ButtonCommand()
                {
                    Name = "Evaluate",
                    Command = new Command(evaluate, true)
                }
            };

            // RefreshCommand is get-only, so it can only be assigned here in the constructor.
            RefreshCommand = new RelayCommand(Refresh);
        }

        #region Properties

        public List<string> ItemsFound
        {
            get
            {
                return itemsFound;
            }
            set
            {
                SetProperty(ref itemsFound, value);
            }
        }

        public override ICommand RefreshCommand { get; }

        #endregion

        #region Public Functions

        public override void Refresh()
        {
            HasRefreshed = true;
            base.Refresh();

            // The query runs on its own thread so the UI stays responsive; IsBackground lets the
            // process exit without waiting for it.
            Thread t = new(new ThreadStart(refreshBackground))
            {
                IsBackground = true
            };
            t.Start();
        }

        #endregion

        #region Private Functions

        private void refreshBackground()
        {
            Executing = true;
            IsMainContentEnabled = false;
            IObvilixClient obvilixClient = _serviceProvider.ClientFactory.CreateClient();
            // Invoke is synchronous, so _activeClient is set and the collections are cleared
            // before RunAction starts. Without that, the new client's first events could be
            // dropped by the sender check or land in collections that are cleared afterwards.
            Application.Current.Dispatcher.Invoke(new Action(() => {
                _activeClient = obvilixClient;
                Items.Clear();
                ItemsFound.Clear();
                dictConfigurationbaselines.Clear();
                Errors.Clear();
                dictErrors.Clear();
                if (!DisabledDueToLicense)
                {
                    IsMainContentEnabled = true;
                }
            }));

            // Each computer becomes a dictionary with keys ResourceID, ComputerName and IPAddress;
            // the handlers read these same keys back from e.InputParameters to tell which computer
            // an event belongs to.
            List<Dictionary<string, object>> computers = new();
            foreach (Obvilix.Core.ConsoleExtension.Shared.ConfigMgrObject c in _computers)
            {
                Dictionary<string, object> computer = new()
                {
                    { "ResourceID", c.ResourceID },
                    { "ComputerName", c.Name },
                    { "IPAddress", c.IpAddress }
                };
                computers.Add(computer);
            }
            // Handlers are attached before RunAction so no event is missed. They are not detached
            // from earlier clients, which is why each handler compares sender with _activeClient.
            obvilixClient.ActionProgress += CB_ActionProgress;
            obvilixClient.ActionError += CB_ActionError;
            obvilixClient.ActionComplete += CB_ActionComplete;
            obvilixClient.RunAction("ConfigMgrClient", "GetConfigurationBaselines", computers);
        }

        private void CB_ActionComplete(object sender, ObvilixActionCompleteEventArgs e)
        {
            if (sender != _activeClient)
            {
                return;
            }
            // A computer that produced neither a baseline nor an error is absent from ItemsFound.
            // Example: with three computers, A returned baselines and B failed, so ItemsFound is
            // {A, B}; 2 differs from 3, so C is listed under one "No compliance baselines found"
            // error.
            if (_computers.Count != ItemsFound.Count)
            {
                Error error = new()
                {
                    ErrorMessage = "No compliance baselines found"
                };
                foreach (ConfigMgrObject computer in _computers)
                {
                    if (!ItemsFound.Contains(computer.Name))
                    {
                        ErrorDevice dg = new()
                        {
                            ComputerName = computer.Name,
                            IP = computer.IpAddress,
                            Domain = "",
                            ResourceID = computer.ResourceID
                        };
                        error.Devices.Add(dg);
                    }
                }
                // Only the Errors update is marshalled to the UI thread; the rest of this handler
                // runs on whichever thread raised the event.
                Application.Current.Dispatcher.Invoke(new Action(() => Errors.Add(error)));
            }
            if (!DisabledDueToLicense)
            {
                IsMainContentEnabled = true;
            }
            Executing = false;
        }

        private void CB_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(new Action(() => {
                if (sender != _activeClient)
                {
                    return;
                }
                string computerName = ((Dictionary<string, object>)e.InputParameters)["ComputerName"] as string;
                string ip = ((Dictionary<string, object>)e.InputParameters)["IPAddress"] as string;
                uint? resourceId = ((Dictionary<string, object>)e.InputParameters)["ResourceID"] as uint?;
                // The request carries no domain, so error rows get empty text.
                string domain = "";
                // Errors are grouped by exact message text, so all computers failing with the same
                // message share one Error entry, and only the first occurrence's ErrorUrl is kept.
                if (dictErrors.ContainsKey(e.ErrorMessage))
                {
                    dictErrors[e.ErrorMessage].Devices.Add(new ErrorDevice()
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceId
                    });
                }
                else
                {
                    Error error = new()
                    {
                        ErrorMessage = e.ErrorMessage,
                        ErrorUrl = e.ErrorURL
                    };
                    error.Devices.Add(new ErrorDevice()
                    {
                        ComputerName = computerName,
                        Domain = domain,
                        IP = ip,
                        ResourceID = resourceId
                    });
                    dictErrors.Add(e.ErrorMessage, error);
                    Errors.Add(error);
                }
                // Recording the computer here keeps CB_ActionComplete from also reporting it as
                // having no baselines.
                if (!ItemsFound.Contains(computerName))
                {
                    ItemsFound.Add(computerName);
                }
            }));
        }

        private void CB_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            // Each progress event carries one baseline result for one computer, alongside that
            // computer's input dictionary.
            SMS_DesiredConfiguration? cb = e.Result as SMS_DesiredConfiguration;
            string computerName = ((Dictionary<string, object>)e.InputParameters)["ComputerName"] as string;
            uint? resourceId = ((Dictionary<string, object>)e.InputParameters)["ResourceID"] as uint?;
            Application.Current.Dispatcher.Invoke(new Action(() => {
                if (sender != _activeClient)
                {
                    return;
                }
                ConfigurationBaseline? configurationBaseline;
                // Results are grouped by baseline Name. The first result for a name creates the
                // ConfigurationBaseline and supplies its baseline-level fields; later results for
                // that name only append a CBDevice.
                if (dictConfigurationbaselines.TryGetValue(cb.Name, out configurationBaseline))
                {
                    configurationBaseline.Items.Add(new CBDevice(this)
                    {
                        ResourceID = resourceId,
                        ComputerName = computerName,
                        LastComplianceStatus = cb.LastComplianceStatus,
                        LastEvalTime = cb.LastEvalTime,
                        Version = cb.Version,
                        Parent = configurationBaseline,
                        Parameters = (Dictionary<string, object>)e.InputParameters
                    });
                }
                else
                {
                    ConfigurationBaseline softwareUpdate = new(this)
                    {
                        ComplianceDetails = cb.ComplianceDetails,
                        DisplayName = cb.DisplayName,
                        IsMachineTarget = cb.IsMachineTarget,
                        Name = cb.Name,
                        PolicyType = cb.PolicyType,
                        Status = cb.Status
                    };
                    // Adding the row raises the baseline's CollectionChanged, which updates its
                    // Devices and compliance counts.
                    softwareUpdate.Items.Add(new CBDevice(this)
                    {
                        ResourceID = resourceId,
                        ComputerName = computerName,
                        LastComplianceStatus = cb.LastComplianceStatus,
                        LastEvalTime = cb.LastEvalTime,
                        Version = cb.Version,
                        Parent = softwareUpdate,
                        Parameters = (Dictionary<string, object>)e.InputParameters
                    });
                    // Registered by Name so later results for the same baseline find this entry.
                    dictConfigurationbaselines.Add(softwareUpdate.Name, softwareUpdate);
                    Items.Add(softwareUpdate);
                }
                if (!ItemsFound.Contains(computerName))
                {
                    ItemsFound.Add(computerName);
                }
            }));
        }

        private async void evaluate()
        {
            // Create list of baseline -> devices to evaluate
            List<Dictionary<string, object>> computers = new();
            foreach (ConfigurationBaseline cb in Items)
            {
                foreach (CBDevice d in cb.Items)
                {
                    // GetValueOrDefault treats a null check state as unchecked.
                    if (d.IsChecked.GetValueOrDefault())
                    {
                        // One entry per checked device per baseline, so a computer checked under
                        // two baselines yields two requests.
                        computers.Add(new Dictionary<string, object>()
                        {
                            {"ResourceID", d.ResourceID},
                            {"ComputerName", d.ComputerName},
                            {"ConfigurationBaselineName", cb.Name},
                            {"ConfigurationBaselineVersion", d.Version}
                        });
                    }
                }
            }

            ITwoGridResultsDeviceView twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();

            twoGrid.Title = "Evaluate Configuration Baselines";
            // The count is the number of checked baseline-and-device pairs gathered above.
            twoGrid.TopLabel = "Triggering baseline evaluation for " + computers.Count + " baselines";
            twoGrid.SmsProvider = _smsProvider;
            twoGrid.SiteCode = _siteCode;
            // Show is awaited before RunAction, so the window is open before the evaluation is
            // sent.
            await twoGrid.Show();
            twoGrid.RunAction("ConfigMgrClient", "EvaluateConfigurationBaseline", computers);
        }
        #endregion

        #region Private Members

        readonly IPluginServiceProvider _serviceProvider;
        readonly IList<ConfigMgrObject> _computers;
        readonly string _smsProvider;
        readonly string _siteCode;

        /// <summary>
        /// Keyed by baseline Name and cleared on every refresh, together with Items.
        /// </summary>
        Dictionary<string, ConfigurationBaseline> dictConfigurationbaselines = new();
        /// <summary>
        /// Keyed by error message text, so repeated messages reuse one Error.
        /// </summary>
        Dictionary<string, Error> dictErrors = new();
        /// <summary>
        /// The client of the latest refresh; any event whose sender differs is ignored.
        /// </summary>
        IObvilixClient _activeClient;
        /// <summary>
        /// Names of computers that returned at least one baseline or an error during the current
        /// refresh.
        /// </summary>
        List<string> itemsFound = new();

        #endregion
    }
}
