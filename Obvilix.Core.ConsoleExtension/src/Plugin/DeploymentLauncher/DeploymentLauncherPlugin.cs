using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.ConfigurationManagement.AdminConsole;
using Microsoft.ConfigurationManagement.AdminConsole.Schema;
using ActionDescription = Microsoft.ConfigurationManagement.AdminConsole.Schema.ActionDescription;
using Microsoft.ConfigurationManagement.ManagementProvider;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.StateLauncher;
using Obvilix.Core.ConsoleExtension.XML;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugin.DeploymentLauncher;

/// <summary>
/// Launches a tool on the clients of a deployment, picked by their deployment state (success, in progress,
/// error, requirements not met, unknown). Started from the Deployments node and by the software-update
/// deployment launcher, with one parameter row per deployment (the SMS_DeploymentSummary counts).
/// </summary>
internal class DeploymentLauncherPlugin(
    ILicenseCache licenseCache,
    IToolPermissionCache toolPermissionCache,
    IDeviceUtilities deviceUtilities,
    IPluginLoader pluginLoader,
    IPluginServiceProvider<DeploymentLauncherPlugin> pluginServiceProvider,
    IStateLauncherViewModel<DeploymentLauncherPlugin.Deployment> stateLauncherViewModel)
    : DeviceLauncherBasePlugin(licenseCache, pluginServiceProvider.Logger, toolPermissionCache)
{
    private static readonly string[] SummaryProperties =
        ["DeploymentID", "SoftwareName", "FeatureType", "NumberErrors", "NumberInProgress", "NumberOther", "NumberSuccess", "NumberUnknown"];

    private InputParameters _inputParameters;
    private StateLauncherView _window;

    public string PluginId => "9fbc5b63-243e-4157-bbce-69499b4c6ae2";

    public override string DisplayName => "Deployment Launcher";

    public override async void Execute(object sender, ScopeNode scopeNode, ActionDescription action, IResultObject resultObject,
        PropertyDataUpdated dataUpdatedDelegate, Status status)
    {
        try
        {
            if (resultObject == null)
            {
                pluginServiceProvider.Logger.LogDebug("Result object was null for {ToolName} tool.", action.DisplayName);
                return;
            }

            if (!ConsoleMetadata.TryDeserialize(out var metadata, action.DisplayDescription) || !metadata.ToolId.HasValue)
            {
                pluginServiceProvider.Logger.LogError("Failed to deserialize console metadata for {ToolName}: {ToolMetadata}", action.DisplayName,
                    action.DisplayDescription);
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
                parameters.Parameters.Add(SummaryProperties.ToDictionary(name => name, name => o[name].ObjectValue));
            }

            if (!await ValidateLicenseAndPermission(metadata.ToolId.Value))
            {
                pluginServiceProvider.MessageBoxService.Show("Insufficient Permission to run " + action.DisplayName, "Error");
                return;
            }

            await pluginServiceProvider.PluginExecutor.Start(Guid.Parse(PluginId), parameters);
        }
        catch (Exception ex)
        {
            pluginServiceProvider.Logger.LogError(ex, "Failed to execute:");
            pluginServiceProvider.MessageBoxService.Show(ex.Message, "Error");
        }
    }

    public override Task Execute(InputParameters parameters)
    {
        _inputParameters = parameters;

        stateLauncherViewModel.ToolId = parameters.PluginGuid;
        stateLauncherViewModel.ToolName = pluginLoader.Get(parameters.PluginGuid.Value).Plugin.DisplayName;
        stateLauncherViewModel.SiteCode = parameters.SiteCode;
        stateLauncherViewModel.SiteServer = parameters.SiteServer;

        int success = 0, inProgress = 0, error = 0, requirementsNotMet = 0, unknown = 0;
        foreach (var row in parameters.Parameters)
        {
            stateLauncherViewModel.Deployments.Add(new Deployment
            {
                DeploymentID = row["DeploymentID"]?.ToString(),
                SoftwareName = row["SoftwareName"]?.ToString(),
                FeatureType = Convert.ToInt32(row["FeatureType"] ?? 0),
            });
            stateLauncherViewModel.DeploymentName = row["SoftwareName"]?.ToString();

            success += Convert.ToInt32(row["NumberSuccess"] ?? 0);
            inProgress += Convert.ToInt32(row["NumberInProgress"] ?? 0);
            error += Convert.ToInt32(row["NumberErrors"] ?? 0);
            requirementsNotMet += Convert.ToInt32(row["NumberOther"] ?? 0);
            unknown += Convert.ToInt32(row["NumberUnknown"] ?? 0);
        }

        if (parameters.Parameters.Count > 1)
        {
            stateLauncherViewModel.DeploymentName = "Multiple Deployments";
        }

        stateLauncherViewModel.SuccessCount = success;
        stateLauncherViewModel.InProgressCount = inProgress;
        stateLauncherViewModel.ErrorCount = error;
        stateLauncherViewModel.RequirementsNotMetCount = requirementsNotMet;
        stateLauncherViewModel.UnknownCount = unknown;
        stateLauncherViewModel.Command = new Command(RunAction, true);

        _window = new StateLauncherView { DataContext = stateLauncherViewModel };
        _window.Show();
        return Task.CompletedTask;
    }

    private void RunAction()
    {
        stateLauncherViewModel.Command.CanExecute = false;
        stateLauncherViewModel.Executing = true;

        var t = new Thread(RunActionBackground) { IsBackground = true };
        t.Start();
    }

    /// <summary>
    /// The deployment state numbers of the asset-details classes: 1 success, 2 in progress,
    /// 3 requirements not met, 4 unknown, 5 error.
    /// </summary>
    private IEnumerable<int> SelectedStates()
    {
        if (stateLauncherViewModel.Success) yield return 1;
        if (stateLauncherViewModel.InProgress) yield return 2;
        if (stateLauncherViewModel.RequirementsNotMet) yield return 3;
        if (stateLauncherViewModel.Unknown) yield return 4;
        if (stateLauncherViewModel.Error) yield return 5;
    }

    private async void RunActionBackground()
    {
        try
        {
            var parameters = new InputParameters
            {
                Description = stateLauncherViewModel.DeploymentName,
                PluginGuid = stateLauncherViewModel.ToolId,
                PluginMetadata = _inputParameters.PluginMetadata,
                SiteCode = _inputParameters.SiteCode,
                SiteServer = _inputParameters.SiteServer
            };

            var scope = new ManagementScope($"\\\\{_inputParameters.SiteServer}\\root\\sms\\site_{_inputParameters.SiteCode}");
            scope.Connect();

            var states = SelectedStates().ToList();
            var clients = new Dictionary<uint, ConfigMgrObject>();
            foreach (var deployment in stateLauncherViewModel.Deployments)
            {
                // applications report per-device state in SMS_AppDeploymentAssetDetails, everything else in the classic class
                var query = deployment.FeatureType == 1
                    ? $"select SMS_R_System.* from SMS_R_System JOIN SMS_AppDeploymentAssetDetails ON SMS_R_System.ResourceID=SMS_AppDeploymentAssetDetails.MachineID where SMS_AppDeploymentAssetDetails.DeploymentID='{deployment.DeploymentID}' and SMS_AppDeploymentAssetDetails.AppStatusType in ({string.Join(",", states)})"
                    : $"select SMS_R_System.* from SMS_R_System JOIN SMS_ClassicDeploymentAssetDetails ON SMS_R_System.ResourceID=SMS_ClassicDeploymentAssetDetails.DeviceID where SMS_ClassicDeploymentAssetDetails.DeploymentID='{deployment.DeploymentID}' and SMS_ClassicDeploymentAssetDetails.StatusType in ({string.Join(",", states)})";

                if (states.Count == 0)
                    continue;

                var searcher = new ManagementObjectSearcher(scope, new ObjectQuery(query));
                searcher.Options.Timeout = TimeSpan.FromMinutes(20);

                foreach (ManagementObject obj in searcher.Get().Cast<ManagementObject>())
                {
                    var resourceId = (uint)obj["ResourceID"];
                    if (!clients.ContainsKey(resourceId))
                    {
                        clients.Add(resourceId, new ConfigMgrObject
                        {
                            ResourceID = resourceId,
                            Name = deviceUtilities.GetComputerFqdn(obj),
                            IpAddress = deviceUtilities.GetComputerIp(obj),
                        });
                    }
                }
            }

            foreach (var client in clients.Values)
            {
                parameters.Parameters.Add(new Dictionary<string, object>
                {
                    { "ComputerName", client.Name },
                    { "IPAddress", client.IpAddress },
                    { "ResourceID", client.ResourceID },
                });
            }

            await pluginServiceProvider.PluginExecutor.Start(stateLauncherViewModel.ToolId.Value, parameters);
        }
        catch (Exception ex)
        {
            pluginServiceProvider.Logger.LogError(ex, nameof(RunActionBackground) + "()");
            pluginServiceProvider.MessageBoxService.Show(ex.Message, "Error");
        }
        finally
        {
            pluginServiceProvider.UiDispatcher.Invoke(new System.Action(() => { _window.Close(); }));
        }
    }

    public class Deployment
    {
        public string DeploymentID { get; set; }

        public string SoftwareName { get; set; }

        public int FeatureType { get; set; }
    }
}
