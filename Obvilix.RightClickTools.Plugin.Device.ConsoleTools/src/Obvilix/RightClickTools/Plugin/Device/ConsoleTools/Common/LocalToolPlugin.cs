using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Plugins.Base.Services.Settings;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Common
{
    /// <summary>
    /// A console tool that starts a program on the console PC against each selected device (as Connect to C$ does):
    /// the device is addressed by IP when the console setting says so and, when the plug-in setting asks for it,
    /// must answer a ping first. The LocalActions permission of the same name gates it.
    /// </summary>
    public abstract class LocalToolPlugin : SingleDeviceBasePlugin
    {
        private readonly IReadOnlyPluginSettingProvider _settingProvider;

        protected LocalToolPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IReadOnlyPluginSettingProvider settingProvider)
            : base(serviceProvider, deviceUtilities)
        {
            _settingProvider = settingProvider;
        }

        /// <summary>LocalActions action that gates the tool.</summary>
        protected abstract string PermissionName { get; }

        /// <summary>The program to start for one device (addressed by name or IP); null when it can't be started.</summary>
        protected abstract ProcessStartInfo GetStartInfo(string target);

        public override Task<bool> UserHasPermission()
        {
            return _serviceProvider.PermissionService.UserHasPermission("LocalActions", PermissionName);
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer)
        {
            var computersNotOn = new List<string>();
            var useIp = await _serviceProvider.SettingProvider.UseIP();
            var pingBeforeRunningTools = await _settingProvider.PingComputerBeforeRunningTools();

            foreach (var computer in computers)
            {
                var target = useIp && !string.IsNullOrEmpty(computer.IpAddress) ? computer.IpAddress : computer.Name;

                if (pingBeforeRunningTools && !_deviceUtils.ComputerRespondsToPing(target))
                {
                    computersNotOn.Add(computer.Name);
                    continue;
                }

                var startInfo = GetStartInfo(target);
                if (startInfo == null)
                    break;

                try
                {
                    _logger.LogDebug($"Execute() - Starting process '{startInfo.FileName}' '{startInfo.Arguments}'");
                    Process.Start(startInfo);
                }
                catch (Exception e)
                {
                    _logger.LogError(e, "Execute()");
                    MessageBox.Show($"Unable to start {startInfo.FileName}: {e.Message}", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }

            if (computersNotOn.Count == 1)
            {
                MessageBox.Show($"{computersNotOn[0]} was not on");
            }
            else if (computersNotOn.Count > 1)
            {
                MessageBox.Show($"{computersNotOn.Count} computers were not on");
                _logger.LogWarning($"Execute() - The following computers were not on: {string.Join(",", computersNotOn)}");
            }

            _serviceProvider.PluginExecutor.Shutdown();
        }
    }
}
