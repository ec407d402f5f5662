/*
 * Shows a tab listing the registry hives that devices report, with each device grouped under the
 * hive it reported. Refresh starts a background thread, which first clears the tab on the UI
 * dispatcher. It then builds one parameter dictionary per device and runs the Registry ListHives
 * action through a newly created client. The client's progress, error and completion handlers each
 * marshal onto the UI dispatcher. There, progress results become RegistryHive rows with
 * TestRegistryDevice children, and errors are grouped by message, with the affected devices listed
 * under each.
 */
using System.Windows.Input;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Obvilix.Core.Common.Reactive;
using System.Windows;
using System.Threading;
using Obvilix.Core.DataStructures;
using Obvilix.Core.ConsoleExtension.Client;

namespace Obvilix.Core.ConsoleExtension.Plugin.Testing.TabbedViewTest.Views
{
    internal class TestRegistryView : ExpandableViewBase
    {
        private readonly IPluginServiceProvider _pluginServiceProvider;
        private readonly IList<ConfigMgrObject> _computers;
        /// <summary>
        /// Maps hive name to its row, so devices reporting the same hive share one parent. It is
        /// cleared together with Items on each refresh, so no key points at a removed row.
        /// </summary>
        private readonly Dictionary<string, RegistryHive> _dictRegHives = new Dictionary<string, RegistryHive>();
        /// <summary>
        /// Serves the same role for Error rows, keyed by exact message text, and is cleared
        /// together with Errors.
        /// </summary>
        private readonly Dictionary<string, Error> _dictErrors = new Dictionary<string, Error>();

        public TestRegistryView(IPluginServiceProvider pluginServiceProvider, IList<ConfigMgrObject> computers, string smsProvider, string siteCode) : base(smsProvider, siteCode)
        {
            _pluginServiceProvider = pluginServiceProvider;
            _computers = computers;

            Name = "Test Registry View";
            ImageResourceKey = "GearIcon";
            // The command calls Refresh directly, so running it and calling Refresh behave the
            // same.
            RefreshCommand = new RelayCommand(Refresh);
        }

        public override ICommand RefreshCommand { get; }

        public override void Refresh()
        {
            // Set before the thread starts, so HasRefreshed is true even if the action later
            // reports errors.
            HasRefreshed = true;

            // As a background thread, it does not keep the process alive if a refresh is still
            // running at exit.
            var refreshThread = new Thread(RefreshBackground)
            {
                IsBackground = true,
            };

            refreshThread.Start();
        }


        private async void RefreshBackground()
        {
            // Invoke blocks this thread until the UI thread has cleared everything. The clear
            // therefore finishes before the client exists, and no event from this run can add rows
            // that the clear would remove.
            _pluginServiceProvider.UiDispatcher.Invoke(new Action(() =>
            {
                Executing = true;
                Items.Clear();
                Errors.Clear();
                _dictRegHives.Clear();
                _dictErrors.Clear();
                IsMainContentEnabled = false;
            }));

            // For example, two devices give two dictionaries, each with ResourceID, ComputerName
            // and IPAddress. The handlers read these keys from each event's InputParameters to
            // label rows.
            var inputParameters = new List<Dictionary<string, object>>();

            foreach (var device in _computers)
            {
                inputParameters.Add(new Dictionary<string, object>
                {
                    { "ResourceID", device.ResourceID },
                    { "ComputerName", device.Name },
                    { "IPAddress", device.IpAddress },
                });
            }

            // A new client is created per refresh, and the handlers are attached before RunAction
            // starts so that early events reach them.
            var client = _pluginServiceProvider.ClientFactory.CreateClient();
            client.ActionProgress += Client_ActionProgress;
            client.ActionError += Client_ActionError;
            client.ActionComplete += Client_ActionComplete;


            await client.RunAction(
                "Registry",
                "ListHives",
                inputParameters);

            // Runs once RunAction's task completes. It re-enables the content and clears
            // Executing, whether or not a completion event set IsMainContentEnabled earlier.
            _pluginServiceProvider.UiDispatcher.Invoke(new Action(() =>
            {
                IsMainContentEnabled = true;
                Executing = false;
            }));
        }

        /// <summary>
        /// The first report of a message adds an Error row; later reports with the same message
        /// only append a device to it. Missing or wrongly typed parameters fall back to empty
        /// strings or a null ResourceID.
        /// </summary>
        private void Client_ActionError(object? sender, ObvilixActionErrorEventArgs e)
        {
            _pluginServiceProvider.UiDispatcher.Invoke(() =>
            {
                if (!_dictErrors.TryGetValue(e.ErrorMessage, out var error))
                {
                    error = new Error
                    {
                        ErrorMessage = e.ErrorMessage,
                        ErrorUrl = e.ErrorURL,
                    };

                    _dictErrors[e.ErrorMessage] = error;
                    Errors.Add(error);
                }

                string computerName = GetValueOrDefault(e.InputParameters, "ComputerName", string.Empty);
                string ip = GetValueOrDefault(e.InputParameters, "IPAddress", string.Empty);
                uint? resourceId = GetValueOrDefault<uint?>(e.InputParameters, "ResourceID", null);
                string domain = GetValueOrDefault(e.InputParameters, "Domain", string.Empty);

                error.Devices.Add(new ErrorDevice
                {
                    ComputerName = computerName,
                    Domain = domain,
                    IP = ip,
                    ResourceID = resourceId,
                });
            });
        }

        private void Client_ActionComplete(object? sender, ObvilixActionCompleteEventArgs e)
        {
            _pluginServiceProvider.UiDispatcher.Invoke(new Action(() =>
            {
                // Only re-enables the content. Executing stays true until RefreshBackground
                // continues after RunAction returns.
                IsMainContentEnabled = true;
            }));
        }

        private void Client_ActionProgress(object? sender, ObvilixActionProgressEventArgs e)
        {
            // Results that are not RegHive objects are dropped before any work is queued on the UI
            // thread.
            object? result = e.Result;
            if (result is not RegHive regHive)
            {
                return;
            }

            _pluginServiceProvider.UiDispatcher.Invoke(new Action(() =>
            {
                string computerName = GetValueOrDefault(e.InputParameters, "ComputerName", string.Empty);
                string ip = GetValueOrDefault(e.InputParameters, "IPAddress", string.Empty);
                uint? resourceId = GetValueOrDefault<uint?>(e.InputParameters, "ResourceID", null);


                // For example, devices A and B reporting the same hive name share one RegistryHive
                // row with two TestRegistryDevice children. A different hive name adds a second
                // top-level row.
                if (!_dictRegHives.TryGetValue(regHive.Hive, out var registryHive))
                {
                    registryHive = new RegistryHive(this)
                    {
                        Description = regHive.Hive,
                        DisplayName = regHive.Hive,
                        Name = regHive.Hive,
                    };

                    _dictRegHives[regHive.Hive] = registryHive;
                    Items.Add(registryHive);
                }

                registryHive.Items.Add(new TestRegistryDevice(this)
                {
                    ResourceID = resourceId,
                    ComputerName = computerName,
                    IP = ip,
                    Hive = regHive.Hive,
                    Target = regHive.Target,
                });
            }));
        }

        /// <summary>
        /// Returns the default both when the key is absent and when the stored value is null or not
        /// a T. For example, a ResourceID stored as an int comes back null, because the pattern
        /// test does no numeric conversion.
        /// </summary>
        private T GetValueOrDefault<T>(Dictionary<string, object> dictionary, string key, T defaultValue)
        {
            if (!dictionary.TryGetValue(key, out var value))
            {
                return defaultValue;
            }

            if (value is T typedValue)
            {
                return typedValue;
            }

            return defaultValue;
        }
    }

    /// <summary>
    /// Parent row for one hive name. Client_ActionProgress fills Name, DisplayName and Description
    /// all with the same hive text.
    /// </summary>
    internal class RegistryHive : ExpandableBase
    {
        public RegistryHive(IExpandableView parentView) : base(parentView)
        {
        }

        // Expandable parent
        [ColumnDisplay(DisplayName = "Name")]
        public string Name { get; set; }

        [ColumnDisplay(DisplayName = "Display Name")]
        public string DisplayName { get; set; }

        public string Description { get; set; }
    }

    /// <summary>
    /// Child row for one device under a hive. Client_ActionProgress sets its identity, Hive and
    /// Target but leaves Domain and Parameters unset, so Parameters stays null.
    /// </summary>
    internal class TestRegistryDevice : ExpandableBase, IConfigMgrObject
    {
        // Expandable child
        [ColumnDisplay(DisplayName = "Computer Name")]
        public string ComputerName { get; set; }

        public string IP { get; set; }

        [ColumnDisplay(DisplayName = "Domain")]
        public string Domain { get; set; }

        [ColumnDisplay(DisplayName = "Hive")]
        public string Hive { get; set; }

        [ColumnDisplay(DisplayName = "Target")]
        public string Target { get; set; }

        public uint? ResourceID { get; set; }

        public IDictionary<string, object> Parameters { get; set; }

        public TestRegistryDevice(IExpandableView parentView) : base(parentView)
        {
        }
    }
}
