/*
 * Provides the shared plugin behaviour for launching statview.exe, the Status Message Viewer.
 * Derived classes supply only a display name and GetParameters, which turns one selected row,
 * given as a column-to-value dictionary, plus the site server and site code into a command line.
 * Execute confirms multi-row selections, locates the viewer through GetAdminUiPath, starts one
 * process per row, and calls the executor's Shutdown on every path out. GetAdminUiPath tries the
 * SMS_ADMIN_UI_PATH environment variable, then running console processes, then the registry. It
 * moves to a later source only while no statview.exe has been found.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.RightClickTools.Plugin.StatusMessageQuery
{
    public abstract class StatusMessageViewerBase : IPlugin
    {
        /// <summary>
        /// Consulted only by UserHasPermission.
        /// </summary>
        private readonly IPermissionService _permissionService;
        /// <summary>
        /// Used to call Shutdown once Execute is finished, whether it launched anything or not.
        /// </summary>
        private readonly IPluginExecutor _pluginExecutor;
        /// <summary>
        /// Protected so that derived classes can log their built parameters, as
        /// StatusMessageContentStatus does.
        /// </summary>
        protected readonly ILogger _logger;
        public abstract string DisplayName { get; }

        /// <summary>
        /// Returns the argument string passed verbatim to statview.exe. Execute passes a null item
        /// when nothing is selected.
        /// </summary>
        public abstract string GetParameters(IDictionary<string, object> item, string siteServer, string siteCode);

        public StatusMessageViewerBase(
            IPermissionService permissionService,
            IPluginExecutor pluginExecutor,
            ILogger logger)
        {
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
            _logger = logger;
        }

        public Task<bool> UserHasPermission()
        {
            // Permission is decided by the permission service for the "LocalActions" and
            // "StatusMessages" pair. The same check applies to every derived plugin.
            return _permissionService.UserHasPermission("LocalActions", "StatusMessages");
        }

        public Task Execute(InputParameters parameters)
        {
            // Asks only when two or more rows are selected. With 3 rows the prompt reads "...for 3
            // objects?". Answering No shuts down without starting any viewer.
            if (parameters.Parameters.Count > 1)
            {
                var messageBoxResult = MessageBox.Show($"Are you sure you want to view status messages for { parameters.Parameters.Count } objects?", "Are you sure?", MessageBoxButton.YesNo);
                if (messageBoxResult == MessageBoxResult.No)
                {
                    _pluginExecutor.Shutdown();
                    return Task.CompletedTask;
                }
            }
            // GetAdminUiPath may return an empty string. Path.Combine then yields just
            // "statview.exe", which File.Exists resolves against the current working directory.
            var path = Path.Combine(GetAdminUiPath(), "statview.exe");
            if (!File.Exists(path))
            {
                _logger.LogDebug($"StatusMessageViewerBase - Unable to locate Status Message Viewer utility");
                MessageBox.Show("Unable to locate Status Message Viewer utility. Please check to make sure SMS_ADMIN_UI_PATH variable is set.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                _pluginExecutor.Shutdown();
                return Task.CompletedTask;
            }
            // Each row gets its own viewer process with its own arguments. Process.Start does not
            // wait, so all viewers open at once.
            foreach (var parameter in parameters.Parameters)
            {
                Process.Start(path, GetParameters(parameter, parameters.SiteServer, parameters.SiteCode));
            }
            // With zero rows, exactly one viewer is launched, and GetParameters receives a null
            // item.
            if (parameters.Parameters == null || parameters.Parameters.Count == 0)
            {
                Process.Start(path, GetParameters(null, parameters.SiteServer, parameters.SiteCode));
            }
            // The work is synchronous, so a completed task is returned once the viewers have been
            // started.
            _pluginExecutor.Shutdown();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns a directory, not the executable path, and may return one that lacks
        /// statview.exe. Execute performs the final existence check.
        /// </summary>
        public string GetAdminUiPath()
        {
            string adminUiPath = "";

            // Attempting retrieve Status Message Viewer from SMS_ADMIN_UI_PATH environment variable
            adminUiPath = Environment.GetEnvironmentVariable("SMS_ADMIN_UI_PATH");
            _logger.LogDebug($"GetAdminUiPath() - SMS_ADMIN_UI_PATH environment variable = {adminUiPath}");
            // For example, "C:\Console\bin\i386" becomes "C:\Console\bin\i386\statview.exe". If
            // the variable is unset, adminUiPath is null and the check below fails.
            var path = adminUiPath + "\\statview.exe";

            // check to make sure the path is valid
            if (string.IsNullOrEmpty(adminUiPath) || !File.Exists(path))
            {
                _logger.LogDebug($"GetAdminUiPath() - Unable to find Status Message Viewer utility using SMS_ADMIN_UI_PATH");

                // Attempting to retrieve Status Message Viewer from Configuration Manager console process executable path
                var scope = new ManagementScope(@"\\.\root\cimv2");
                var query = new ObjectQuery("Select ExecutablePath from Win32_Process");
                using (var searcher = new ManagementObjectSearcher(scope, query))
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject process in results)
                    {
                        using (process)
                        {
                            string processPath = process["ExecutablePath"] as string;
                            if (!string.IsNullOrEmpty(processPath) && processPath.ToLower().Contains("microsoft.configurationmanagement.exe"))
                            {
                                // replace the last part of the string with the path to statview
                                adminUiPath = processPath.ToLower().Replace("microsoft.configurationmanagement.exe", "i386");
                            }
                        }
                    }
                }
                // If no process matched, adminUiPath still holds the environment value, possibly
                // null, and the next check repeats its outcome.
                path = adminUiPath + "\\statview.exe";
            }

            // check to make sure the path is valid
            if (string.IsNullOrEmpty(adminUiPath) || !File.Exists(path))
            {
                _logger.LogDebug($"GetAdminUiPath() - Unable to find Status Message Viewer utility using Configuration Manager console process executable path");

                // Attempt to retrieve executable path for Status Message Viewer through registry as a last resort.
                using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                {
                    using (var actual = hklm.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\ConfigMgr10\Setup"))
                    {
                        if (actual == null)
                        {
                            _logger.LogDebug($"GetAdminUiPath() - Could not find registry key");
                        }
                        else
                        {
                            // The value and "bin\i386" are joined with no separator, so the stored
                            // directory needs a trailing backslash. For example, "C:\Console\"
                            // becomes "C:\Console\bin\i386".
                            adminUiPath = actual.GetValue("UI Installation Directory")?.ToString() + @"bin\i386";
                        }
                    }
                }
                path = adminUiPath + "\\statview.exe";
            }

            // check to make sure the path is valid
            if (string.IsNullOrEmpty(adminUiPath) || !File.Exists(path))
            {
                _logger.LogDebug($"GetAdminUiPath() - Unable to find Status Message Viewer utility using UI Installation Directory registry value");

            }
            _logger.LogDebug($"GetAdminUiPath() - {adminUiPath}");

            // A null value at this point, left when the environment variable was unset and no
            // later source assigned one, is returned as an empty string.
            return adminUiPath ?? string.Empty;
        }
    }
}
