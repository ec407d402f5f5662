/*
 * Runs one named client action on the devices selected in the console. Execute builds a name, IP
 * and full-flag dictionary for each row. A single input row then gets a progress notification fed
 * by RunActionBackgroundThread, while any other count goes to the two-grid results view, which
 * runs the action itself. The command string from the constructor drives the permission check and
 * both run paths, so subclasses only supply it, a display name and the full flag.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.ProgressNotification;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Windows.Input;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugin.Device.ClientActions
{
    public abstract class ClientActionsBasePlugin : DeviceBasePlugin
    {
        /// <summary>
        /// Command name sent to the permission service and to RunAction; it also decides whether
        /// the grid shows the upgrade banner.
        /// </summary>
        private string _pluginCommand;

        public ClientActionsBasePlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, string pluginCommand) : base(serviceProvider, deviceUtilities)
        {
            _pluginCommand = pluginCommand;
        }

        /// <summary>
        /// Checks this command under the "ConfigMgrClient" plugin, so each subclass's permission
        /// follows its own command string.
        /// </summary>
        public override async Task<bool> UserHasPermission()
        {
            return await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrClient", _pluginCommand);
        }

        /// <summary>
        /// full is used only as each device's "FullUpdate" value.
        /// </summary>
        public async Task Execute(InputParameters parameters, string title, bool full = false)
        {
            _logger.LogDebug("Execute() - Start");

            bool useFqdn = await _serviceProvider.SettingProvider.UseFqdn();
            List<ConfigMgrObject> selection = new List<ConfigMgrObject>();
            List<Dictionary<string, object>> computerNames = new List<Dictionary<string, object>>();
            foreach (IDictionary<string, object> row in parameters.Parameters)
            {
                string computerName = GetComputerName(row, useFqdn);
                // Rows with no resolvable name are skipped, so two rows where one has no name
                // still go to the grid, with a single entry.
                if (!string.IsNullOrEmpty(computerName))
                {
                    // The cast throws if the row has no "ResourceID" entry or its value is not a
                    // boxed uint, and the catch then adds the device without a resource ID.
                    try
                    {
                        selection.Add(new ConfigMgrObject
                        {
                            ResourceID = (uint)row["ResourceID"],
                            Name = computerName,
                            IpAddress = GetComputerIp(row),
                            Parameters = row
                        });
                    }
                    catch (System.Exception)
                    {
                        selection.Add(new ConfigMgrObject
                        {
                            Name = computerName,
                            IpAddress = GetComputerIp(row),
                            Parameters = row
                        });
                    }
                    // The progress handler reads "ComputerName" back from the event's
                    // InputParameters to name the device in its message.
                    computerNames.Add(new Dictionary<string, object>
                    {
                        {"ComputerName" , computerName},
                        {"IPAddress" , GetComputerIp(row)},
                        {"FullUpdate" , full}
                    });
                }
            }

            // Counts input rows, not resolved names: one row takes this path even if computerNames
            // came out empty.
            if (parameters.Parameters.Count == 1)
            {
                _logger.LogDebug("Execute() - One device found");

                IProgressNotificationView progressView = _serviceProvider.WindowService.Get<IProgressNotificationView>();
                // Created with false, and given CanExecute = true only when
                // RunActionBackgroundThread finishes.
                Command buttonCommand = new Command(() => { progressView.Close(); }, false);
                progressView.Title = title;
                progressView.Message = "";
                progressView.InProgress = true;
                progressView.ProgressValue = 0;
                progressView.ButtonCommand = buttonCommand;
                progressView.ButtonText = "Close";
                progressView.Show();
                RunActionBackgroundThread("ConfigMgrClient", _pluginCommand, progressView, buttonCommand, computerNames);

                string name = GetComputerName(parameters.Parameters[0], useFqdn);
                string ipAddress = GetComputerIp(parameters.Parameters[0]);
                _logger.LogDebug("Execute() - Name = " + name);
            }
            else
            {
                _logger.LogDebug("Execute() - Multiple devices found");

                ITwoGridResultsDeviceView twoGrid = _serviceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
                string description = parameters.Description;
                // An empty description falls back to "Multiple Devices" for the title and the
                // middle label.
                if (string.IsNullOrEmpty(description))
                {
                    description = "Multiple Devices";
                }
                // Only these two commands get the banner text and the upgrade link.
                if(_pluginCommand == "SoftwareUpdatesScanCycle" || _pluginCommand == "ApplicationDeploymentEvaluationCycle")
                {
                    twoGrid.PreLinkBannerText = "Unlock more features by";
                    twoGrid.UpgradeToEnterpriseUrl = "https://www.vendor.example/enterprise?utm_source=twogridv2&utm_medium=product&utm_campaign=twogridv2";
                }
                twoGrid.Title = DisplayName + " - " + description;
                twoGrid.TopLabel = DisplayName;
                twoGrid.MiddleLabel = description;
                twoGrid.SmsProvider = parameters.SiteServer;
                twoGrid.SiteCode = parameters.SiteCode;
                await twoGrid.Show();
                twoGrid.RunAction("ConfigMgrClient", _pluginCommand, computerNames);
            }
        }

        /// <summary>
        /// Resets the view and subscribes to the client's events. It then runs the action for all
        /// devices in one call, and finally enables Close and marks the view complete even if the
        /// call threw.
        /// </summary>
        private async Task RunActionBackgroundThread(string plugin, string action, IProgressNotificationView progressView, Command buttonCommand, List<Dictionary<string, object>> parameters)
        {
            progressView.ProgressText = "";
            progressView.Message = "";
            progressView.InProgress = true;
            progressView.ProgressValue = 0;

            IObvilixClient client = _serviceProvider.ClientFactory.CreateClient();
            // Handlers change the view through the WPF dispatcher, so updates happen on the UI
            // thread whatever thread raises the event.
            client.ActionProgress += (sender, args) =>
                 {
                     System.Windows.Application.Current.Dispatcher.Invoke(() =>
                     {
                         progressView.Message += "Successfully ran " + progressView.Title + " on " + ((Dictionary<string, object>)args.InputParameters)["ComputerName"]?.ToString() + "!\r\n";
                     });
                 };
            client.ActionError += (sender, args) =>
                 {
                     System.Windows.Application.Current.Dispatcher.Invoke(() =>
                     {
                         return progressView.Message += "Error: " + args.ErrorMessage;
                     });
                 };
            //try to run the action
            try
            {
                await client.RunAction(plugin, action, parameters);
            }
            catch (System.Exception ex)
            {
                // A caught exception goes into the message rather than propagating, so the
                // completion step below still runs.
                System.Windows.Application.Current.Dispatcher.Invoke(() => { return progressView.Message += "Error: " + ex.Message; });
            }

            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                buttonCommand.CanExecute = true;
                progressView.InProgress = false;
                progressView.ProgressText = "Complete!";
            });
        }
    }
}
