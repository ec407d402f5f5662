using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CommandLine;
using Microsoft.ConfigurationManagement.AdminConsole;
using Microsoft.ConfigurationManagement.AdminConsole.Schema;
using ActionDescription = Microsoft.ConfigurationManagement.AdminConsole.Schema.ActionDescription;
using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.XML;
using Microsoft.ConfigurationManagement.ManagementProvider;
using Microsoft.Win32;
using Obvilix.Core.ConsoleExtension.Plugins.Builder;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using Obvilix.Core.ConsoleExtension.Plugins.Builder.ViewModel;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder
{
    /// <summary>
    /// Initializes a new instance of the <see cref="BuilderPlugin"/> class.
    /// </summary>
    /// <param name="pluginServiceProvider">The service provider containing the required dependency services.</param>
    public class BuilderPlugin(IPluginServiceProvider<BuilderPlugin> pluginServiceProvider, IUiDispatcher uiDispatcher, ILogger<MainWindow> logger, ILogger<MainViewModel> Viewlogger) : IPlugin, IConsoleAction
    {
        private readonly IPluginServiceProvider<BuilderPlugin> _pluginServiceProvider = pluginServiceProvider;
        private readonly IUiDispatcher _uiDispatcher = uiDispatcher;
        private readonly ILogger<MainWindow> _logger = logger;
        private readonly ILogger<MainViewModel> _viewlogger = Viewlogger;

        /// <summary>
        /// The Namespace GUID of the Plugin [Required].
        /// </summary>
        public string PluginId => "cd1f3a92-72f0-41d3-8fed-4f2c4ea980d5";

        /// <summary>
        /// The Name of the Plugin. [Required].
        /// </summary>
        public string DisplayName => "Obvilix Builder";

        public Task<bool> UserHasPermission()
        {
            return _pluginServiceProvider.PermissionService.UserHasPermission(
                "BuilderAction",
                "ModifyBuilderAction");
        }

        /// <summary>
        /// The Execute Method for the plugin.
        /// </summary>
        /// <param name="parameters">The parameters passed by console to the application, serialized as JSON.</param>
        /// <returns>A Task with the status of the execution.</returns>
        public Task Execute(InputParameters parameters)
        {
            try
            {
                var inputParameters = new List<InputParameterBuilder>()
                {
                    new InputParameterBuilder
                    {
                        Name = "SiteCode",
                        Type = typeof(string),
                        ValueProvider = new ConstantParameterValueProvider { Name = "SiteCode", Value = parameters.SiteCode}
                    },
                    new InputParameterBuilder
                    {
                        Name = "SmsProvider",
                        Type = typeof(string),
                        ValueProvider = new ConstantParameterValueProvider { Name = "SmsProvider", Value = parameters.SiteServer}
                    },
                };

                if (parameters.Parameters.Count > 0)
                {
                    foreach (var kvp in parameters.Parameters.First())
                    {
                        inputParameters.Add(new InputParameterBuilder
                        {
                            Name = kvp.Key,
                            Type = typeof(string),
                            ValueProvider = new ConstantParameterValueProvider { Name = kvp.Key, Value = kvp.Value?.ToString() }
                        });
                    }
                }

                var mainWindow = new MainWindow(_pluginServiceProvider.ClientFactory, _logger);

                var viewModel = new MainViewModel(parameters.PluginMetadata, inputParameters, _pluginServiceProvider.ClientFactory, _uiDispatcher, _viewlogger);
                mainWindow.Context = viewModel;
                mainWindow.Show();
                viewModel.Initialize();
            }
            catch (Exception ex)
            {
                _pluginServiceProvider.Logger.LogError(ex, "Execute()");
                _pluginServiceProvider.MessageBoxService.Show(ex.Message, "Error");
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Checks if the user has permission to execute the plugin.
        /// </summary>
        /// <param name="sender">Sender object that supplies this command</param>
        /// <param name="scopeNode">The scope node to run the action on.</param>
        /// <param name="action">The action being taken on the node.</param>
        /// <param name="resultObject">The ResultObject being worked on. Null if no ResultObject is available.</param>
        /// <returns>True if the user has permission.</returns>
        public bool UserHasPermission(object sender, ScopeNode scopeNode,
            ActionDescription action, ResultObjectBase resultObject)
        {
            // Toolbar buttons can't call async so we must use cache. If it fails to hit the cache
            // then we incorrectly return true.
            var permission = _pluginServiceProvider.PermissionService.UserHasPermissionInCache(
                "BuilderAction",
                "ModifyBuilderAction");

            return permission != false;
        }

        /// <summary>
        /// The Console Action for obvilix.
        /// </summary>
        /// <param name="sender">Sender object that supplies this command.</param>
        /// <param name="scopeNode">The scope node to run the action on.</param>
        /// <param name="action">The action being taken on the node.</param>
        /// <param name="result">The result being worked on. Null if no ResultObject is available.</param>
        /// <param name="dataUpdatedDelegate">The host program's Database Update delegate.</param>
        /// <param name="status">The status bar on the Admin Console where messages can be displayed.</param>
        public void Execute(
            object sender,
            ScopeNode scopeNode,
            ActionDescription action,
            IResultObject result,
            PropertyDataUpdated dataUpdatedDelegate,
            Status status)
        {
            using (_pluginServiceProvider.Logger.BeginScope("Execute"))
            {
                _pluginServiceProvider.Logger.LogDebug("Start: Called with action {Action} and IResultObject {Result}.", action, result);
                try
                {
                    // deserialize the XML metadata
                    var success = ConsoleMetadata.TryDeserialize(out var metadata, action.DisplayDescription);
                    if (!success)
                    {
                        _pluginServiceProvider.Logger.LogWarning("Failed to deserialize console metadata for {ToolName}: {ToolMetadata}",
                            action.DisplayName,
                            action.DisplayDescription
                            );
                    }


                    // create json params
                    var passed = new InputParameters()
                    {
                        ActionDisplayName = action.DisplayName,
                        PluginGuid = action.NamespaceGuid,
                        PluginMetadata = metadata?.ToolMetadata
                    };

                    try
                    {
                        passed.SiteCode = result.ConnectionManager.NamedValueDictionary["ConnectedSiteCode"] as string;
                        passed.SiteServer = result.ConnectionManager.NamedValueDictionary["ProviderMachineName"] as string;
                    }
                    catch
                    {
                        passed.SiteServer = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\ConfigMgr10\AdminUI\MRU\1", "ServerName", null) as string;
                        passed.SiteCode = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\ConfigMgr10\AdminUI\MRU\1", "SiteCode", null) as string;
                    }

                    if (result != null)
                    {
                        // Gather all parameters from the current selection.
                        var resultValues = new Dictionary<string, object>();
                        foreach (IResultObject io in result)
                        {
                            foreach (var propertyName in io.PropertyNames)
                            {
                                var propertyItem = io.Properties[propertyName];
                                string propertyValue = null;
                                if (propertyItem != null && propertyItem.ObjectValue != null)
                                {
                                    try
                                    {
                                        propertyValue = propertyItem.StringValue;
                                    }
                                    catch
                                    {
                                        // nothing really to do here, current value is null
                                    }
                                }

                                resultValues.Add(propertyName, propertyValue);
                            }
                            break; // stop after the first item
                        }

                        passed.Parameters.Add(resultValues);
                    }

                    _pluginServiceProvider.PluginExecutor.Start<BuilderPlugin>(passed);
                }
                catch (Exception ex)
                {
                    _pluginServiceProvider.Logger.LogError(ex, "Failed to execute:");
                    _pluginServiceProvider.MessageBoxService.Show(ex.Message, "Error");
                }

                _pluginServiceProvider.Logger.LogDebug("End");
            }
        }
    }

}
