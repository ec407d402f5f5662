/*
 * Shows the results of running one action across a builder graph as one tab per graph node, and
 * keeps every run so the user can switch between runs. The constructor creates the tabs and
 * subscribes to the client's progress, complete and error events, and RunAction starts the client
 * on a background thread. Incoming node results are merged into an ActionResultCache found by
 * RunID. They are pushed to a node's tab only when that run is the selected one. Setting
 * SelectedResult clears all tabs and replays the cached node results of the chosen run, so the
 * tabs show one run at a time.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;

using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using Obvilix.Core.ConsoleExtension.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Plugins.Runner.TabResults.SingletonResult;
using Obvilix.Core.ConsoleExtension.Plugins.Runner.TabResults.PowerShellResult;
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;
using Obvilix.Core.DataStructures;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.TabResults
{
    public class TabbedResultsViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Thread started by the last RunAction call; RunAction checks it and aborts it when it is
        /// called again.
        /// </summary>
        private Thread _clientThread;
        private IObvilixClient _client;
        private string _plugin;
        private List<Dictionary<string, object>> _parameters;
        /// <summary>
        /// The action's node graph. Its Nodes are keyed by the node ID as a string, which the error
        /// handler uses to create tabs for nodes missing from TabDictionary.
        /// </summary>
        private Graph<Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph.GraphAction> _graph;
        private readonly IUiDispatcher _uiDispatcher;
        private readonly ILogger<TabbedResultsViewModel> _logger;

        public string Action { get; set; }

        public TabbedResultsViewModel(
            ObvilixAction action,
            Graph<Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph.GraphAction> graph,
            IObvilixClient client,
            IUiDispatcher uiDispatcher,
            ILogger<TabbedResultsViewModel> logger)
        {
            _client = client;
            _uiDispatcher = uiDispatcher;
            _plugin = action.Plugin;
            _parameters = action.Parameters;
            _graph = graph;
            _logger = logger;
            // Action holds the action's name, which RunAction passes to the client together with
            // the plugin and parameters.
            this.Action = action.Name;

            // Handlers are attached before any run starts. They route collection changes through
            // the dispatcher because the client is run from a background thread.
            _client.ActionProgress += _clientActionProgress;
            _client.ActionComplete += _clientActionComplete;
            _client.ActionError += _clientActionError;

            Tabs = new ObservableCollection<ITabItem>();
            TabDictionary = new Dictionary<Guid, ITabItem>();
            Results = new ObservableCollection<ActionResultCache>();

            // Every node with ShowResults gets a tab. An empty DisplayName is filled as
            // Plugin:Action, so a node with plugin Script and action Run is titled Script:Run.
            foreach (var node in graph.Nodes.Values)
            {
                if (node.Value.ShowResults)
                {
                    if (String.IsNullOrEmpty(node.Value.DisplayName))
                    {
                        node.Value.DisplayName = node.Value.Plugin + ":" + node.Value.Action;
                    }

                    // Both branches build a PowerShellViewModel, so nodes of other plugins get the
                    // same tab type. The ContainsKey check keeps one tab per UniqueID.
                    if (node.Value.Plugin == "PowerShell" && !TabDictionary.ContainsKey(node.Value.UniqueID))
                    {
                        var vm = new PowerShellViewModel(_uiDispatcher) { Node = node.Value };
                        Tabs.Add(vm);
                        _logger.LogDebug("Adding tab for " + node.Value.UniqueID.ToString());
                        TabDictionary.Add(node.Value.UniqueID, vm);
                    }
                    else if (!TabDictionary.ContainsKey(node.Value.UniqueID))
                    {
                        var vm = new PowerShellViewModel(_uiDispatcher) { Node = node.Value };
                        Tabs.Add(vm);
                        _logger.LogDebug("Adding tab for " + node.Value.UniqueID.ToString());
                        TabDictionary.Add(node.Value.UniqueID, vm);
                    }
                }
            }
        }

        /// <summary>
        /// Records a client error against the run's cache and the node's tab, then logs which node
        /// failed. When the client sends only a message, the handler builds a partial result so the
        /// same path can display it.
        /// </summary>
        private void _clientActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            string displayName = string.Empty;
            string nodeName = string.Empty;

            // An error with a message but no result payload is attached to the first tab's node
            // under a fresh RunID, so it still appears in the run list. Without at least one tab
            // there is no node to attach it to.
            if (e.Result == null && !string.IsNullOrEmpty(e.ErrorMessage) && TabDictionary.Count > 0)
            {
                var runID = Guid.NewGuid();
                var tab = TabDictionary.Values.First();
                var results = new List<ObvilixResultEnvelope>
                        {
                            new ObvilixResultEnvelope { Index = 0, Result = new ObvilixResult { ErrorMessage = e.ErrorMessage } }
                        };
                var result = new Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionPartialResult
                {
                    DisplayName = "Action Error",
                    NodeID = TabDictionary.Keys.First(),
                    NodeName = tab.Node.DisplayName,
                    Action = tab.Node.Action,
                    RunID = runID,
                    Results = results
                };
                // Assigning e.Result lets the partial-result branch below merge this built result
                // like one sent by the client.
                e.Result = result;
                // The Failed cache is added and selected first. When the branch below runs,
                // SelectedResult.RunID therefore equals runID, so the error text reaches the tab
                // at once, and UpdateBuilderResult finds this cache instead of creating a second
                // one.
                var actionResult = new ActionResultCache { Name = "ActionError", RunID = runID };
                actionResult.State = ActionState.Failed;
                Application.Current.Dispatcher.Invoke((System.Action)(() =>
                {
                    Results.Add(actionResult);
                    SelectedResult = actionResult;
                }));
            }

            _logger.LogDebug("_client_ActionError() - " + e.ErrorMessage);

            if (e.Result is Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionResult)
            {
                var result = e.Result as Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionResult;
                displayName = result.DisplayName;
                if (String.IsNullOrEmpty(result.NodeName))
                {
                    nodeName = result.Action;
                }
                else
                {
                    nodeName = result.NodeName;
                }

                // A node that reports a result but has no tab, such as one without ShowResults,
                // gets a tab now if the graph knows it. Creating the tab inside the dispatcher
                // call keeps changes to Tabs on the UI thread.
                if (!TabDictionary.ContainsKey(result.NodeID))
                {
                    Application.Current.Dispatcher.Invoke((System.Action)(() =>
                    {
                        if (_graph.Nodes.ContainsKey(result.NodeID.ToString()))
                        {
                            var node = _graph?.Nodes[result.NodeID.ToString()]?.Value;
                            if (node != null && String.IsNullOrEmpty(node.DisplayName))
                            {
                                // Check for empty display name and reset it
                                node.DisplayName = node.Plugin + ":" + node.Action;
                            }
                            var vm = new PowerShellViewModel(_uiDispatcher) { Node = node };
                            Tabs.Add(vm);
                            _logger.LogDebug("Adding tab for " + result.NodeID.ToString());
                            TabDictionary.Add(result.NodeID, vm);
                        }
                    }));
                }

                // Checked again because the graph may not contain the node, in which case no tab
                // was created above.
                if (TabDictionary.ContainsKey(result.NodeID))
                {
                    // Results of runs other than the selected one are only cached; they reach the
                    // tab when that run is selected.
                    if (SelectedResult?.RunID == result.RunID)
                    {
                        TabDictionary[result.NodeID].ProcessResult(new BuilderActionResultViewModel(result));
                    }
                }

                UpdateBuilderResult(result);
                
            }
            else if (e.Result is Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionPartialResult)
            {
                var result = e.Result as Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionPartialResult;
                displayName = result.DisplayName;
                if (String.IsNullOrEmpty(result.NodeName))
                {
                    nodeName = result.Action;
                }
                else
                {
                    nodeName = result.NodeName;
                }

                if (TabDictionary.ContainsKey(result.NodeID))
                {
                    if (SelectedResult?.RunID == result.RunID)
                    {
                        TabDictionary[result.NodeID].ProcessResult(new BuilderActionResultViewModel(result));
                    }
                }
                UpdateBuilderResult(result);
            }

            // displayName and nodeName stay empty when e.Result is neither result type, so the
            // logged message then names no node.
            Application.Current.Dispatcher.Invoke((System.Action)(() =>
            {
                var progressMessage = String.Format("{0} returned an error on node '{1}'", displayName, nodeName);
                _logger.LogDebug("Error: " + progressMessage);
            }));
        }

        /// <summary>
        /// Completion only clears Executing. Run states are set by UpdateBuilderResult when a
        /// result marked Complete arrives.
        /// </summary>
        private void _clientActionComplete(object sender, ObvilixActionCompleteEventArgs e)
        {
            _logger.LogDebug("_client_ActionComplete() - " + e.JobId.ToString());
            Executing = false;
        }

        /// <summary>
        /// Routes client progress by result type. Full and partial node results are always cached
        /// and shown only if their run is selected. Output parameters are dropped. Progress reports
        /// go straight to the node's tab.
        /// </summary>
        private void _clientActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            if (e.Result is Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionResult)
            {
                var result = e.Result as Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionResult;
                if (TabDictionary.ContainsKey(result.NodeID))
                {
                    if (SelectedResult?.RunID == result.RunID)
                    {
                        TabDictionary[result.NodeID].ProcessResult(new BuilderActionResultViewModel(result));
                    }
                }
                UpdateBuilderResult(result);
            }
            else if (e.Result is Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionPartialResult)
            {
                var result = e.Result as Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionPartialResult;
                if (TabDictionary.ContainsKey(result.NodeID))
                {
                    if (SelectedResult?.RunID == result.RunID)
                    {
                        TabDictionary[result.NodeID].ProcessResult(new BuilderActionResultViewModel(result));
                    }
                }
                UpdateBuilderResult(result);
            }
            else if (e.Result is Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph.BuilderActionOutputParameters)
            {
                // Output parameters are not shown in the tabs
            }
            else if (e.Result is Core.Plugins.Base.Abstractions.ProgressResult)
            {
                // A progress report is wrapped in a successful single-envelope BuilderActionResult
                // so the tab can handle it like any node result. It is neither cached nor checked
                // against the selected run, so it is not replayed when another run is selected.
                var nodeResult = e.Result as Core.Plugins.Base.Abstractions.ProgressResult;
                if (nodeResult != null)
                {
                    if (TabDictionary.ContainsKey(nodeResult.NodeId))
                    {
                        var result = new Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionResult
                        {
                            ShowResults = true,
                            JobID = e.JobId,
                            NodeID = nodeResult.NodeId,
                            RunID = nodeResult.RunId
                        };
                        var re = new ObvilixResultEnvelope();
                        re.Result = ObvilixResult.Success(e.Result);
                        result.Results.Add(re);
                        TabDictionary[nodeResult.NodeId].ProcessResult(new BuilderActionResultViewModel(result));
                    }
                }
            }
        }

        /// <summary>
        /// Update a cached BuilderActionResult with results from api request and display if necessary
        /// </summary>
        /// <param name="result">BuilderActionResult sent from API</param>
        private void UpdateBuilderResult(Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionResult result)
        {
            _logger.LogDebug("UpdateBuilderResult(BuilderActionResult) - Start");

            // Finds this run's cache by RunID. For a node already seen, new envelopes are appended
            // and the node's Success is ANDed with each envelope's IsSuccessful, so one failed
            // envelope keeps the node failed.
            bool found = false;
            foreach (var res in Results)
            {
                if (res.RunID == result.RunID)
                {
                    found = true;
                    if (res.Results.ContainsKey(result.NodeID))
                    {
                        foreach (var rre in result.Results)
                        {
                            res.Results[result.NodeID].Success &= rre.Result.IsSuccessful;
                            res.Results[result.NodeID].Results.Add(rre);
                        }
                    }
                    else
                    {
                        res.Results.Add(result.NodeID, new BuilderActionResultViewModel(result));
                    }
                    // Only a result marked Complete sets the run state. The state is Success only
                    // when every cached node succeeded, so nodes A true and B false give Failed. A
                    // run whose Complete result never arrives keeps its initial state.
                    if (result.Complete)
                    {
                        bool success = true;
                        foreach (var nodeResult in res.Results)
                        {
                            success &= nodeResult.Value.Success;
                        }
                        if (success)
                        {
                            res.State = ActionState.Success;
                        }
                        else
                        {
                            res.State = ActionState.Failed;
                        }
                    }
                    break;
                }
            }
            // With no cache for this RunID yet, the name falls back from DisplayName to Action to
            // the RunID text, and the new cache is added on the UI thread.
            if (!found)
            {
                _logger.LogDebug("UpdateBuilderResult(BuilderActionResult) - Existing result not found, creating new");
                var name = result.DisplayName;
                if (String.IsNullOrEmpty(name))
                {
                    name = result.Action;
                }
                var cache = new ActionResultCache { Name = name, RunID = result.RunID };
                if (String.IsNullOrEmpty(cache.Name))
                {
                    cache.Name = result.RunID.ToString();
                }
                cache.Results.Add(result.NodeID, new BuilderActionResultViewModel(result));
                if (result.Complete)
                {
                    bool success = true;
                    foreach (var nodeResult in cache.Results)
                    {
                        success &= nodeResult.Value.Success;
                    }
                    if (success)
                    {
                        cache.State = ActionState.Success;
                    }
                    else
                    {
                        cache.State = ActionState.Failed;
                    }
                }
                Application.Current.Dispatcher.Invoke((System.Action)(() =>
                {
                    Results.Add(cache);
                    // Only the first run is selected automatically; later runs are listed but
                    // leave the current selection alone.
                    if (SelectedResult == null && Results.Count == 1)
                    {
                        SelectedResult = Results[0];
                    }
                }));
            }
        }

        /// <summary>
        /// Update a cached BuilderActionResult with results from api request and display if necessary
        /// </summary>
        /// <param name="result">BuilderActionResult sent from API</param>
        private void UpdateBuilderResult(Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderActionPartialResult result)
        {
            _logger.LogDebug("UpdateBuilderResult(BuilderActionPartialResult) - Start");

            // Same merge as the BuilderActionResult overload, applied to partial results. The name
            // fallback and state calculation give the same outcome, only in a different order.
            bool found = false;
            foreach (var res in Results)
            {
                if (res.RunID == result.RunID)
                {
                    found = true;
                    if (!res.Results.ContainsKey(result.NodeID))
                    {
                        res.Results.Add(result.NodeID, new BuilderActionResultViewModel(result));
                    }
                    else
                    {
                        var tmp = res.Results[result.NodeID];
                        foreach (var rre in result.Results)
                        {
                            tmp.Success &= rre.Result.IsSuccessful;
                            tmp.Results.Add(rre);
                        }
                    }
                    if (result.Complete)
                    {
                        bool success = true;
                        foreach (var nodeResult in res.Results)
                        {
                            success &= nodeResult.Value.Success;
                        }
                        if (success)
                        {
                            res.State = ActionState.Success;
                        }
                        else
                        {
                            res.State = ActionState.Failed;
                        }
                    }
                    break;
                }
            }
            if (!found)
            {
                _logger.LogDebug("UpdateBuilderResult(BuilderActionPartialResult) - Existing result not found, creating new");
                var name = result.DisplayName;
                if (String.IsNullOrEmpty(name))
                {
                    name = result.Action;
                }
                var cache = new ActionResultCache { Name = name, RunID = result.RunID };
                cache.Results.Add(result.NodeID, new BuilderActionResultViewModel(result));
                if (result.Complete)
                {
                    bool success = true;
                    foreach (var nodeResult in cache.Results)
                    {
                        success &= nodeResult.Value.Success;
                    }
                    if (success)
                    {
                        cache.State = ActionState.Success;
                    }
                    else
                    {
                        cache.State = ActionState.Failed;
                    }
                }
                if (String.IsNullOrEmpty(cache.Name))
                {
                    cache.Name = result.RunID.ToString();
                }
                Application.Current.Dispatcher.Invoke((System.Action)(() =>
                {
                    Results.Add(cache);
                    if (SelectedResult == null && Results.Count == 1)
                    {
                        SelectedResult = Results[0];
                    }
                }));
            }
        }

        /// <summary>
        /// One cache per run, in arrival order; SelectedResult is chosen from these entries.
        /// </summary>
        public ObservableCollection<ActionResultCache> Results { get; set; }

        private ActionResultCache _selectedResult;
        public ActionResultCache SelectedResult
        {
            get
            {
                return _selectedResult;
            }
            set
            {
                _selectedResult = value;

                // On selecting a new result, clear the tabs and add in the new data
                foreach (var tab in Tabs)
                {
                    tab.Clear();
                }

                if (_selectedResult != null)
                {
                    // Cached node results without a tab are skipped; the rest are replayed in the
                    // dictionary's order.
                    foreach (var nodeResult in _selectedResult.Results.Select(x => x.Value).Where(x => TabDictionary.ContainsKey(x.NodeID)))
                    {
                        TabDictionary[nodeResult.NodeID].ProcessResult(nodeResult);
                    }
                }

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SelectedResult"));
            }
        }

        public ObservableCollection<ITabItem> Tabs { get; set; }
        /// <summary>
        /// Maps a node's unique ID to its tab. Every tab added here is also added to Tabs, which
        /// keeps them in display order.
        /// </summary>
        public Dictionary<Guid, ITabItem> TabDictionary { get; set; }

        private bool _executing;
        /// <summary>
        /// Set to true by RunAction and reset only by the completion event.
        /// </summary>
        public bool Executing
        {
            get
            {
                return _executing;
            }
            set
            {
                _executing = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Executing"));
            }
        }

        public void RunAction()
        {
            // A run still in progress is aborted before a new one starts, and any exception from
            // Abort is ignored.
            if (_clientThread != null && _clientThread.IsAlive)
            {
                try
                {
                    _clientThread.Abort();
                }
                catch
                {
                    //Ignore errors
                }
            }
            Application.Current.Dispatcher.Invoke((System.Action)(() =>
            {

            }));

            // The client call runs on a new thread. If it throws, the message is shown in an error
            // box on the UI thread.
            _clientThread = new Thread(async () =>
            {
                try
                {
                    await _client.RunAction(_plugin, Action, _parameters);
                }
                catch (Exception e)
                {
                    Application.Current.Dispatcher.Invoke((System.Action)(() =>
                    {
                        MessageBox.Show(e.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    }));
                }
            });

            // A background thread does not keep the process alive on exit.
            _clientThread.IsBackground = true;
            _clientThread.Start();
            // Executing is set on the calling thread after Start, so it can still be true even if
            // the client has already failed.
            Executing = true;
        }

        #region INotifyPropertyChangedProperties

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }

    /// <summary>
    /// Everything received for one run: node results keyed by node ID, a display name and an
    /// overall State. Only State raises change notifications; the Results dictionary and Name do
    /// not.
    /// </summary>
    public class ActionResultCache : INotifyPropertyChanged
    {
        private ActionState _state;

        public ActionResultCache()
        {
            Results = new Dictionary<Guid, BuilderActionResultViewModel>();
        }

        public Dictionary<Guid, BuilderActionResultViewModel> Results { get; set; }

        public Guid RunID { get; set; }
        public string Name { get; set; }

        public ActionState State {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("State"));
            }
        }

        #region INotifyPropertyChangedProperties

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
