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
using MelvoTro.root.sms.site;

namespace Obvilix.Core.ConsoleExtension.Plugin.SoftwareUpdateGroupLauncher;

internal class SoftwareUpdateGroupLauncherPlugin(
    IToolPermissionCache toolPermissionCache,
    IDeviceUtilities deviceUtilities,
    ILicenseCache licenseCache,
    IPluginLoader pluginLoader,
    IPluginServiceProvider<SoftwareUpdateGroupLauncherPlugin> pluginServiceProvider,
    IStateLauncherViewModel<SoftwareUpdateGroupLauncherPlugin.SoftwareUpdateGroup> stateLauncherViewModel)
    : DeviceLauncherBasePlugin(licenseCache, pluginServiceProvider.Logger, toolPermissionCache)
{
    private readonly IDeviceUtilities _deviceUtilities = deviceUtilities;
    private readonly IPluginLoader _pluginLoader = pluginLoader;
    private readonly IStateLauncherViewModel<SoftwareUpdateGroup> _stateLauncherViewModel = stateLauncherViewModel;
    private InputParameters _inputParameters;
    private StateLauncherView _window;

    public string PluginId => "70129099-ca1e-4a58-9a67-b12990b7d887";

    public override string DisplayName => "Software Update Group Launcher";

    public override async void Execute(object sender, ScopeNode scopeNode, ActionDescription action, IResultObject resultObject,
        PropertyDataUpdated dataUpdatedDelegate, Status status)
    {
        try
        {
            pluginServiceProvider.Logger.BeginScope(nameof(SoftwareUpdateGroupLauncherPlugin));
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

                Parameters.Add("CI_ID", o["CI_ID"].ObjectValue);
                Parameters.Add("LocalizedDisplayName", o["LocalizedDisplayName"].ObjectValue);

                Parameters.Add("NumCompliant", o["NumCompliant"].ObjectValue);
                Parameters.Add("NumNonCompliant", o["NumNonCompliant"].ObjectValue);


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
        _inputParameters = parameters;

        uint SuccessCount = 0;
        uint InProgressCount = 0;
        long ErrorCount = 0;

        _stateLauncherViewModel.ToolId = parameters.PluginGuid;
        _stateLauncherViewModel.ToolName = _pluginLoader.Get(_stateLauncherViewModel.ToolId.Value).Plugin.DisplayName;

        var ClientCount = GetClientCount(parameters.SiteCode, parameters.SiteServer);

        foreach (var group in parameters.Parameters.AsEnumerable())
        {
            try
            {
                var updateGroup = new SoftwareUpdateGroup()
                {
                    CI_ID = group["CI_ID"].ToString(),
                    LocalizedDisplayName = group["LocalizedDisplayName"].ToString(),
                };

                _stateLauncherViewModel.Deployments.Add(updateGroup);

                uint tmpSuccessCount = (uint)group["NumCompliant"];
                uint tmpInProgressCount = (uint)group["NumNonCompliant"];
                SuccessCount += tmpSuccessCount;
                InProgressCount += tmpInProgressCount;

                long tmpErrorCount = ClientCount - (tmpSuccessCount + tmpInProgressCount);
                ErrorCount += tmpErrorCount;

                _stateLauncherViewModel.DeploymentName = group["LocalizedDisplayName"].ToString();
            }
            catch (Exception ex)
            {
                pluginServiceProvider.Logger.LogError(ex, "Execute() - Skipping " + group["CI_ID"]);
            }
        }

        if (parameters.Parameters.Count > 1)
        {
            _stateLauncherViewModel.DeploymentName = "Multiple Update Groups";
        }

        _stateLauncherViewModel.SuccessLabel = "Compliant";
        _stateLauncherViewModel.InProgressLabel = "Required";
        _stateLauncherViewModel.ErrorLabel = "Other";

        _stateLauncherViewModel.RequirementsNotMetVisible = false;
        _stateLauncherViewModel.UnknownVisible = false;

        _stateLauncherViewModel.SuccessCount = (int)SuccessCount;
        _stateLauncherViewModel.InProgressCount = (int)InProgressCount;
        _stateLauncherViewModel.ErrorCount = (int)ErrorCount;

        _stateLauncherViewModel.Command = new Command(RunAction, false);

        _window = new StateLauncherView { DataContext = _stateLauncherViewModel };
        _window.Show();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Gets total client count
    /// </summary>
    /// <param name="siteCode"></param>
    /// <param name="computerName"></param>
    /// <returns></returns>
    private int GetClientCount(string siteCode, string computerName)
    {
        if (string.IsNullOrEmpty(siteCode))
        {
            siteCode = SiteServerHelper.GetSiteCode(computerName);
        }

        var scope = new ManagementScope($"\\\\{computerName}\\root\\sms\\site_{siteCode}");
        scope.Connect();

        var query =
            new ObjectQuery("select * from SMS_Collection where CollectionID='SMSDM003'"
            );

        var searcher = new ManagementObjectSearcher(scope, query);
        searcher.Options.Timeout = TimeSpan.FromMinutes(20);

        foreach (ManagementObject queryObj in searcher.Get().Cast<ManagementObject>())
        {
            return Convert.ToInt32(queryObj["MemberCount"]);
        }

        return 0;
    }

    private void RunAction()
    {
        _stateLauncherViewModel.Command.CanExecute = false;
        _stateLauncherViewModel.Executing = true;

        var t = new Thread(RunActionBackground) { IsBackground = true };
        t.Start();
    }

    /// <summary>
    /// For Redeployment use only
    /// 
    /// Will redeploy clients that are compliant, required, or other, each of these categories can be toggled on/off
    /// </summary>
    private async void RunActionBackground()
    {
        try
        {
            InputParameters parameters = new InputParameters
            {
                Description = _stateLauncherViewModel.DeploymentName,
                PluginGuid = _stateLauncherViewModel.ToolId,
                PluginMetadata = _inputParameters.PluginMetadata,
                SiteCode = _inputParameters.SiteCode,
                SiteServer = _inputParameters.SiteServer
            };

            var scope = new ManagementScope($"\\\\{_inputParameters.SiteServer}\\root\\sms\\site_{_inputParameters.SiteCode}");
            scope.Connect();

            var successClients = new Dictionary<uint, ConfigMgrObject>();
            var inProgressClients = new Dictionary<uint, ConfigMgrObject>();
            var clientsToRedeploy = new Dictionary<uint, ConfigMgrObject>();
            foreach (var deployment in _stateLauncherViewModel.Deployments)
            {
                ObjectQuery query;
                ManagementObjectSearcher searcher;

                if (_stateLauncherViewModel.InProgress || _stateLauncherViewModel.Error)
                {
                    query = new ObjectQuery($"select SMS_R_System.* from SMS_R_System JOIN SMS_UpdateComplianceStatus ON SMS_R_System.ResourceID=SMS_UpdateComplianceStatus.MachineID where CI_ID='{deployment.CI_ID}' and Status=2");

                    searcher = new ManagementObjectSearcher(scope, query);
                    searcher.Options.Timeout = new TimeSpan(0, 20, 0);

                    foreach (ManagementObject obj in searcher.Get().Cast<ManagementObject>())
                    {
                        var resourceId = (uint)obj["ResourceID"];

                        var client = new ConfigMgrObject()
                        {
                            ResourceID = resourceId,
                            Name = _deviceUtilities.GetComputerFqdn(obj),
                            IpAddress = _deviceUtilities.GetComputerIp(obj),
                        };

                        if (!inProgressClients.ContainsKey(resourceId))
                        {
                            inProgressClients.Add(resourceId, client);
                        }

                        if (_stateLauncherViewModel.InProgress && !clientsToRedeploy.ContainsKey(resourceId))
                        {
                            clientsToRedeploy.Add(resourceId, client);
                        }
                    }
                }

                if (_stateLauncherViewModel.Success || _stateLauncherViewModel.Error)
                {
                    query = new ObjectQuery($"select SMS_R_System.* from SMS_R_System JOIN SMS_UpdateComplianceStatus ON SMS_R_System.ResourceID=SMS_UpdateComplianceStatus.MachineID where CI_ID='{deployment.CI_ID}' and Status=3");

                    searcher = new ManagementObjectSearcher(scope, query);
                    searcher.Options.Timeout = new TimeSpan(0, 20, 0);

                    foreach (ManagementObject obj in searcher.Get().Cast<ManagementObject>())
                    {
                        var resourceId = (uint)obj["ResourceID"];

                        var client = new ConfigMgrObject()
                        {
                            ResourceID = resourceId,
                            Name = _deviceUtilities.GetComputerFqdn(obj),
                            IpAddress = _deviceUtilities.GetComputerIp(obj),
                        };

                        if (!successClients.ContainsKey(resourceId))
                        {
                            successClients.Add(resourceId, client);
                        }

                        if (_stateLauncherViewModel.Success && !clientsToRedeploy.ContainsKey(resourceId))
                        {
                            clientsToRedeploy.Add(resourceId, client);
                        }
                    }
                }

                if (_stateLauncherViewModel.Error)
                {
                    query = new ObjectQuery("select SMS_R_System.* from SMS_R_System JOIN SMS_FullCollectionMembership ON SMS_R_System.ResourceID=SMS_FullCollectionMembership.ResourceID where CollectionID = 'SMSDM003'");

                    searcher = new ManagementObjectSearcher(scope, query);
                    searcher.Options.Timeout = new TimeSpan(0, 20, 0);

                    foreach (ManagementObject obj in searcher.Get().Cast<ManagementObject>())
                    {
                        var resourceId = (uint)obj["ResourceID"];

                        if (!successClients.ContainsKey(resourceId) &&
                        !inProgressClients.ContainsKey(resourceId))
                        {
                            var client = new ConfigMgrObject()
                            {
                                ResourceID = resourceId,
                                Name = _deviceUtilities.GetComputerFqdn(obj),
                                IpAddress = _deviceUtilities.GetComputerIp(obj),
                            };

                            if (!clientsToRedeploy.ContainsKey(resourceId))
                            {
                                clientsToRedeploy.Add(resourceId, client);
                            }
                        }
                    }
                }
            }

            foreach (var client in clientsToRedeploy.Values)
            {
                Dictionary<string, object> Parameters = [];

                Parameters.Add("ComputerName", client.Name);
                Parameters.Add("IPAddress", client.IpAddress);
                Parameters.Add("ResourceID", client.ResourceID);

                parameters.Parameters.Add(Parameters);
            }

            await pluginServiceProvider.PluginExecutor.Start(_stateLauncherViewModel.ToolId.Value, parameters);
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

    public class SoftwareUpdateGroup
    {
        public string CI_ID { get; set; }

        public string LocalizedDisplayName { get; set; }
    }
}
