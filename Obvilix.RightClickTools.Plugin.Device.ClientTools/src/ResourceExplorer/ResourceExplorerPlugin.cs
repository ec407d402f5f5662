/*
 * Opens the Configuration Manager Resource Explorer for each selected device. It finds the
 * console's install folder and builds a WQL query that matches the device by its short name. It
 * then starts one explorer process per device against the given site's SMS provider namespace and
 * shuts the plugin executor down.
 */
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ResourceExplorer
{
    public class ResourceExplorerPlugin : SingleDeviceBasePlugin
    {
        public string Id => "2669126a-a501-414a-929b-8acbe2f8ea5a";

        public override string DisplayName => "Resource Explorer";

        public ResourceExplorerPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities)
        {
        }

        public override Task<bool> UserHasPermission()
        {
            return _serviceProvider.PermissionService.UserHasPermission("LocalActions", "ResourceExplorer");
        }

        public override Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer)
        {
            // SMS_ADMIN_UI_PATH points at the console's i386 folder; a fixed default is used when
            // it is unset or empty.
            var exePath = Environment.GetEnvironmentVariable("SMS_ADMIN_UI_PATH");
            if (string.IsNullOrEmpty(exePath))
                exePath = @"C:\Program Files (x86)\Microsoft Configuration Manager\AdminConsole\bin\i386";
            // Every "i386" in the path is removed, so "...\AdminConsole\bin\i386" becomes
            // "...\AdminConsole\bin\" before the executable name is appended.
            var filPath = exePath.Replace("i386", "");
            filPath = Path.Combine(filPath, "resourceexplorer.exe");
            foreach (var dev in computers)
            {
                var deviceToCheck = dev.Name;
                // A fully qualified name such as "pc01.corp.local" is cut to "pc01", because the
                // query matches on SMS_R_System.Name.
                if (deviceToCheck.Contains('.'))
                {
                    deviceToCheck = deviceToCheck.Split('.')[0];
                }
                // Backslashes are doubled first and quotes escaped second, so the name stays
                // inside the quoted WQL string literal; reversing the order would double the
                // backslash added for each quote.
                deviceToCheck = deviceToCheck.Replace("\\", "\\\\").Replace("'", "\\'");
                var query = $@"-sms:ResExplrQuery=""Select * From SMS_R_System Where Name='{deviceToCheck}'""";
                var connection = $@"-sms:connection=\\{siteServer}\root\sms\site_{siteCode}";
                // Processes are started without waiting, so the loop launches all explorers at
                // once.
                Process.Start(filPath, $"-s {query} {connection}");
            }
            _serviceProvider.PluginExecutor.Shutdown();
            return Task.CompletedTask;
        }
    }
}
