/*
 * Runs one action through the client on a background thread and turns the progress and error
 * events it raises into rows of a DataTable grid, along with a running log and success and failure
 * counts. Each event carries a result tagged with a RunID. ProcessResult and ProcessHiddenResult
 * build or extend a TemporaryBuilderActionResultInfo in _temporaryResults, and its Parameters
 * dictionary maps column names to cell values. When a result is marked Complete, ProcessCompletion
 * adds any columns the table lacks, writes one row from that dictionary, and counts the run as
 * succeeded or failed. Grid and log changes go through the injected dispatcher or
 * Application.Current.Dispatcher, but the handlers update _temporaryResults on whatever thread
 * raises the client events.
 */
using System;
using System.Collections;
using System.Collections.Immutable;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Windows;
using System.Threading;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.Common.Reactive;
using Obvilix.Windows.Input;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using Obvilix.Core.Plugins.PowerShell.Abstractions;
using System.Diagnostics;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner
{
    /// <summary>
    /// View model behind a single results grid. It raises ColumnAdded so the view can create grid
    /// columns for columns that are inserted into Results after the table is bound.
    /// </summary>
    class SingleGrid_ViewModel : ObservableObject, IViewModel, INotifyPropertyChanged, ISingleGridViewModel
    {
        /// <summary>
        /// Raised inside the UI-thread dispatcher call that inserts a column. For grouped columns
        /// the index is one past the ordinal passed to SetOrdinal, and for plain columns it is the
        /// new column count.
        /// </summary>
        public event EventHandler<ColumnAddedEventArgs> ColumnAdded;

        /// <summary>
        /// Raised only by OnRequestClose, which is reached from the menu's Exit command and from
        /// CancelClose once nothing is running.
        /// </summary>
        public event EventHandler RequestClose;

        /// <summary>
        /// Matches OnColumnAdded, so AddMissingColumns can report each column it inserts without
        /// knowing about the event.
        /// </summary>
        private delegate void ColumnUpdateDelegate(string columnName, int index);

        private readonly IObvilixClient _client;

        private readonly IUiDispatcher _dispatcher;

        /// <summary>
        /// Per-run accumulator keyed by RunID. Parameters holds "Name", any input parameters and
        /// the result properties that become grid columns. Success is the AND of every envelope
        /// seen for that run.
        /// </summary>
        private readonly Dictionary<Guid, TemporaryBuilderActionResultInfo> _temporaryResults = new Dictionary<Guid, TemporaryBuilderActionResultInfo>();

        /// <summary>
        /// Shown on the cancel/close button: SetStartState sets "Cancel" and every UpdateLog call
        /// sets "Close".
        /// </summary>
        private string _cancelCloseString;

        /// <summary>
        /// Replaced by each RunAction call. RunAction and CancelClose read IsAlive to decide
        /// whether a run is still in progress.
        /// </summary>
        private Thread _clientThread;

        private int _completeCount;

        private bool _computerNameVisible;

        private string _information;

        private string _log;

        /// <summary>
        /// Both counters are reset by SetStartState, incremented only inside ProcessCompletion's
        /// UI-thread callback, and formatted into Information by the event handlers.
        /// </summary>
        private int _numberSuccessful;

        private int _numberUnsuccessful;

        private string _progressText;

        private bool _showProgress;

        private bool _singleDeviceActionsAvailable;

        private string _title;


        /// <summary>
        /// Stores the action and the client, builds the menu and commands, creates an empty Results
        /// table and subscribes to the client's three events. The thread created here is not
        /// started here; RunAction checks it and then replaces it.
        /// </summary>
        public SingleGrid_ViewModel(ObvilixAction obvilixAction, string title, string siteServer, string siteCode, IObvilixClient client, IPluginExecutor pluginExecutor, IUiDispatcher dispatcher)
        {
            Action = obvilixAction;
            _client = client;
            _dispatcher = dispatcher;

            // The menu's Exit command raises RequestClose, the same way CancelClose does when no
            // run is shown.
            MainMenu = new MainMenuViewModel(pluginExecutor)
            {
                Exit = new Command(OnRequestClose, true)
            };
            // SetStartState disables this command during a run, and UpdateLog enables it again.
            RefreshCommand = new Command(RunAction, true);
            CancelCloseCommand = new Command(CancelClose, true);
            Title = title;
            SiteCode = siteCode;
            SiteServer = siteServer;

            Results = new DataTable();

            _clientThread = new Thread(async () =>
            {
                await _client.RunAction(Action.Plugin, Action.Name, Action.Parameters);
            });


            // The handlers run on the thread that raises these events, so each one hands log and
            // grid changes to a dispatcher.
            _client.ActionProgress += ClientActionProgress;
            _client.ActionError    += ClientActionError;
            _client.ActionComplete += ClientActionComplete;
        }

        public ObvilixAction Action { get; }

        public Command CancelCloseCommand { get; set; }

        public string CancelCloseString
        {
            get => _cancelCloseString;

            set => SetProperty(ref _cancelCloseString, value);
        }

        /// <summary>
        /// PercentComplete is derived from this value, so its change is raised here as well.
        /// </summary>
        public int CompleteCount
        {
            get => _completeCount;

            set
            {
                SetProperty(ref _completeCount, value);
                NotifyPropertyChanged(nameof(PercentComplete));
            }
        }

        public bool ComputerNameVisible
        {
            get => _computerNameVisible;

            set => SetProperty(ref _computerNameVisible, value);
        }

        public Guid CurrentJob { get; set; }

        public string Information
        {
            get => _information;

            set => SetProperty(ref _information, value);
        }

        public string Log
        {
            get => _log;

            set => SetProperty(ref _log, value);
        }

        public MainMenuViewModel MainMenu { get; set; }

        /// <summary>
        /// Fraction between 0 and 1 of completed rows over the number of action parameters. For
        /// example, 3 completed rows with 4 parameters gives 0.75. It returns 0 when Parameters is
        /// null or empty, so there is no division by zero.
        /// </summary>
        public float PercentComplete
        {
            get
            {
                if ((Action?.Parameters?.Count ?? 0) == 0)
                {
                    return 0;
                }

                return (float)CompleteCount / Action.Parameters.Count;
            }
        }

        public string ProgressText
        {
            get => _progressText;

            set => SetProperty(ref _progressText, value);
        }

        public Command RefreshCommand { get; set; }

        /// <summary>
        /// ProcessCompletion may assign a new table, which is why it raises the Results change
        /// notification itself.
        /// </summary>
        public DataTable Results { get; set; }

        /// <summary>
        /// Besides toggling the flag, this sets ProgressText to "Please Wait..." or "Complete!".
        /// CancelClose reads the flag to choose between cancelling and closing.
        /// </summary>
        public bool ShowProgress
        {
            get => _showProgress;

            set
            {
                SetProperty(ref _showProgress, value);
                if (value)
                {
                    ProgressText = "Please Wait...";
                }
                else
                {
                    ProgressText = "Complete!";
                }
            }
        }

        public bool SingleDeviceActionsAvailable
        {
            get => _singleDeviceActionsAvailable;

            set => SetProperty(ref _singleDeviceActionsAvailable, value);
        }

        public string SiteCode { get; set; }

        public string SiteServer { get; set; }

        public string Title
        {
            get => _title;

            set => SetProperty(ref _title, value);
        }

        /// <summary>
        /// Raises RequestClose with empty event args and this view model as the sender.
        /// </summary>
        public void OnRequestClose()
        {
            RequestClose?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Runs through the dispatcher at the start of each RunAction. DataTable.Clear removes the
        /// rows but keeps the existing columns, so a rerun fills the same column layout. It also
        /// disables Refresh, resets the counters and relabels the button "Cancel".
        /// </summary>
        private void SetStartState()
        {
            Log  = "";
            Results.Clear();

            NotifyPropertyChanged("PercentComplete");

            RefreshCommand.CanExecute = false;
            CompleteCount = 0;
            CancelCloseString = "Cancel";

            _numberSuccessful = 0;
            _numberUnsuccessful = 0;
        }

        /// <summary>
        /// Must run on the UI thread, and every caller reaches it through a dispatcher. Besides
        /// appending text, each call switches the view to its finished state, including calls for
        /// progress and PowerShell log lines: it hides progress, shows "Close" and re-enables
        /// Refresh.
        /// </summary>
        private void UpdateLog(string logMessage)
        {
            Log += logMessage;

            ShowProgress = false;
            CancelCloseString = "Close";
            RefreshCommand.CanExecute = true;
        }

        /// <summary>
        /// Stops a still-running previous thread, resets state through the dispatcher, then starts
        /// a new background thread that awaits the client's RunAction with the action's plugin,
        /// name and parameters.
        /// </summary>
        public void RunAction()
        {
            if (_clientThread.IsAlive)
            {
                try
                {
                    // Any exception from Abort is caught and ignored, so RunAction always goes on
                    // to reset state and start a new thread.
                    _clientThread.Abort();
                }
                catch
                {
                }
            }

            _dispatcher.Invoke(SetStartState);

            _clientThread = new Thread(async () =>
            {
                try
                {
                    await _client.RunAction(Action.Plugin, Action.Name, Action.Parameters);
                }
                catch(Exception ex)
                {
                    // An exception from the client call is written to the log with its stack
                    // trace. Because this goes through UpdateLog, it also ends the progress state.
                    _dispatcher.Invoke(() => 
                        {
                            UpdateLog("Error: " + ex.Message + "\r\n" + ex.StackTrace);
                        }
                    );
                }
            })
            {
                // A background thread does not keep the process alive when the application exits.
                IsBackground = true
            };

            _clientThread.Start();

            // Puts the view into its running state, which makes CancelClose attempt a cancel
            // instead of closing the view.
            ShowProgress = true;
        }

        protected void OnColumnAdded(string columnName, int index)
        {
            ColumnAdded?.Invoke(this, new ColumnAddedEventArgs()
                {
                    ColumnName = columnName,
                    Index = index
                });
        }

        /// <summary>
        /// Inserts one column per missing key, using its safe name. A key containing ":" belongs to
        /// a group, the part before the first colon, and is placed among that group's columns; any
        /// other key is appended. Each insertion and its ColumnAdded notification run on
        /// Application.Current.Dispatcher, because the table is bound to the UI.
        /// </summary>
        private void AddMissingColumns(ISet<string> missingColumns, DataTable table, ColumnUpdateDelegate del)
        {
            using (IEnumerator<string> enumerator = missingColumns.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    string missingColumn = enumerator.Current;
                    string safeColumnName = GetSafeColumnName(missingColumn);
                    // This code puts grouped parameters into the same group on the results (separated by :)
                    if (missingColumn.Contains(":"))
                    {
                        // index counts the columns scanned. It ends at the ordinal of the column
                        // where the scan stops, or at the column count if no stop occurs, so the
                        // new column goes either to that position or to the end.
                        int index = 0;
                        string groupNameToCheck = missingColumn.Split(':')[0];
                        // The scan stops at the last column of the matching group, or where the
                        // missing name sorts after the current column and before the next one;
                        // string.CompareTo uses culture-sensitive ordering. The table's last
                        // column never satisfies the index + 1 check, so it is never a stopping
                        // point. Example: with columns [Name, Disk:A, Other] and missing "Disk:B",
                        // the scan stops at Disk:A with index 1.
                        foreach (var j in table.Columns)
                        {
                            var str1 = ((DataColumn)j).ColumnName;
                            // Get Next Column Name if Exist
                            if (index + 1 < table.Columns.Count)
                            {
                                var str2 = table.Columns[index + 1].ColumnName;
                                // Compare Parameter Name
                                if (str1.Split(':')[0] == groupNameToCheck)
                                {
                                    // check if we are done looking for subgroup
                                    if (str2.Split(':')[0] != groupNameToCheck)
                                    {
                                        break;
                                    }

                                    // is column after i and before the next one
                                    if (missingColumn.CompareTo(str1) > 0 &&
                                        missingColumn.CompareTo(str2) < 0)
                                    {
                                        break;
                                    }   
                                }
                            }
                            index++; 
                        }

                        // the Dispatcher will invoke the right thread for modifying the DataTable
                        Application.Current.Dispatcher.Invoke(
                            () =>
                                {
                                    // The string-typed column takes ordinal index, shifting the
                                    // columns after it one place right. In the example, the result
                                    // is [Name, Disk:B, Disk:A, Other], and index + 1 = 2 is
                                    // reported.
                                    table.Columns.Add(safeColumnName, typeof(string), "").SetOrdinal(index);
                                    del(safeColumnName, index + 1);
                                });

                        // Time to add a missing column
                        // this is done on the UI thread with the dispatcher
                    }
                    else
                    {
                        Application.Current.Dispatcher.Invoke(
                            () =>
                                {
                                    // The column is appended, and the reported index is the new
                                    // column count. Adding a fifth column reports 5.
                                    table.Columns.Add(safeColumnName);
                                    del(safeColumnName, table.Columns.Count);
                                    
                                });
                    }
                }
            }
        }

        /// <summary>
        /// While progress is shown and the thread is alive, a press starts CancelJob, and the view
        /// is not closed in the same press. The view closes only when ShowProgress is already
        /// false, and UpdateLog sets it false.
        /// </summary>
        private void CancelClose()
        {
            // If Running something
            if (ShowProgress && _clientThread.IsAlive)
            {
                // Try to Cancel the Job
                try
                {
                    CancelJob();
                }
                catch
                {
                    // Uh Oh!
                }
            }

            if (!ShowProgress)
            {
                // Close the View
                OnRequestClose();
            }
        }

        /// <summary>
        /// Starts CancelJobBackground on a newly created thread, so CancelClose returns right away.
        /// </summary>
        private void CancelJob()
        {
            var cancelThread = new Thread(CancelJobBackground);
            cancelThread.Start();
        }

        private void CancelJobBackground()
        {
        }

        /// <summary>
        /// Writes a timestamped "Complete!" line, and through UpdateLog also ends the progress
        /// state.
        /// </summary>
        private void ClientActionComplete(object sender, EventArgs e)
        {
            _dispatcher.Invoke(() => { UpdateLog($@"{DateTime.Now.ToLocalTime()} - Complete!{Environment.NewLine}");});
        }

        /// <summary>
        /// Handles a failed result the same way as progress, but first marks an already-known run
        /// as failed. Because ProcessResult ANDs the stored Success with the new flag, that run
        /// then stays failed. A run seen for the first time here takes Success only from its
        /// envelopes' IsSuccessful flags. The log line names the node, or the error message when no
        /// result object is present.
        /// </summary>
        private void ClientActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            string pluginName = "Target";
            string nodeName = "unknown";
            string errorString = String.Empty;
            if (e.Result != null)
            {
                var result = e.Result as BuilderActionResult;
                if (result != null)
                {
                    // Is This a failure at the end of run
                    TemporaryBuilderActionResultInfo tempRes;
                    if (_temporaryResults.TryGetValue(result.RunID, out tempRes))
                    {
                        tempRes.Success = false;
                    }
                    
                    pluginName = result.DisplayName;
                    // When NodeName is blank, the action name identifies the item in the error
                    // line.
                    nodeName = string.IsNullOrWhiteSpace(result.NodeName) ? result.Action : result.NodeName;
                    if (result.ShowResults)
                    {
                        ProcessResult(result);
                    }
                    else
                    {
                        ProcessHiddenResult(result);
                    }
                    // A complete result also produces its grid row, so a failing final step still
                    // adds a row, counted as unsuccessful when its Success is false.
                    if (result.Complete)
                    {
                        ProcessCompletion(result);
                    }
                }
                else
                {
                    var paramResult = e.Result as BuilderActionPartialResult;

                    if (paramResult != null)
                    {
                        // Is This a failure at the end of run
                        TemporaryBuilderActionResultInfo tempRes;
                        if (_temporaryResults.TryGetValue(paramResult.RunID, out tempRes))
                        {
                            tempRes.Success = false;
                        }

                        pluginName = paramResult.DisplayName;
                        nodeName = String.IsNullOrWhiteSpace(paramResult.NodeName) ? paramResult.Action : paramResult.NodeName;
                        if (paramResult.ShowResults)
                        {
                            ProcessResult(paramResult);
                        }
                        else
                        {
                            ProcessHiddenResult(paramResult);
                        }
                    }
                    else
                    {
                        // Output parameters are ignored here, and the log line keeps the default
                        // "Target"/"unknown" wording.
                        if (e.Result is BuilderActionOutputParameters)
                        {
                            // These should not exist past the client runner
                        }
                    }
                }
            }
            else if (!String.IsNullOrEmpty(e.ErrorMessage))
            {
                errorString = pluginName + " returned an error on item '" + e.ErrorMessage + "'";
            }

            if (String.IsNullOrEmpty(errorString))
            {
                errorString = pluginName + " returned an error on item '" + nodeName + "'";
            }

            _dispatcher.Invoke(() => { UpdateLog($@"{DateTime.Now.ToLocalTime()} - {errorString}{Environment.NewLine}");});
            // Gives a summary such as "3 Succeeded / 1 Failed", built from the counters that
            // ProcessCompletion maintains.
            Information = _numberSuccessful + " Succeeded / " + _numberUnsuccessful + " Failed";
        }

        /// <summary>
        /// Routes each progress payload by type. A full result is accumulated and, when Complete,
        /// written as a row. A partial result is only accumulated. LogResult and ProgressResult
        /// become log lines. Output parameters and any other type are ignored apart from refreshing
        /// Information.
        /// </summary>
        private void ClientActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var res = e.Result as BuilderActionResult;
            if (res != null)
            {
                if (res.ShowResults)
                {
                    ProcessResult(res);
                }
                else
                {
                    ProcessHiddenResult(res);
                }

                // After ProcessResult or ProcessHiddenResult, an entry for res.RunID always
                // exists, so these lookups find a key.
                _temporaryResults[res.RunID].Success &= _temporaryResults[res.RunID].Success;

                if (res.Complete)
                {
                    ProcessCompletion(res);
                }
            }
            else
            {
                var preRes = e.Result as BuilderActionPartialResult;
                if (preRes != null)
                {
                    if (preRes.ShowResults)
                    {
                        ProcessResult(preRes);
                    }
                    else
                    {
                        ProcessHiddenResult(preRes);
                    }
                }
                else if (!(e.Result is BuilderActionOutputParameters))
                {
                    // PowerShell log records go to the log with their own timestamp when one is
                    // set.
                    var logRes = e.Result as LogResult;
                    if (logRes != null)
                    {
                        AppendPowerShellLog(logRes);
                    }
                    else if (e.Result is ProgressResult pr)
                    {
                        _dispatcher.Invoke(() => { UpdateLog($@"{DateTime.Now.ToLocalTime()} - {pr.ProgressText}{Environment.NewLine}");});
                    }
                }
            }

            Information = $"{_numberSuccessful} Succeeded / {_numberUnsuccessful} Failed";
        }

        /// <summary>
        /// Turns a run step's envelopes into a map from column name to value, prefixed with
        /// "base:". On success, PowerShell output is tried first; otherwise a single payload is
        /// flattened into one column per property except "Result", and anything else becomes a
        /// summary. On failure, only failing envelopes contribute: either an "Error" column or
        /// their flattened properties. Example: base "Node1" with three successful non-PowerShell
        /// envelopes gives {"Node1:": "3 items returned"}.
        /// </summary>
        private Dictionary<string, object> GetActionResultDescription(List<ObvilixResultEnvelope> results, bool success, string propertyBaseName, bool isPowerShell)
        {
            Dictionary<string, object> propertiesToAdd = new Dictionary<string, object>();
            // A null or empty base gets no colon, so with an empty base the keys carry no prefix
            // at all.
            if (!string.IsNullOrEmpty(propertyBaseName))
            {
                propertyBaseName += ":";
            }

            if (results == null || results.Count == 0)
            {
                return propertiesToAdd;
            }

            if (success)
            {
                if (isPowerShell)
                {
                    // HandlePowerShellResults returns an empty map only when it found nothing to
                    // store. For example, a single envelope with a null payload falls through to
                    // the code below and becomes "1 items returned".
                    var psResults = HandlePowerShellResults(results, propertyBaseName);
                    if (psResults.Count > 0)
                    {
                        foreach (var kv in psResults)
                        {
                            propertiesToAdd[kv.Key] = kv.Value;
                        }

                        return propertiesToAdd;
                    }
                }

                if (results.Count == 1)
                {
                    // Single result
                    var singleResult     = results[0].Result;
                    var singleResultDict = singleResult?.Result?.ToFlattenedDictionary();

                    if (singleResultDict != null)
                    {
                        // The "Result" key is skipped, so the grid does not get a column holding
                        // the whole wrapped value.
                        foreach (var item in singleResultDict.Where(kv => !string.Equals(kv.Key, "Result", StringComparison.Ordinal)))
                        {
                            string newKey = propertyBaseName + item.Key;

                            propertiesToAdd[newKey] = item.Value;
                        }

                        return propertiesToAdd;
                    }
                }

                //Default any other results
                if (propertyBaseName != null)
                {
                    propertiesToAdd.Add(propertyBaseName, $"{results.Count} items returned");
                }
            }
            else
            {
                foreach (var result in results)
                {
                    // ProcessResult only passes envelopes whose Result is non-null, so this access
                    // does not see a missing Result.
                    if (result.Result.IsSuccessful)
                    {
                        continue;
                    }
                    
                    // Return the error and anything else found in the result
                    if (string.IsNullOrEmpty(result.Result.ErrorMessage))
                    {
                        // If no Error String, combine all the properties under that descriptor for the Error Field
                        var resultDict = result.ToFlattenedDictionary();
                        if(resultDict == null)
                            break;

                        foreach (var item in resultDict.Where(kv => !string.Equals(kv.Key, "Result", StringComparison.Ordinal)))
                        {
                            string newKey = propertyBaseName + item.Key;

                            propertiesToAdd[newKey] = item.Value;
                        }
                    }
                    else
                    {
                        // Several failing envelopes share one Error column, and the last message
                        // written wins. Example: messages "a" then "b" leave "Node1:Error" = "b".
                        if (!propertiesToAdd.ContainsKey(propertyBaseName + "Error"))
                        {
                            propertiesToAdd.Add(propertyBaseName + "Error", result.Result.ErrorMessage);
                        }
                        else
                        {
                            propertiesToAdd[propertyBaseName + "Error"] = result.Result.ErrorMessage;
                        }
                    }
                }
            }

            return propertiesToAdd;
        }

        /// <summary>
        /// Uses the record's own Time unless it is the default DateTime, in which case the current
        /// local time is used.
        /// </summary>
        private void AppendPowerShellLog(LogResult psLog)
        {
            _dispatcher.Invoke(() =>
            {
                UpdateLog($"{(psLog.Time != default(DateTime) ? psLog.Time : DateTime.Now.ToLocalTime())} - {psLog.Message}{Environment.NewLine}");
            });
        }

        /// <summary>
        /// Reduces PowerShell output to column values. Most shapes collapse into one text cell
        /// stored under the base key itself, such as "Node1:". A single dictionary or object
        /// payload instead yields one column per property. A base already ending in ":" is not
        /// given a second colon, since GetActionResultDescription has already added one.
        /// </summary>
        private Dictionary<string, object> HandlePowerShellResults(List<ObvilixResultEnvelope> results, string propertyBaseName)
        {
            var detailProps = new Dictionary<string, object>();
            if (!string.IsNullOrEmpty(propertyBaseName) && !propertyBaseName.EndsWith(":"))
            {
                propertyBaseName += ":";
            }

            if (results == null || results.Count == 0)
            {
                return detailProps;
            }

            // Single result: ensure the real string/object is NOT stored under the "Result" sub-key.
            if (results.Count == 1)
            {
                // A missing envelope Result or payload leaves single null. It then reaches the
                // scalar branch and adds nothing, so the map comes back empty.
                var single = results[0].Result?.Result;

                // Direct string
                if (single is string s)
                {
                    if (propertyBaseName != null)
                    {
                        detailProps[propertyBaseName] = s;
                    }

                    return detailProps;
                }

                // PSObject wrapper
                if (single is PSObject pso)
                {
                    // If it only has Result property, extract it
                    var props = pso.Properties.ToList();
                    // A PSObject whose only property is "Result" stores that value's text
                    // directly.
                    if (props.Count == 1 && string.Equals(props[0].Name, "Result", StringComparison.Ordinal))
                    {
                        if (!string.IsNullOrEmpty(propertyBaseName))
                        {
                            detailProps[propertyBaseName] = props[0].Value?.ToString() ?? string.Empty;
                        }

                        return detailProps;
                    }

                    // Otherwise, flatten PSObject
                    var lines     = props.Where(p => !string.Equals(p.Name, "Result", StringComparison.Ordinal)).Select(p => $"{p.Name}={p.Value}");
                    var flattened = string.Join("; ", lines);

                    if (propertyBaseName != null)
                    {
                        detailProps[propertyBaseName] = !string.IsNullOrWhiteSpace(flattened) ? flattened : (pso.BaseObject?.ToString() ?? string.Empty);
                    }

                    return detailProps;
                }

                // Any IEnumerable of objects
                if (single is IEnumerable singleEnum && !(single is string))
                {
                    var lines = new List<string>();
                    foreach (var item in singleEnum)
                    {
                        if (item == null)
                            continue;

                        if (item is string sItem)
                        {
                            lines.Add(sItem);

                            continue;
                        }

                        var itemDict = item.ToFlattenedDictionary();
                        if (itemDict != null && itemDict.Count > 0)
                        {
                            if (itemDict.Count == 1 && itemDict.TryGetValue("Result", out var only))
                            {
                                lines.Add(only?.ToString() ?? string.Empty);
                            }
                            else
                            {
                                lines.Add(string.Join("; ", itemDict.Where(kv => !string.Equals(kv.Key, "Result", StringComparison.Ordinal))
                                                                       .Select(kv => $"{kv.Key}={kv.Value}")));
                            }
                        }
                        else
                        {
                            lines.Add(item.ToString());
                        }
                    }

                    if (propertyBaseName != null)
                    {
                        detailProps[propertyBaseName] = lines.Count > 0 ? string.Join(Environment.NewLine, lines) : string.Empty;
                    }

                    return detailProps;
                }

                // Dictionary or POCO
                var singleDict = single?.ToFlattenedDictionary();
                if (singleDict != null && singleDict.Count > 0)
                {
                    if (singleDict.Count == 1 && singleDict.TryGetValue("Result", out var only))
                    {
                        if (propertyBaseName != null)
                        {
                            detailProps[propertyBaseName] = only?.ToString() ?? string.Empty;
                        }

                        return detailProps;
                    }

                    foreach (var item in singleDict.Where(kv => !string.Equals(kv.Key, "Result", StringComparison.Ordinal)))
                    {
                        string newKey = $"{propertyBaseName}{item.Key}";
                        detailProps[newKey] = item.Value;
                    }
                }
                else
                {
                    if (single != null && propertyBaseName != null)
                    {
                        // Raw scalar (e.g. int) - store directly
                        detailProps[propertyBaseName] = single.ToString();
                    }
                }

                return detailProps;
            }

            // Multiple results: keep existing multi-result flattening behavior
            var pSResultLines = new List<string>();
            for (int i = 0; i < results.Count; i++)
            {
                var item = results[i].Result?.Result;
                if (item == null)
                    continue;

                if (item is string sMulti)
                {
                    pSResultLines.Add(sMulti);

                    continue;
                }

                var psObjectMulti = item as PSObject;
                if (psObjectMulti != null)
                {
                    var properties = psObjectMulti.Properties.Where(p => !string.Equals(p.Name, "Result", StringComparison.Ordinal))
                                                  .Select(p => $"{p.Name}={p.Value}");
                    var flattened = string.Join("; ", properties);
                    if (!string.IsNullOrWhiteSpace(flattened))
                    {
                        pSResultLines.Add(flattened);
                    }
                    else
                    {
                        pSResultLines.Add(psObjectMulti.BaseObject?.ToString() ?? string.Empty);
                    }

                    continue;
                }

                var itemEnum = item as IEnumerable;
                if (itemEnum != null && !(item is string))
                {
                    foreach (var it in itemEnum)
                    {
                        if (it == null)
                            continue;

                        if (it is string s)
                        {
                            pSResultLines.Add(s);

                            continue;
                        }

                        var dict = it.ToFlattenedDictionary();
                        if (dict != null && dict.Count > 0)
                        {
                            if (dict.Count == 1 && dict.TryGetValue("Result", out var only))
                            {
                                pSResultLines.Add(only?.ToString() ?? string.Empty);
                            }
                            else
                            {
                                pSResultLines.Add(string.Join("; ", dict.Where(kv => !string.Equals(kv.Key, "Result", StringComparison.Ordinal))
                                                                        .Select(kv => $"{kv.Key}={kv.Value}")));
                            }
                        }
                        else
                        {
                            pSResultLines.Add(it.ToString());
                        }
                    }

                    continue;
                }

                var dictMulti = item.ToFlattenedDictionary();
                if (dictMulti != null && dictMulti.Count > 0)
                {
                    if (dictMulti.Count == 1 && dictMulti.TryGetValue("Result", out var only))
                    {
                        pSResultLines.Add(only?.ToString() ?? string.Empty);
                    }
                    else
                    {
                        pSResultLines.Add(string.Join("; ", dictMulti.Where(kv => !string.Equals(kv.Key, "Result", StringComparison.Ordinal))
                                                                     .Select(kv => $"{kv.Key}={kv.Value}")));
                    }
                }
                else
                {
                    pSResultLines.Add(item.ToString());
                }
            }

            if (propertyBaseName != null)
            {
                detailProps[propertyBaseName] = pSResultLines.Count > 0 ? string.Join(Environment.NewLine, pSResultLines) : string.Empty;
            }

            return detailProps;
        }

        /// <summary>
        /// Falls back to the RunID's text when DisplayName is blank, so the Name column is never
        /// empty.
        /// </summary>
        private string GetDisplayName(BuilderActionResult result)
        {
            if (string.IsNullOrWhiteSpace(result.DisplayName))
            {
                return result.RunID.ToString();
            }

            return result.DisplayName;
        }

        private string GetDisplayName(BuilderActionPartialResult result)
        {
            if (string.IsNullOrWhiteSpace(result.DisplayName))
            {
                return result.RunID.ToString();
            }

            return result.DisplayName;
        }

        /// <summary>
        /// Returns the run's parameter keys in their original form, dots included, whose safe
        /// column name is not yet in the table; AddMissingColumns converts them again. An unknown
        /// run or a null Parameters gives an empty set.
        /// </summary>
        private ISet<string> GetMissingColumns(Guid runID, DataColumnCollection Columns)
        {
            var results   = Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToImmutableHashSet();

            if (_temporaryResults.TryGetValue(runID, out var tempParams))
            {
                var allKeys = tempParams?.Parameters?.Keys;

                if (allKeys != null)
                {
                    return allKeys.Where(x => !results.Contains(GetSafeColumnName(x))).ToImmutableHashSet();
                }
            }

            return ImmutableHashSet<string>.Empty;
        }

        /// <summary>
        /// Chooses a base name for a step's columns: the node name, or "plugin-command" when the
        /// node name is blank. A number is appended until no key equals the name or starts with
        /// "name:". Example: if dict holds "Disk:Free", "Disk" becomes "Disk1", and "Disk2" if
        /// "Disk1:..." also exists. Because "Name" is always present, a node called "Name" becomes
        /// "Name1".
        /// </summary>
        private string GetUniquePropertyName(string pluginName, string pluginCommand, string nodeName, IDictionary<string, object> dict)
        {
            string propName;
            if (!string.IsNullOrWhiteSpace(nodeName))
            {
                propName = nodeName;
            }
            else
            {
                propName = $"{pluginName}-{pluginCommand}";
            }

            string propertyBaseName = propName;
            int count = 1;
            while (dict.ContainsKey(propName) || dict.Keys.Any(k => k.StartsWith(propName + ":", StringComparison.Ordinal)))
            {
                propName = $"{propertyBaseName}{count}";
                count++;
            }

            return propName;
        }

        /// <summary>
        /// Writes a finished run as one grid row. A table with no columns is replaced on the UI
        /// thread by one holding this run's keys. Any other missing keys are added as columns. The
        /// row is then filled, and the run is counted as succeeded or failed. Only a result flagged
        /// Complete reaches this method.
        /// </summary>
        private void ProcessCompletion(BuilderActionResult result)
        {
            if (Results.Columns.Count == 0)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // Reset on UI Thread
                    Results = new DataTable();
                    // An entry for this RunID always exists here, because both callers run
                    // ProcessResult or ProcessHiddenResult first.
                    foreach (var kvParam in _temporaryResults[result.RunID].Parameters)
                    {
                        var colName = GetSafeColumnName(kvParam.Key);

                        Results.Columns.Add(colName);
                    }

                    NotifyPropertyChanged(nameof(Results));

                });
            }
        
             try
            {
                var missingColumns = GetMissingColumns(result.RunID, Results.Columns);
                if (missingColumns.Count > 0)
                {
                    AddMissingColumns(missingColumns, Results, OnColumnAdded);
                }

                NotifyPropertyChanged(nameof(Results));

                Application.Current.Dispatcher.Invoke(
                   () =>
                   {
                       var dataRow = Results.NewRow();
                       foreach (DataColumn column in Results.Columns)
                       {
                           // Converts the safe column name back to the parameter key. Example:
                           // column "Disk__Free" looks up "Disk.Free". Columns this run has no
                           // value for get an empty cell.
                           var columnName = column.ColumnName.Replace("__", ".");
                           if (_temporaryResults[result.RunID].Parameters.TryGetValue(columnName, out var value))
                           {
                               dataRow[column.ColumnName] = value.ToString();
                           }
                           else
                           {
                                dataRow[column.ColumnName] = "";
                           }
                        }

                       // Each Process method adds "Name" as the first entry, and its value labels
                       // the run in the log line.
                       var params1 = _temporaryResults[result.RunID].Parameters.Values.ToArray();

                       Results.Rows.Add(dataRow);

                       NotifyPropertyChanged(nameof(Results));

                       if (_temporaryResults[result.RunID].Success)
                       {
                           _numberSuccessful += 1;
                           Log += $"{DateTime.Now.ToLocalTime()} - {params1[0]} was successful\r\n";
                       }
                       else
                       {
                           _numberUnsuccessful += 1;
                           Log += $"{DateTime.Now.ToLocalTime()} - {params1[0]} was unsuccessful\r\n";
                       }

                       // Raises PercentComplete through the CompleteCount setter.
                       CompleteCount++;
                   }
                );
            }
            catch (Exception e)
            {
                // Any exception while building columns or the row is shown in a message box rather
                // than propagated to the event source.
                MessageBox.Show(e.Message + "\r\n" + e.StackTrace);
            }

        }

        /// <summary>
        /// Registers a run whose results are not shown. It only creates a new entry with the
        /// display name, input parameters and the AND of every envelope's IsSuccessful. An existing
        /// entry is left untouched, so a hidden step adds no columns and does not change Success.
        /// </summary>
        private void ProcessHiddenResult(BuilderActionResult result)
        {
            // If Results have already been started for this identifier, exit
            if (_temporaryResults.ContainsKey(result.RunID))
            {
                return;
            }

            var success = true;
            foreach (var r in result.Results)
            {
                success &= r.Result.IsSuccessful;
            }

            var tempParams = new TemporaryBuilderActionResultInfo();
            tempParams.Parameters.Add("Name", GetDisplayName(result));
            if (result.ActionInputParameters != null)
            {
                foreach (var d in result.ActionInputParameters)
                {
                    tempParams.Parameters.Add(d.Key, d.Value);
                }
            }

            tempParams.Success = success;
            _temporaryResults.Add(result.RunID, tempParams);
        }

        /// <summary>
        /// Same as the full-result variant, but a partial result contributes no input parameters.
        /// </summary>
        private void ProcessHiddenResult(BuilderActionPartialResult result)
        {
            // If Results have already been started for this identifier, exit
            if (_temporaryResults.ContainsKey(result.RunID))
            {
                return;
            }

            var success = true;
            foreach (var enService in (result.Results))
            {
                success &= enService.Result.IsSuccessful;
            }

            var tempParams = new TemporaryBuilderActionResultInfo();
            tempParams.Parameters.Add("Name", GetDisplayName(result));

            tempParams.Success = success;
            _temporaryResults.Add(result.RunID, tempParams);
        }

        /// <summary>
        /// Accumulates a shown full result. Failing envelopes are always kept. Successful ones are
        /// dropped when their payload is a PowerShell log or progress record, or, for a plugin
        /// whose name contains "powershell" in any case, a bare {Result} wrapper, since those are
        /// already shown in the log. The kept envelopes become "base:..." columns for the run.
        /// </summary>
        private void ProcessResult(BuilderActionResult result)
        {
            var actionResults = new List<ObvilixResultEnvelope>();
            var     success   = true;
            var pluginIsPSCommand = string.IsNullOrEmpty(result.Plugin) == false && result.Plugin.IndexOf("powershell", StringComparison.OrdinalIgnoreCase) >= 0;
            if (result.Results != null)
            {
                foreach (var obvilixResult in result.Results)
                {
                    // Success includes every envelope, even the ones filtered out of the columns
                    // below.
                    success = success & obvilixResult.Result.IsSuccessful;
                    var obvilixResultPayload  = obvilixResult.Result?.Result;
                    var payloadIsPSModel     = obvilixResultPayload is LogResult || obvilixResultPayload is ProgressResult;
                    var payloadIsHiddenPSRow = pluginIsPSCommand && IsOnlyPowerShellResultWrapper(obvilixResultPayload);

                    if (obvilixResult.Result != null)
                    {
                        if (!obvilixResult.Result.IsSuccessful || (!payloadIsPSModel && !payloadIsHiddenPSRow))
                        {
                            actionResults.Add(obvilixResult);
                        }
                    }
                }
            }

            if (_temporaryResults.ContainsKey(result.RunID))
            {
                // The base name is chosen against the run's existing keys, so a second step from
                // the same node gets a numbered base instead of sharing one.
                var runKey = GetUniquePropertyName(result.Plugin, result.Action, result.NodeName, _temporaryResults[result.RunID].Parameters);
                var results  = GetActionResultDescription(actionResults, success, runKey, pluginIsPSCommand);
                foreach (var res in results)
                {
                    // For a full result, a key that already exists keeps its first value.
                    if (!_temporaryResults[result.RunID].Parameters.ContainsKey(res.Key))
                    {
                        _temporaryResults[result.RunID].Parameters.Add(res.Key, res.Value);
                    }
                }

                // A run stays successful only while every step reports success.
                _temporaryResults[result.RunID].Success = _temporaryResults[result.RunID].Success && success;
                return;
            }

            var tempParams = new TemporaryBuilderActionResultInfo();
            tempParams.Parameters.Add("Name", GetDisplayName(result));
            if (result.ActionInputParameters != null)
            {
                foreach (var r in result.ActionInputParameters)
                {
                    tempParams.Parameters.Add(r.Key, r.Value);
                }
            }

            var uniquePropName = GetUniquePropertyName(result.Plugin, result.Action, result.NodeName, tempParams.Parameters);
            var activeRunResults = GetActionResultDescription(actionResults, success, uniquePropName, pluginIsPSCommand);
            foreach (var res in activeRunResults)
            {
                // Data Grid wants these names for columns
                tempParams.Parameters.Add(res.Key, res.Value);
            }

            tempParams.Success = success;
            _temporaryResults.Add(result.RunID, tempParams);
        }

        /// <summary>
        /// Same filtering as the full-result variant, with two differences: no input parameters are
        /// added, and a repeated key is overwritten, so the latest partial value wins.
        /// </summary>
        private void ProcessResult(BuilderActionPartialResult result)
        {
            var actionResults = new List<ObvilixResultEnvelope>();
            var     success   = true;
            var pluginIsPSCommand = string.IsNullOrEmpty(result.Plugin) == false && result.Plugin.IndexOf("powershell", StringComparison.OrdinalIgnoreCase) >= 0;
            if (result.Results != null)
            {
                foreach (var obvilixResult in result.Results)
                {
                    success = success & obvilixResult.Result.IsSuccessful;
                    var obvilixResultPayload  = obvilixResult.Result?.Result;
                    var payloadIsPSModel     = obvilixResultPayload is LogResult || obvilixResultPayload is ProgressResult;
                    var payloadIsHiddenPSRow = pluginIsPSCommand && IsOnlyPowerShellResultWrapper(obvilixResultPayload);

                    if (obvilixResult.Result != null)
                    {
                        if (!obvilixResult.Result.IsSuccessful || (!payloadIsPSModel && !payloadIsHiddenPSRow))
                        {
                            actionResults.Add(obvilixResult);
                        }
                    }
                }
            }

            if (_temporaryResults.ContainsKey(result.RunID))
            {
                var runKey = GetUniquePropertyName(result.Plugin, result.Action, result.NodeName, _temporaryResults[result.RunID].Parameters);
                var results  = GetActionResultDescription(actionResults, success, runKey, pluginIsPSCommand);
                foreach (var res in results)
                {
                    if (!_temporaryResults[result.RunID].Parameters.ContainsKey(res.Key))
                    {
                        _temporaryResults[result.RunID].Parameters.Add(res.Key, res.Value);
                    }
                    else
                    {
                        _temporaryResults[result.RunID].Parameters[res.Key] = res.Value;
                    }
                }

                _temporaryResults[result.RunID].Success = _temporaryResults[result.RunID].Success && success;
                return;
            }

            var tempParams = new TemporaryBuilderActionResultInfo();
            tempParams.Parameters.Add("Name", GetDisplayName(result));

            var uniquePropName = GetUniquePropertyName(result.Plugin, result.Action, result.NodeName, tempParams.Parameters);
            var activeRunResults = GetActionResultDescription(actionResults, success, uniquePropName, pluginIsPSCommand);
            foreach (var res in activeRunResults)
            {
                if (!tempParams.Parameters.ContainsKey(res.Key))
                {
                    tempParams.Parameters.Add(res.Key, res.Value);
                }
                else
                {
                    tempParams.Parameters[res.Key] = res.Value;
                }
            }

            tempParams.Success = success;
            _temporaryResults.Add(result.RunID, tempParams);
        }

        /// <summary>
        /// Replaces each dot with two underscores, so "Disk.Free" becomes "Disk__Free".
        /// ProcessCompletion reverses this when it reads cell values.
        /// </summary>
        private static string GetSafeColumnName(string key)
        {
            if (key.Contains('.'))
            {
                return key.Replace(".", "__");
            }

            return key;
        }

        /// <summary>
        /// Determines whether a result payload is already rendered by a the PowerShell log/progress rows
        /// and would otherwise create an extra unnamed grid column.
        /// </summary>
        /// <param name="actionResult">Result payload from a <see cref="ObvilixResult"/>.</param>
        /// <returns><see langword="true"/> when the payload is only a <c>{ "Result": ... }</c> wrapper.</returns>
        private static bool IsOnlyPowerShellResultWrapper(object actionResult)
        {
            // Null and strings are never treated as wrappers, so they stay as grid values. A
            // PSObject qualifies only when it has exactly one property named "Result". Any other
            // object is judged by its flattened dictionary.
            if (actionResult == null || actionResult is string)
            {
                return false;
            }

            var directObject = actionResult as PSObject;
            if (directObject != null)
            {
                var firstProperty = directObject.Properties.OfType<PSPropertyInfo>().FirstOrDefault();
                return directObject.Properties.Count() == 1 && firstProperty != null && string.Equals(firstProperty.Name, "Result", StringComparison.Ordinal);
            }

            var flattened = actionResult.ToFlattenedDictionary();
            return flattened != null && flattened.Count == 1 && flattened.ContainsKey("Result");
        }
    }
}
