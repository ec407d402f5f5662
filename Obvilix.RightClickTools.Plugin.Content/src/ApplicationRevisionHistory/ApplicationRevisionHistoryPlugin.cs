/*
 * Lets a console user open the revision history of each selected application, found by its
 * localized display name through a site query. UserHasPermission checks the
 * LocalActions/ApplicationRevisionHistory permission, while Execute asks for confirmation when
 * more than one object is selected and shuts the executor down if the user declines. For each
 * selection, the model ID of the last matching application goes, with the name, site server and
 * site code, to a new view model.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using MelvoTro.root.sms.site;
using System;
using System.Collections.Generic;
using System.Management;
using System.Threading.Tasks;
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Content.ApplicationRevisionHistory
{
    public class ApplicationRevisionHistoryPlugin : IPlugin
    {
        #region DI

        private readonly IPermissionService _permissionService;
        private readonly IPluginExecutor _pluginExecutor;
        private readonly ILogger<Application_RevisionHistory_ViewModel> _logger;

        public ApplicationRevisionHistoryPlugin(
            IPermissionService permissionService,
            IPluginExecutor pluginExecutor,
            ILogger<Application_RevisionHistory_ViewModel> logger)
        {
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
            _logger = logger;
        }

        #endregion

        public string Id => "a23950b3-0b50-4aea-a7d4-a3054c78c86d";

        public string DisplayName => "Application Revision History";

        public Task<bool> UserHasPermission()
        {
            return _permissionService.UserHasPermission("LocalActions", "ApplicationRevisionHistory");
        }

        public Task Execute(InputParameters parameters)
        {
            // A single selection opens without a prompt.
            if (parameters.Parameters.Count > 1)
            {
                if (MessageBox.Show($"Are you sure you want to view revision history for {parameters.Parameters.Count} objects?", "Are you sure?", MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    // Declining stops everything, so no selection is processed.
                    _pluginExecutor.Shutdown();
                    return Task.CompletedTask;
                }
            }

            foreach (IDictionary<string, object> param in parameters.Parameters)
            {
                // A selection without LocalizedDisplayName is queried with an empty name.
                string appName = param.TryGetValue("LocalizedDisplayName", out object rv) ? rv.ToString() : string.Empty;
                // Backslashes are doubled before quotes are escaped so that the backslash added
                // for a quote is not doubled again; O'Neil\Tools becomes O\'Neil\\Tools inside the
                // quoted filter.
                string escapedAppName = (appName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
                IList<SMS_Application> appList = SMS_Application.GetInstances(parameters.SiteCode, parameters.SiteServer, $"LocalizedDisplayName = '{escapedAppName}'", 20);
                _logger.LogDebug($"Execute() - Number of applications found = {appList.Count.ToString()}");

                // With no match the ID stays empty, and with several matches the last one wins.
                string appModelID = "";
                foreach(SMS_Application application in appList)
                {
                    _logger.LogDebug($"OnStartup() - App name = {application.LocalizedDisplayName}");
                    appModelID = application.ModelID != null ? application.ModelID.ToString() : "";
                }
                _logger.LogDebug($"OnStartup() - Model ID = {appModelID}");

                // Each selection gets its own view model, called in turn.
                Application_RevisionHistory_ViewModel test = new Application_RevisionHistory_ViewModel(_logger);
                test.AppRevisionHistory(appModelID, appName, parameters.SiteServer, parameters.SiteCode);        
            }

            // All the work above runs synchronously, so an already completed task is returned.
            return Task.CompletedTask;
        }
    }
}
