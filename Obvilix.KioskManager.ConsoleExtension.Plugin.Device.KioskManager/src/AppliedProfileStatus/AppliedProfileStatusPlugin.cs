/*
 * Shows a window that lists, for each selected device, which kiosk profile is applied, its state
 * and the date it was applied. Execute maps each supported node's model type GUID to its
 * controller type, creates the view model and window, and then starts a background thread. That
 * thread sends one "AppliedProfileStatus" action request that names every device. Progress events
 * that carry a configuration state become result rows, each with a freshly loaded controller for
 * every recognized profile item; error events and exceptions become rows that show the message.
 * Every row is added through Application.Current.Dispatcher because the work starts off the UI
 * thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using EvviBex.Models;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.DataStructures;
using Obvilix.Core.ConsoleExtension.Client;
using System.Threading;
using EvviBex.Node.AutoLogin;
using EvviBex.Node.Base;
using EvviBex.Node.RestartOnIdle;
using EvviBex.Node.ShellReplacement;
using EvviBex.Node.DeleteFilesOnRestart;
using EvviBex.Node.InternetBrowserWhitelist;
using EvviBex.Node.KeyboardRemapping;
using EvviBex.Node.Audio;
using EvviBex.Node.UnifiedWriteFilter;
using System.Windows;
using Obvilix.KioskManager.Plugins.KioskManager.Abstractions;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager.AppliedProfileStatus
{
    public class AppliedProfileStatusPlugin : MultiDeviceBasePlugin
    {
        /// <summary>
        /// Maps a model type GUID to the controller type that can display it. Execute fills it
        /// using the indexer, so calling Execute again overwrites entries instead of throwing on
        /// duplicate keys. Profile items whose model type is not in this map are skipped.
        /// </summary>
        private readonly Dictionary<Guid, Type> _nodes = new Dictionary<Guid, Type>();

        private AppliedProfileStatusWindow _window;
        private AppliedProfileStatusViewModel _vm;

        public AppliedProfileStatusPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities)
        {
        }

        public override string DisplayName => "Applied Profile Status";

        public string Id { get; } = "d9e76546-7b79-48d1-b889-bd022504f74e";

        public override async Task<bool> UserHasPermission()
        {
            return await _serviceProvider.PermissionService.UserHasPermission("KioskManager", "AppliedProfileStatus");
        }

        public override Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            // These instances exist only to read their ModelType. The map stores the Type instead,
            // so each profile item later gets its own new controller.
            var autoLogin = new AutoLoginController();
            var shellReplacement = new ShellReplacementController();
            var restartOnIdle = new RestartOnIdleController();
            var deleteFilesOnRestart = new DeleteFilesOnRestartController();
            var internetBrowserWhitelist = new InternetBrowserWhitelistController();
            var keyboardRemappings = new KeyboardRemappingController();
            var audio = new AudioController();
            var uwf = new UnifiedWriteFilterController();

            _nodes[autoLogin.ModelType] = typeof(AutoLoginController);
            _nodes[shellReplacement.ModelType] = typeof(ShellReplacementController);
            _nodes[restartOnIdle.ModelType] = typeof(RestartOnIdleController);
            _nodes[deleteFilesOnRestart.ModelType] = typeof(DeleteFilesOnRestartController);
            _nodes[internetBrowserWhitelist.ModelType] = typeof(InternetBrowserWhitelistController);
            _nodes[keyboardRemappings.ModelType] = typeof(KeyboardRemappingController);
            _nodes[audio.ModelType] = typeof(AudioController);
            _nodes[uwf.ModelType] = typeof(UnifiedWriteFilterController);

            _window = new AppliedProfileStatusWindow();

            _vm = new AppliedProfileStatusViewModel(computers);
            _window.DataContext = _vm;
            _window.Show();
            // Starts the work after Show so the empty window is visible first. Execute returns
            // without waiting for any results.
            RunAction();
            return Task.CompletedTask;
        }

        private void RunAction()
        {
            // Runs on a dedicated thread. IsBackground means this thread will not keep the process
            // alive when the application exits.
            new Thread(RunActionBackground)
            {
                IsBackground = true
            }.Start();
        }

        private async void RunActionBackground()
        {
            try
            {
                // Builds one parameter dictionary per device, holding only "ComputerName". The
                // event handlers read this key back from InputParameters to name each row.
                var computers = new List<Dictionary<string, dynamic>>();

                foreach (var device in _vm.ConfigMgrDevices)
                {
                    computers.Add(new Dictionary<string, dynamic>
                    {
                        { "ComputerName", device.Name }
                    });
                }

                var client = _serviceProvider.ClientFactory.CreateClient();
                // The handlers are attached before RunAction so that events raised during the call
                // are not missed.
                client.ActionProgress += Client_ActionProgress;
                client.ActionError += Client_ActionError;

                await client.RunAction("KioskManager", "AppliedProfileStatus", computers);
            }
            catch (Exception ex)
            {
                // If the whole request fails, a single row appears whose Name holds the exception
                // message.
                var device = new LabManagerDevice { Name = ex.Message };
                Application.Current.Dispatcher.Invoke(() => _vm.Devices.Add(device));
            }
        }

        /// <summary>
        /// Adds a row for a device that returned an error, using the error message as the State
        /// column.
        /// </summary>
        private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            var device = new LabManagerDevice
            {
                Name = e.InputParameters["ComputerName"]?.ToString(),
                State = e.ErrorMessage?.Trim()?.Trim(new[] { '\r', '\n' })
            };

            Application.Current.Dispatcher.Invoke(() => _vm.Devices.Add(device));
        }

        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            // Results that are not a LabManagementConfigurationState are ignored, and no row is
            // added for them.
            if (e.Result is LabManagementConfigurationState state)
            {
                var device = new LabManagerDevice
                {
                    Name = e.InputParameters["ComputerName"]?.ToString(),
                    ProfileName = state.ProfileName,
                    State = state.State,
                    DateApplied = state.AppliedDate?.ToShortDateString()
                };

                // An empty or null Profile still produces a row, but that row has no profile
                // items.
                if (!string.IsNullOrEmpty(state.Profile))
                {
                    // All types in ModelData's assembly are offered as candidate types for
                    // deserializing the stored profile.
                    var model = ModelData.Deserialize(
                        state.Profile,
                        typeof(ModelData).Assembly.GetTypes());

                    foreach (var data in model.Data)
                        if (_nodes.ContainsKey(data.ModelType))
                        {
                            // Each mapped controller type is created through its parameterless
                            // constructor. Objects that are not IConfiguratorController are
                            // skipped.
                            if (_nodes[data.ModelType].GetConstructor(new Type[0]).Invoke(new object[0]) is IConfiguratorController controller)
                            {
                                controller.LoadModelData(data);

                                // LoadUI and adding to ProfileItems run on the dispatcher because
                                // they build or change bound UI.
                                Application.Current.Dispatcher.Invoke(() =>
                                {
                                    controller.LoadUI();
                                    device.ProfileItems.Add(controller);
                                });
                            }
                        }
                }

                // The row is added only after all of its profile items are loaded, so it appears
                // complete.
                Application.Current.Dispatcher.Invoke(() => _vm.Devices.Add(device));
            }
        }

        public override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            // Wraps the single device in a list and uses its name as the description.
            return Execute(new List<ConfigMgrObject> { computer }, siteCode, siteServer, computer.Name);
        }
    }
}
