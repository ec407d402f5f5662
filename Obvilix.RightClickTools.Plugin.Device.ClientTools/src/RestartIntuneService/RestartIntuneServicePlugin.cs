/*
 * Restarts the IntuneManagementExtension service on managed devices through the client's
 * Services/RestartService action. A single device gets a progress notification window whose Close
 * command stays unavailable until RunActionBackground finishes. A list of devices gets a two-grid
 * results view, which runs the action for every entry after a Yes/No confirmation. The progress
 * window and the Close command are kept in fields, so Execute, RunActionBackground and closeWindow
 * all work on the same window.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.ProgressNotification;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.RightClickTools.ConsoleExtension.Client;
using Obvilix.RightClickTools.ConsoleExtension.Client;
using Obvilix.Windows.Input;
using ICommand = System.Windows.Input.ICommand;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RestartIntuneService
{
    public class RestartIntuneServicePlugin : MultiDeviceBasePlugin
    {
        /// <summary>
        /// Set by the single-device Execute and read by RunActionBackground and closeWindow. Each
        /// new single-device run replaces it, so Close acts on the latest window.
        /// </summary>
        private IProgressNotificationView window;
        private Command close;

        public RestartIntuneServicePlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities)
        {
            // Built once per plugin instance; each single-device Execute binds this same command
            // to its new progress window.
            close = new Command((closeWindow), true);
        }

        public string Id => "93c571a2-dfae-4483-99e0-2b6066367c1a";

        public override string DisplayName => "Restart Intune Management Extension Service";

        public override Task<bool> UserHasPermission()
        {
            // Checks the same category and action pair that both Execute overloads send.
            return _serviceProvider.PermissionService.UserHasPermission("Services", "RestartService");
        }

        public override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            this.window = _serviceProvider.WindowService.Get<IProgressNotificationView>();
            window.ButtonCommand = close;
            // Disabled after binding and before the window appears, and re-enabled only at the end
            // of RunActionBackground, so the Close button is unavailable while the restart runs.
            close.CanExecute = false;
            window.ButtonText = "Close";
            window.ShowButton = true;
            window.Show();

            // Not awaited, so Execute hands back a completed task at once while the restart
            // carries on. Failures of the client call are caught inside RunActionBackground.
            this.RunActionBackground(computer);

            return Task.CompletedTask;
        }

        private async Task RunActionBackground(ConfigMgrObject computer)
        {
            window.Title = $"{DisplayName} - {computer.Name}";
            window.ProgressText = "";
            window.Message = "Starting...";
            window.InProgress = true;

            var client = _serviceProvider.ClientFactory.CreateClient();
            try
            {
                // Sends one parameter set that names the computer and the service. Unlike the
                // multi-device path, it includes no IP address.
                await client.RunActionNoResults("Services", "RestartService", new List<Dictionary<string, object>> { new Dictionary<string, object>
                {
                    { "ComputerName", computer.Name },
                    { "ServiceName", "IntuneManagementExtension" }
                } });
                window.Message = $"Successfully restarted the Intune Management Extension Service on {computer.Name}!";
            }
            catch (System.Exception e)
            {
                // Any failure is logged under this tag and its message is shown. The lines after
                // the catch run in both outcomes, so ProgressText reads Complete! even after an
                // error.
                _serviceProvider.Logger.LogError(e, "RunActionAsync()");
                window.Message = $"Error: {e.Message}";
            }

            window.InProgress = false;
            // Pushes the CanExecute change through the application dispatcher, blocking until the
            // UI thread has applied it. This re-enables Close.
            System.Windows.Application.Current.Dispatcher.Invoke(() => { close.CanExecute = true; });
            window.ProgressText = "Complete!";
        }

        private void closeWindow()
        {
            this.window.Close();
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            ITwoGridResultsDeviceView window = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
            window.Title = $"{DisplayName} - {description}";
            window.TopLabel = DisplayName;
            window.MiddleLabel = description;
            window.ConfigMgrObjects = computers;
            window.SmsProvider = siteServer;
            window.SiteCode = siteCode;
            // Builds one parameter dictionary per device, each with ComputerName, IPAddress and
            // ServiceName. For example, three selected computers give three entries, and an empty
            // list gives none.
            List<Dictionary<string, object>> Items = new List<Dictionary<string, object>>();
            foreach (ConfigMgrObject configMgrObject in computers)
            {
                Items.Add(new Dictionary<string, object>{

                            {
                                "ComputerName",configMgrObject.Name
                            },
                            {
                                "IPAddress",configMgrObject.IpAddress
                            },
                            {
                                "ServiceName","IntuneManagementExtension"
                            }
                        });
            }

            await window.Show();
            // The results view is already showing when this prompt appears. The prompt counts the
            // list, e.g. 3 device(s). Answering No closes the view without running anything.
            if (MessageBox.Show($"Are you sure you want restart Intune Management Extension Service on {computers.Count} device(s)?", "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                window.Close();
                return;
            }

            // Hands every parameter set to the results view to run Services/RestartService.
            window.RunAction("Services", "RestartService", Items);
        }
    }
}
