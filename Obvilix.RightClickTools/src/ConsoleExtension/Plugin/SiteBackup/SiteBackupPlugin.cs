/*
 * Asks the user to confirm, then sends one remote action request that starts a site backup on the
 * site server named in the input, and reports the outcome in a message box. Execute handles the
 * confirmation and hands the server name to StartBackup. StartBackup builds the action parameters,
 * creates a client from the factory, awaits RunAction and reads its results. The plugin executor
 * is shut down when the user declines, after the first result is shown, or after an exception is
 * reported.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.DataStructures;


namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.SiteBackup
{
    public class SiteBackupPlugin : IPlugin
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly IPermissionService _permissionService;
        private readonly IPluginExecutor _pluginExecutor;

        public SiteBackupPlugin(IObvilixClientFactory clientFactory, IPermissionService permissionService, IPluginExecutor pluginExecutor)
        {
            _clientFactory = clientFactory;
            _permissionService = permissionService;
            _pluginExecutor = pluginExecutor;
        }
        public string DisplayName => "Start Site Backup";

        public string Id => "0b8886b1-37ad-4215-875e-2426d77075a0";

        public Task Execute(InputParameters parameters)
        {
            // Only an explicit No cancels. The executor is then shut down and a completed task is
            // returned without contacting the server.
            if(MessageBox.Show("Are you sure you want to start a site backup?", "Are you sure?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
            {
                _pluginExecutor.Shutdown();
                return Task.CompletedTask;
            }

            var smsProvider = parameters.SiteServer;

            return StartBackup(smsProvider);
        }

        public Task<bool> UserHasPermission()
        {
            return _permissionService.UserHasPermission("ConfigMgrServer", "StartCMSiteBackup");
        }

        public async Task StartBackup(string smsProvider)
        {
            // Each dictionary is one row of action input. Here there is a single row whose
            // SmsProvider key carries the site server name.
            var inputParams = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "SmsProvider", smsProvider}
                }
            };

            var client = _clientFactory.CreateClient();

            try
            {
                // Both callbacks are passed as typed nulls, so nothing is reported while the
                // action runs. Only the awaited results are read.
                var results = await client.RunAction("ConfigMgrServer", "StartCMSiteBackup", inputParams, (Action<ObvilixResultEnvelope>)null, (Action<ObvilixResultEnvelope>)null);

                // Both branches return on the first result, so any later results are ignored. With
                // no results, the method ends without a message or a Shutdown call.
                foreach (var result in results)
                {
                    if (result.Result.IsSuccessful)
                    {
                        MessageBox.Show("Site Backup started successfully.", "Success", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        _pluginExecutor.Shutdown();
                        return;
                    }
                    else
                    {
                        MessageBox.Show(result.Result.ErrorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        _pluginExecutor.Shutdown();
                        return;
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors from the run or from reading its results are shown with their message,
                // after a fixed prefix.
                MessageBox.Show("Could not start site backup - " + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                _pluginExecutor.Shutdown();
            }
        }
    }
}
