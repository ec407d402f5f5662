/*
 * Runs saved builder actions against objects selected in the Configuration Manager console, either
 * through a step-by-step wizard or without input pages when control parameters ask for it. The
 * console-facing Execute collects the selected rows and site details into InputParameters and
 * hands them to the plugin executor under this plugin's id. Execute(InputParameters) then picks
 * the wizard path or the headless path from the control keys. Both paths end in
 * ExecuteFinishAsync, which builds the action from the run and missing-parameter controllers and
 * either streams results to the console or opens a results window. The controllers, the selected
 * action and the site fields are instance state shared between these calls, so they must be set by
 * one of the two entry paths before ExecuteFinishAsync runs.
 */
using Microsoft.ConfigurationManagement.AdminConsole;
using Microsoft.ConfigurationManagement.AdminConsole.Schema;
using Microsoft.ConfigurationManagement.ManagementProvider;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Menu;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Plugins.Runner.DeploymentLauncherPage;
using Obvilix.Core.ConsoleExtension.Plugins.Runner.MissingParametersPage;
using Obvilix.Core.ConsoleExtension.Plugins.Runner.RunActionPage;
using Obvilix.Core.ConsoleExtension.Plugins.Runner.SelectActionPage;
using Obvilix.Core.ConsoleExtension.Plugins.Runner.TabResults;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults;
using Obvilix.Core.ConsoleExtension.XML;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Windows.Input;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Threading.Tasks;
using System.Windows;
using ActionDescription = Microsoft.ConfigurationManagement.AdminConsole.Schema.ActionDescription;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner
{
    public class RunnerPlugin : IPlugin, IConsoleAction
    {
        /// <summary>
        /// Static, so one cache serves every instance and every resolve request in the process; it
        /// holds null for names whose DLL was not found, which makes later requests for those names
        /// return null at once.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Assembly> _assemblyCache = new ConcurrentDictionary<string, Assembly>();
        /// <summary>
        /// Supplies the client factory, permission service, plugin executor, window service,
        /// message box and logger used throughout.
        /// </summary>
        protected readonly IPluginServiceProvider<RunnerPlugin> _pluginServiceProvider;
        protected readonly IDeviceUtilities _deviceUtilities;
        protected readonly IObvilixServerUrlProvider _urlProvider;
        protected readonly IUiDispatcher _uiDispatcher;
        /// <summary>
        /// Used for the console Execute entry and wizard errors as well as being passed to the
        /// two-grid results view model.
        /// </summary>
        private readonly ILogger<MultiDevice_ViewModel> _multiDeviceLogger;
        private readonly ILogger<RunActionController> _runLogger;
        private readonly ILogger<TabbedResultsViewModel> _tabLogger;
        private readonly ILogger<SelectActionViewModel> _selectionlogger;
        /// <summary>
        /// Set to true only by the headless path; it decides whether results are streamed directly
        /// and whether closing a results window shuts the application down.
        /// </summary>
        private bool _launchedFromCommandLine;

        /// <summary>
        /// Set only by the headless path; ExecuteFinishAsync prefers it over the wizard's
        /// selection.
        /// </summary>
        private Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderAction _selectedBuilderAction;

        /// <summary>
        /// Shared by the wizard, SelectNextNode and ExecuteFinishAsync; its PluginMetadata selects
        /// the menu type that decides the page order.
        /// </summary>
        private InputParameters _inputParameters;
        private string _siteCode;
        private string _siteServer;
        /// <summary>
        /// Null on the headless path, which is why Finish closes it with a null check.
        /// </summary>
        private RunnerWizard _window;

        /// <summary>
        /// The page controllers are rebuilt on each entry; Next and Previous links between them
        /// form the wizard's page chain, which SelectNextNode rewires after an action is chosen.
        /// </summary>
        private SelectActionController _select;
        private RunActionController _run;
        private MissingParametersController _missing;
        private DeploymentLauncherController _deploymentLauncher;
        private SoftwareUpdateDeploymentLauncherController _softwareUpdateDeploymentLauncherController;
        private SoftwareUpdateGroupLauncherController _softwareUpdateGroupLauncherController;
        private SoftwareUpdateLauncherController _softwareUpdateLauncherController;

        /// <summary>
        /// Only stores the injected services; no controller or window exists until one of the
        /// Execute methods runs.
        /// </summary>
        public RunnerPlugin(
            IPluginServiceProvider<RunnerPlugin> pluginServiceProvider,
            IDeviceUtilities deviceUtilities,
            IObvilixServerUrlProvider urlProvider,
            IUiDispatcher uiDispatcher,
            ILogger<MultiDevice_ViewModel> multiDeviceLogger,
            ILogger<RunActionController> runActionLogger,
            ILogger<TabbedResultsViewModel> Tablogger,
            ILogger<SelectActionViewModel> selectionLogger
            )
        {
            _pluginServiceProvider = pluginServiceProvider;
            _deviceUtilities = deviceUtilities;
            _urlProvider = urlProvider;
            _uiDispatcher = uiDispatcher;
            _multiDeviceLogger = multiDeviceLogger;
            _runLogger = runActionLogger;
            _tabLogger = Tablogger;
            _selectionlogger = selectionLogger;
        }

        public virtual string PluginId => "f088576f-cbc5-46e8-a15b-50f166ac6c9a";
        public virtual string DisplayName => "Obvilix Runner";

        public async Task<bool> UserHasPermission()
        {
            // Asks the permission service live, unlike the console overload below, which reads
            // only the cached answer.
            return await _pluginServiceProvider.PermissionService.UserHasPermission("BuilderAction", "RunSavedAction");
        }

        /// <summary>
        /// Runs as the select page's next command and rebuilds the page chain for the chosen
        /// action: an optional launcher page for the menu type, then the missing-parameters page
        /// only if the action's start node has a custom input parameter, then the run page.
        /// </summary>
        private void SelectNextNode()
        {
            var selectedAction = _select.GetAction();

            // Guard: make sure an action and its first node exist
            if (selectedAction?.Graph?.Start?.InputParameters == null)
                return;

            // If PluginMetadata does not parse, TryParse leaves the default enum value and the
            // switch falls through to the generic chain unless that value happens to match a case.
            MenuType myCustomValue;
            Enum.TryParse(_inputParameters.PluginMetadata, out myCustomValue);

            switch (myCustomValue)
            {
                // The four launcher cases follow one pattern: the launcher only applies to Device
                // or SavedDeviceCollection actions, and any other type breaks out to the generic
                // chain below.
                case MenuType.Deployment:
                    if (selectedAction.Type == Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionType.Device
                     || selectedAction.Type == Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionType.SavedDeviceCollection)
                    {
                        // A new launcher is built on each pass, so going back and choosing another
                        // action never reuses a previous launcher's state.
                        _deploymentLauncher = new DeploymentLauncherController(_inputParameters, new Command(Finish));
                        _select.Next = _deploymentLauncher;
                        _deploymentLauncher.Previous = _select;

                        // One custom parameter is enough to route through the missing-parameters
                        // page; for example, parameters with Custom false, true, false give
                        // select, launcher, missing, run.
                        foreach (var param in selectedAction.Graph.Start.InputParameters)
                        {
                            if (param.Custom)
                            {
                                _deploymentLauncher.Next = _missing;
                                _missing.Previous = _deploymentLauncher;
                                _run.Previous = _missing;
                                return;
                            }
                        }

                        // With no custom parameter the missing page is skipped, so the run page
                        // steps back straight to the launcher.
                        _run.Previous = _deploymentLauncher;
                        return;
                    }
                    break;

                case MenuType.SoftwareUpdate:
                    if (selectedAction.Type == Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionType.Device
                     || selectedAction.Type == Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionType.SavedDeviceCollection)
                    {
                        _softwareUpdateLauncherController = new SoftwareUpdateLauncherController(_inputParameters, new Command(Finish));
                        _select.Next = _softwareUpdateLauncherController;
                        _softwareUpdateLauncherController.Previous = _select;

                        foreach (var param in selectedAction.Graph.Start.InputParameters)
                        {
                            if (param.Custom)
                            {
                                _softwareUpdateLauncherController.Next = _missing;
                                _missing.Previous = _softwareUpdateLauncherController;
                                _run.Previous = _missing;
                                return;
                            }
                        }

                        _run.Previous = _softwareUpdateLauncherController;
                        return;
                    }
                    break;

                case MenuType.SoftwareUpdateDeployment:
                    if (selectedAction.Type == Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionType.Device
                     || selectedAction.Type == Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionType.SavedDeviceCollection)
                    {
                        _softwareUpdateDeploymentLauncherController = new SoftwareUpdateDeploymentLauncherController(_inputParameters, new Command(Finish));
                        _select.Next = _softwareUpdateDeploymentLauncherController;
                        _softwareUpdateDeploymentLauncherController.Previous = _select;

                        foreach (var param in selectedAction.Graph.Start.InputParameters)
                        {
                            if (param.Custom)
                            {
                                _softwareUpdateDeploymentLauncherController.Next = _missing;
                                _missing.Previous = _softwareUpdateDeploymentLauncherController;
                                _run.Previous = _missing;
                                return;
                            }
                        }

                        _run.Previous = _softwareUpdateDeploymentLauncherController;
                        return;
                    }
                    break;

                case MenuType.SoftwareUpdateGroup:
                    if (selectedAction.Type == Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionType.Device
                     || selectedAction.Type == Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionType.SavedDeviceCollection)
                    {
                        _softwareUpdateGroupLauncherController = new SoftwareUpdateGroupLauncherController(_inputParameters, new Command(Finish));
                        _select.Next = _softwareUpdateGroupLauncherController;
                        _softwareUpdateGroupLauncherController.Previous = _select;

                        foreach (var param in selectedAction.Graph.Start.InputParameters)
                        {
                            if (param.Custom)
                            {
                                _softwareUpdateGroupLauncherController.Next = _missing;
                                _missing.Previous = _softwareUpdateGroupLauncherController;
                                _run.Previous = _missing;
                                return;
                            }
                        }

                        _run.Previous = _softwareUpdateGroupLauncherController;
                        return;
                    }
                    break;
            }

            // Generic chain for menu types without a launcher or for other action types;
            // _missing.Next already points to _run from the wizard setup.
            foreach (var param in selectedAction.Graph.Start.InputParameters)
            {
                if (param.Custom)
                {
                    _select.Next = _missing;
                    _missing.Previous = _select;
                    _run.Previous = _missing;
                    return;
                }
            }

            // No custom parameters means nothing to ask for, so the select page leads straight to
            // the run page.
            _select.Next = _run;
            _run.Previous = _select;

        }

        /// <summary>
        /// Shared end step of both entry paths; the disableDisplayOutput flag only has effect on
        /// the headless path.
        /// </summary>
        private async Task ExecuteFinishAsync(bool disableDisplayOutput)
        {
            // Resolve the action: prefer the one from headless path, else from the selection page (WPF)
            var builderAction = _selectedBuilderAction ?? _select?.GetAction();
            if (builderAction == null)
            {
                _runLogger.LogError("No BuilderAction selected or provided.");
                return;
            }

            // Combines the input rows, the values from the missing-parameters page and the chosen
            // action; on the headless path _missing has no page shown, so it gives whatever
            // SetAction prepared.
            var obvilixAction = await _run.GetObvilixActionAsync(_inputParameters, _missing.GetParameters(), builderAction);
            if (obvilixAction == null)
            {
                _runLogger.LogError("Failed to resolve ObvilixAction.");
                return;
            }

            // Puts an empty list in place of null Parameters so every later Count is safe; with
            // three selected devices recordCount is 3 and titles read "Name on 3 items", with none
            // it is 0.
            int recordCount = (obvilixAction.Parameters ?? (obvilixAction.Parameters = new List<Dictionary<string, object>>())).Count;

            // Streaming without a window needs all three conditions: command-line launch, at least
            // one record and output display disabled; any other mix falls through to the schedule
            // or results windows even when launched headless.
            if (_launchedFromCommandLine && obvilixAction.Parameters.Count > 0)
            {
                if (disableDisplayOutput)
                {
                    var client = _pluginServiceProvider.ClientFactory.CreateClient();

                    // Progress and errors go to stdout and stderr through the two callbacks; the
                    // method returns when the client call finishes and opens no window.
                    await client.RunAction(obvilixAction.Plugin, obvilixAction.Name, obvilixAction.Parameters, OnActionProgress, OnActionError);
                    return;
                }
            }

            // A scheduled run shows the schedule view instead of a results window and never
            // reaches the DisplayType switch.
            if (_run.IsScheduled())
            {
                var schedule = _pluginServiceProvider.WindowService.Get<ITwoGridResultsDeviceView>();
                schedule.Title = "Obvilix Runner - Schedule " + builderAction.Name;
                schedule.TopLabel = "Schedule Action";
                schedule.MiddleLabel = $"{obvilixAction.Parameters.Count} objects";
                schedule.SiteCode = _siteCode;
                schedule.SmsProvider = _siteServer;
                schedule.RunAction(obvilixAction.Plugin, obvilixAction.Name, obvilixAction.Parameters);
                await schedule.Show();
                return;
            }

            // The display type string is matched exactly; any other value, including null, opens
            // the tabbed results view.
            switch (builderAction.DisplayType)
            {
                case "Single Grid Results":
                    var singleGridResults = new SingleGridResults();
                    var singleGridViewModel = new SingleGrid_ViewModel(
                        obvilixAction,
                        builderAction.Name + " on " + recordCount + " items",
                        _siteServer,
                        _siteCode,
                        _pluginServiceProvider.ClientFactory.CreateClient(),
                        _pluginServiceProvider.PluginExecutor,
                        _pluginServiceProvider.UiDispatcher);
                    singleGridResults.DataContext = singleGridViewModel;
                    // Only on a command-line launch does closing the results window end the
                    // executor and the application, because no console host stays behind.
                    if (_launchedFromCommandLine) singleGridResults.Closed += OnSingleGridResultsClosed;
                    singleGridResults.Show();
                    singleGridViewModel.RunAction();
                    break;
                case "Two Grid Results":
                    var window = new TwoGridResults();
                    var vm = new MultiDevice_ViewModel(
                        obvilixAction,
                        $"{builderAction.Name} on {recordCount} items",
                        builderAction.Name,
                        $"{recordCount} items",
                        _pluginServiceProvider.ClientFactory,
                        _pluginServiceProvider.PluginExecutor,
                        _multiDeviceLogger);
                    window.DataContext = vm;
                    if (_launchedFromCommandLine) window.Closed += OnTwoGridResultsClosed;
                    window.Show();
                    vm.RunAction();
                    break;
                default:
                    var tabbedResults = new TabbedResults { Title = builderAction.Name + " on " + recordCount + " items" };
                    var tabbedViewModel = new TabbedResultsViewModel(
                        obvilixAction,
                        builderAction.Graph,
                        _pluginServiceProvider.ClientFactory.CreateClient(),
                        _uiDispatcher,
                        _tabLogger);
                    tabbedResults.DataContext = tabbedViewModel;
                    if (_launchedFromCommandLine) tabbedResults.Closed += OnTabbedResultsClosed;
                    // Unlike the two grid views, the tabbed view starts its action before the
                    // window is shown.
                    tabbedViewModel.RunAction();
                    tabbedResults.Show();
                    break;
            }
        }

        /// <summary>
        /// async void because it is bound as a command; exceptions from the run are caught here and
        /// shown rather than left to escape.
        /// </summary>
        private async void Finish()
        {
            // The task runs synchronously until its first pending await, so the selected action
            // and missing parameters are read from the pages before the wizard window is closed on
            // the next line.
            var finishTask = ExecuteFinishAsync(false);
            _window?.Close();
            try
            {
                // Exceptions thrown anywhere inside ExecuteFinishAsync are stored in the task and
                // come out at this await.
                await finishTask;
            }
            catch (Exception ex)
            {
                _runLogger.LogError(ex, "Failed to run action.");
                _pluginServiceProvider.MessageBoxService.Show(ex.Message, "Error");
            }
        }

        /// <summary>
        /// Only __DisableDisplayInput set to true takes the headless path; __DisableDisplayOutput
        /// is passed along and only matters there.
        /// </summary>
        public Task Execute(InputParameters parameters)
        {
            var (disableIn, disableOut) = ExtractMode(parameters.Parameters);

            if (disableIn)
                return ExecuteHeadlessAsync(parameters, disableOut);

            return ExecuteWithUiAsync(parameters);
        }

        /// <summary>
        /// Runs without the wizard: resolves the saved action by name, builds the run and missing
        /// controllers with no pages shown and goes straight to the finish step.
        /// </summary>
        private async Task ExecuteHeadlessAsync(InputParameters parameters, bool disableDisplayOutput)
        {
            // Site details come only from the parameters on this path, with no registry fallback.
            _launchedFromCommandLine = true;
            _inputParameters = parameters;
            _siteServer = _inputParameters.SiteServer;
            _siteCode = _inputParameters.SiteCode;

            // Pull and remove control parameter so it won't be treated as missing/custom
            string requestedName = ExtractBuilderActionName(_inputParameters.Parameters);

            if (string.IsNullOrWhiteSpace(requestedName))
            {
                _runLogger.LogError("No Builder Action Name provided. Supply __BuilderActionName in Parameters.");
                return;
            }

            // Load the saved actions from the BuilderAction plugin
            var results = await _pluginServiceProvider.ClientFactory.CreateClient()
                .RunAction("BuilderAction", "ListActions", null, null, null);

            Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderAction match = null;
            foreach (var r in results)
            {
                // Names are compared without regard to case and the first match wins, so if two
                // saved actions differ only in case, the earlier one in the list is used.
                if (r?.Result?.Result is Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderAction ba &&
                    ba.Name.Equals(requestedName, StringComparison.OrdinalIgnoreCase))
                {
                    match = ba;
                    break;
                }
            }

            if (match == null)
            {
                _runLogger.LogError("Failed to resolve BuilderAction for Builder Action Name");
                return;
            }

            _selectedBuilderAction = match;

            // Both commands start the finish step without awaiting it, so their exceptions are not
            // observed here.
            _run = new RunActionController(new Command(() => { _ = ExecuteFinishAsync(disableDisplayOutput); }), _deviceUtilities, _runLogger, _urlProvider);
            _missing = new MissingParametersController(_pluginServiceProvider.ClientFactory,
                                                       new Command(() => { _ = ExecuteFinishAsync(disableDisplayOutput); }));
            _missing.SetAction(_selectedBuilderAction);
            // Called directly, since no page will raise the commands above on this path.
            await ExecuteFinishAsync(disableDisplayOutput);
        }

        /// <summary>
        /// Builds the wizard with the default chain select, missing, run and shows it; the returned
        /// task is already complete and does not wait for the wizard to close.
        /// </summary>
        private async Task ExecuteWithUiAsync(InputParameters parameters)
        {
            try
            {
                _launchedFromCommandLine = false;
                _inputParameters = parameters;
                // Registry values from the console's most recent connection are only fallbacks;
                // they are replaced below whenever parameters are supplied, even by null site
                // values.
                _siteServer = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\ConfigMgr10\AdminUI\MRU\1", "ServerName", null) as string;
                _siteCode = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\ConfigMgr10\AdminUI\MRU\1", "SiteCode", null) as string;

                if (_inputParameters != null)
                {
                    _siteCode = _inputParameters.SiteCode;
                    _siteServer = _inputParameters.SiteServer;

                    // An empty menu type becomes Device so SelectNextNode always has a value to
                    // parse on this path.
                    if (string.IsNullOrWhiteSpace(_inputParameters.PluginMetadata))
                    {
                        _inputParameters.PluginMetadata = MenuType.Device.ToString();
                    }
                }

                _window = new RunnerWizard();
                var vm = new RunnerWizardViewModel { Title = "Obvilix Runner - Run Action" };

                _select = new SelectActionController("Select Action",
                                                     "Choose the action you would like to run",
                                                     parameters.PluginMetadata,
                                                     _pluginServiceProvider.ClientFactory,
                                                         new Command(SelectNextNode),
                                                         new Command(Finish), _selectionlogger);
                _run = new RunActionController(new Command(Finish), _deviceUtilities, _runLogger, _urlProvider);
                _missing = new MissingParametersController(_pluginServiceProvider.ClientFactory,
                                                          new Command(Finish));

                // Default chain used until SelectNextNode rewires it after the user picks an
                // action.
                _select.Next = _missing;
                _missing.Previous = _select;
                _missing.Next = _run;
                _run.Previous = _missing;

                vm.CurrentNode = _select;
                _window.DataContext = vm;
                _window.Show();
            }
            catch (Exception ex)
            {
                // Errors while building the wizard are logged and shown, and the returned task
                // still completes normally.
                _multiDeviceLogger.LogError(ex, "Execute()");
                _pluginServiceProvider.MessageBoxService.Show(ex.Message, "Error");
            }

            await Task.CompletedTask;
        }

        /// <summary>
        /// Console menu check; reads only the cached permission so the menu can decide without
        /// waiting, and only an explicit false denies.
        /// </summary>
        public bool UserHasPermission(object sender,
                                      ScopeNode scopeNode,
                                      ActionDescription action,
                                      ResultObjectBase resultObject)
        {
            var roleResult = _pluginServiceProvider.PermissionService
                .UserHasPermissionInCache("BuilderAction", "RunSavedAction");

            return roleResult != false;
        }

        /// <summary>
        /// Console entry point: turns the selected result objects into parameter rows, attaches
        /// site and menu metadata, and starts this plugin through the plugin executor.
        /// </summary>
        public void Execute(object sender,
                            ScopeNode scopeNode,
                            ActionDescription action,
                            IResultObject result,
                            PropertyDataUpdated dataUpdatedDelegate,
                            Status status)
        {
            // Removing before adding keeps exactly one subscription however many times Execute
            // runs.
            AppDomain.CurrentDomain.AssemblyResolve -= LoadFromSameFolder;
            AppDomain.CurrentDomain.AssemblyResolve += LoadFromSameFolder;
            var executeScope = _multiDeviceLogger.BeginScope(nameof(Execute));
            try
            {
                _multiDeviceLogger.LogDebug("Start");

                // A failed parse is logged and the run continues with null metadata, which the
                // wizard later treats as the Device menu.
                if (!ConsoleMetadata.TryDeserialize(out var deserialized, action.DisplayDescription))
                {
                    _pluginServiceProvider.Logger.LogWarning(
                        "Failed to deserialize console metadata for {ToolName}: {ToolMetadata}",
                        action.DisplayName, action.DisplayDescription);
                }

                var inputParameters = new InputParameters
                {
                    ActionDisplayName = action.DisplayName,
                    PluginGuid = action.NamespaceGuid,
                    PluginMetadata = deserialized?.ToolMetadata,
                };

                try
                {
                    // Any failure here, such as a missing key, falls back to the registry values
                    // from the console's most recent connection.
                    inputParameters.SiteCode = result.ConnectionManager.NamedValueDictionary["ConnectedSiteCode"] as string;
                    inputParameters.SiteServer = result.ConnectionManager.NamedValueDictionary["ProviderMachineName"] as string;
                }
                catch
                {
                    inputParameters.SiteServer = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\ConfigMgr10\AdminUI\MRU\1", "ServerName", null) as string;
                    inputParameters.SiteCode = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\ConfigMgr10\AdminUI\MRU\1", "SiteCode", null) as string;
                }

                if (result != null)
                {
                    // Each selected object becomes one dictionary, keyed by every property name it
                    // reports.
                    foreach (var item in result)
                    {
                        var dict = new Dictionary<string, object>();
                        foreach (var key in item.PropertyNames)
                        {
                            var prop = item.Properties[key];
                            object val = null;
                            if (prop?.ObjectValue != null)
                            {
                                try
                                {
                                    // Copy only simple/serializable values
                                    if (!typeof(System.Management.ManagementBaseObject).IsAssignableFrom(prop.ObjectValue.GetType()) &&
                                        !prop.ObjectValue.GetType().IsArray)
                                    {
                                        val = prop.ObjectValue; // strings / numbers / guids
                                    }
                                }
                                catch { /* ignore weird proxy values */ }
                            }

                            dict.Add(key, val);
                        }
                        inputParameters.Parameters.Add(dict);
                    }
                }

                // Start receives this plugin's own id parsed as a Guid, along with the gathered
                // parameters.
                _pluginServiceProvider.PluginExecutor.Start(Guid.Parse(PluginId), inputParameters);
            }
            catch (Exception ex)
            {
                _multiDeviceLogger.LogError(ex, "Failed to execute:");
                _pluginServiceProvider.MessageBoxService.Show(ex.Message, "Error");
            }

            // Runs after success or a caught error, so every call logs End and disposes its scope.
            _multiDeviceLogger.LogDebug("End");
            executeScope?.Dispose();
        }

        /// <summary>
        /// Reads only the first dictionary that holds either control key; a value counts only if it
        /// is a real bool true, so the string "true" gives false. For example
        /// {"__DisableDisplayInput": true} gives (true, false).
        /// </summary>
        private static (bool disableIn, bool disableOut) ExtractMode(IList<IDictionary<string, object>> parameters)
        {
            if (parameters == null)
                return (false, false);

            for (int i = 0; i < parameters.Count; i++)
            {
                var d = parameters[i];
                if (d != null && (d.ContainsKey("__DisableDisplayInput") || d.ContainsKey("__DisableDisplayOutput")))
                {
                    bool disableInput =
                        (d.TryGetValue("__DisableDisplayInput", out var di) && di is bool b1 && b1);

                    bool disableOutput =
                        (d.TryGetValue("__DisableDisplayOutput", out var do2) && do2 is bool b2 && b2);

                    return (disableInput, disableOutput);
                }
            }

            return (false, false);
        }

        /// <summary>
        /// Returns the first non-blank string under __BuilderActionName and removes that whole
        /// dictionary from the list; a blank or non-string value is skipped and the search goes on.
        /// </summary>
        private static string ExtractBuilderActionName(IList<IDictionary<string, object>> parameters)
        {
            if (parameters == null)
                return null;

            for (int i = 0; i < parameters.Count; i++)
            {
                var d = parameters[i];
                if (d == null) continue;

                if (d.TryGetValue("__BuilderActionName", out var nameObj))
                {
                    var name = nameObj as string;
                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        parameters.RemoveAt(i); // keep control args out of action params
                        return name;
                    }
                }
            }

            return null;
        }

        static Assembly LoadFromSameFolder(object sender, ResolveEventArgs args)
        {
            if (_assemblyCache.ContainsKey(args.Name))
            {
                return _assemblyCache[args.Name];
            }
            string assemblyPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), new AssemblyName(args.Name).Name + ".dll");
            if (!File.Exists(assemblyPath))
            {
                // Loops until the key exists; if another thread added it first, that thread's
                // value is returned instead.
                while (!_assemblyCache.ContainsKey(args.Name))
                {
                    _assemblyCache.TryAdd(args.Name, null);
                }
                return _assemblyCache[args.Name];
            }
            // LoadFrom loads from the file path; the result is cached under the full requested
            // name, so a request with a different version string does another lookup.
            Assembly assembly = Assembly.LoadFrom(assemblyPath);
            while (!_assemblyCache.ContainsKey(args.Name))
            {
                _assemblyCache.TryAdd(args.Name, assembly);
            }
            return _assemblyCache[args.Name];
        }

        // headless progress/result streaming so stdout carries the pipeline output
        private void OnActionProgress(ObvilixResultEnvelope envelope)
        {
            // Envelope or result may be null; the null-conditional chain logs and prints empty
            // values in that case rather than throwing.
            var r = envelope?.Result;

            // Keep the structured log for debugging
            _runLogger.LogInformation("Progress: {Success} {Type}",
                r?.IsSuccessful, r?.Result?.GetType().FullName ?? "null");

            // Also write to stdout so the host sees records as they arrive
            try
            {
                // One line per record with local time, success flag and record index, for example
                // "[14:03:09] OK: True Index=2".
                Console.WriteLine($"[{DateTime.Now:HH:mm:ss}] OK: {r?.IsSuccessful} Index={envelope?.Index}");
            }
            catch { /* ignore console failures */ }
        }

        private void OnActionError(ObvilixResultEnvelope envelope)
        {
            var r = envelope?.Result;

            // Keep the structured log for debugging
            _runLogger.LogError("Error: {Message}", r?.ErrorMessage);

            // Also write to stderr so the host can capture failures
            try
            {
                // Errors go to stderr so a calling process can tell them apart from progress on
                // stdout.
                Console.Error.WriteLine($"[{DateTime.Now:HH:mm:ss}] ERR: {r?.ErrorMessage}");
            }
            catch { /* ignore console failures */ }
        }
        /// <summary>
        /// Attached only on a command-line launch; stops the plugin executor and then ends the
        /// application with exit code 0.
        /// </summary>
        private void OnSingleGridResultsClosed(object s, EventArgs e)
        {
            try
            {
                // Each step has its own try so a failing executor shutdown still lets the
                // application shut down.
                _pluginServiceProvider.PluginExecutor.Shutdown();
            }
            catch { }

            try
            {
                System.Windows.Application.Current?.Shutdown(0);
            }
            catch { }
        }
        /// <summary>
        /// Same shutdown sequence for the two-grid results window.
        /// </summary>
        private void OnTwoGridResultsClosed(object s, EventArgs e)
        {
            try
            {
                _pluginServiceProvider.PluginExecutor.Shutdown();
            }
            catch { }

            try
            {
                System.Windows.Application.Current?.Shutdown(0);
            }
            catch { }
        }
        /// <summary>
        /// Same shutdown sequence for the tabbed results window.
        /// </summary>
        private void OnTabbedResultsClosed(object s, EventArgs e)
        {
            try
            {
                _pluginServiceProvider.PluginExecutor.Shutdown();
            }
            catch { }

            try
            {
                System.Windows.Application.Current?.Shutdown(0);
            }
            catch { }
        }
    }
}
