using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading.Tasks;
using Microsoft.ConfigurationManagement.AdminConsole;
using Microsoft.ConfigurationManagement.AdminConsole.Schema;
using ActionDescription = Microsoft.ConfigurationManagement.AdminConsole.Schema.ActionDescription;
using Microsoft.ConfigurationManagement.ManagementProvider;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Plugin.DeploymentLauncher;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.XML;

namespace Obvilix.Core.ConsoleExtension.Plugin.SoftwareUpdateDeploymentLauncher;

internal class SoftwareUpdateDeploymentLauncherPlugin(
    ILicenseCache licenseCache,
    IPluginServiceProvider<SoftwareUpdateDeploymentLauncherPlugin> pluginServiceProvider,
    IToolPermissionCache toolPermissionCache) : DeviceLauncherBasePlugin(licenseCache, pluginServiceProvider.Logger, toolPermissionCache)
{
    public string PluginId => "abe9a5b0-20ea-4601-95cd-30ee255a6536";

    public override string DisplayName => "Software Update Deployment Launcher";

    public override async void Execute(object sender, ScopeNode scopeNode, ActionDescription action, IResultObject resultObject,
        PropertyDataUpdated dataUpdatedDelegate, Status status)
    {
        try
        {
            pluginServiceProvider.Logger.BeginScope(nameof(SoftwareUpdateDeploymentLauncherPlugin));
            pluginServiceProvider.Logger.LogDebug("Start");

            if (resultObject == null)
            {
                pluginServiceProvider.Logger.LogDebug("Result object was null for {ToolName} tool.", action.DisplayName);
                return;
            }

            // get metadata
            if (!ConsoleMetadata.TryDeserialize(out var metadata, action.DisplayDescription))
            {
                pluginServiceProvider.Logger.LogError("Failed to deserialize console metadata for {ToolName}: {ToolMetadata}", action.DisplayName,
                    action.DisplayDescription);
                return;
            }

            if (!metadata.ToolId.HasValue)
            {
                pluginServiceProvider.Logger.LogError("The console metadata for {ToolName} does not include the ID of the tool to launch.",
                    action.DisplayName);
                return;
            }

            var parameters = new InputParameters
            {
                ActionDisplayName = action.DisplayName,
                PluginGuid = metadata.ToolId,
                PluginMetadata = metadata.ToolMetadata,
                SiteCode = resultObject.ConnectionManager.NamedValueDictionary["ConnectedSiteCode"] as string,
                SiteServer = resultObject.ConnectionManager.NamedValueDictionary["ProviderMachineName"] as string
            };

            foreach (IResultObject o in resultObject)
            {
                Dictionary<string, object> Parameters = [];

                Parameters.Add("AssignmentID", o["AssignmentID"].ObjectValue);

                parameters.Parameters.Add(Parameters);
            }

            if (!await ValidateLicenseAndPermission(metadata.ToolId.Value))
            {
                pluginServiceProvider.MessageBoxService.Show("Insufficient Permission to run " + action.DisplayName, "Error");
                return;
            }

            pluginServiceProvider.Logger.LogDebug("Execute() - Starting process");
            await pluginServiceProvider.PluginExecutor.Start(Guid.Parse(PluginId), parameters);
        }
        catch (Exception ex)
        {
            pluginServiceProvider.Logger.LogError(ex, "Failed to execute:");
            pluginServiceProvider.MessageBoxService.Show(ex.Message, "Error");
        }

        pluginServiceProvider.Logger.LogDebug("End");
    }
    public override Task Execute(InputParameters parameters)
    {
        InputParameters newParameters = new InputParameters
        {
            ActionDisplayName = parameters.ActionDisplayName,
            Description = parameters.Description,
            PluginGuid = parameters.PluginGuid,
            PluginMetadata = parameters.PluginMetadata,
            SiteCode = parameters.SiteCode,
            SiteServer = parameters.SiteServer
        };

        foreach (var softwareUpdateDeployment in parameters.Parameters)
        {
            var scope = new ManagementScope($"\\\\{parameters.SiteServer}\\root\\sms\\site_{parameters.SiteCode}");
            scope.Connect();

            var query = new ObjectQuery($"select * from SMS_DeploymentSummary where AssignmentID='{softwareUpdateDeployment["AssignmentID"]}'");

            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = TimeSpan.FromMinutes(20);

            foreach (ManagementObject queryObj in searcher.Get().Cast<ManagementObject>())
            {
                newParameters.Parameters.Add(new Dictionary<string, object> {
                    {"DeploymentID", queryObj["DeploymentID"]},
                    {"SoftwareName", queryObj["SoftwareName"]},
                    {"FeatureType", queryObj["FeatureType"]},
                    {"NumberErrors", queryObj["NumberErrors"]},
                    {"NumberInProgress", queryObj["NumberInProgress"]},
                    {"NumberOther", queryObj["NumberOther"]},
                    {"NumberSuccess", queryObj["NumberSuccess"]},
                    {"NumberUnknown", queryObj["NumberUnknown"]}
                });
            }
        }

        pluginServiceProvider.PluginExecutor.Start<DeploymentLauncherPlugin>(newParameters);

        return Task.CompletedTask;
    }
}
