/*
 * Shows the outcome of running a plugin action against a set of objects, splitting per-item
 * results into a success grid and a failure grid alongside a running log. A run starts in
 * RunAction, which resets the grids and counters on the UI dispatcher, then calls the client's
 * RunAction on a background thread and blocks that thread until it returns. The client reports
 * back through its ActionProgress, ActionError and ActionComplete events, and each handler
 * marshals its collection changes onto the dispatcher. GetTitle and GetResourceID turn each
 * result's input parameters into a row title and resource ID. GetResourceID reads the name-plus-IP
 * lookup built when ConfigMgrObjects is set, so that list should be assigned before results
 * arrive.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Management.Automation;
using System.Threading;
using System.Windows;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.CommandLine;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.PowerShell.Abstractions;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults
{
    /// <summary>
    /// State here is shared by the UI thread, the worker thread started in RunAction, and whatever
    /// thread raises the client events, so every change to the bound collections goes through
    /// Application.Current.Dispatcher.
    /// </summary>
    internal abstract class TwoGridResultsViewModel : ViewModelBase, ITwoGridResultsViewModel
    {
        private readonly IObvilixAdService _adService;
        private readonly IObvilixClient _client;
        private readonly ILogger _logger;
        private readonly IPluginExecutor _pluginExecutor;
        private readonly Dictionary<string, ConfigMgrObject> _nameToConfigMgrObject = new Dictionary<string, ConfigMgrObject>();
        private string _cancelCloseString;
        /// <summary>
        /// Worker for the current run. It is replaced on every RunAction, and an older one that is
        /// still alive is aborted first.
        /// </summary>
        private Thread _clientThread;
        /// <summary>
        /// Number of items that have finished, successfully or not. It is the numerator of
        /// PercentComplete.
        /// </summary>
        private int _completeCount;
        private bool _enterprise = true;
        private bool _executing;
        private string _failedHeader;
        private string _navigateText;
        private Uri _navigateUri;
        private IList<ConfigMgrObject> _objects;
        private List<Dictionary<string, object>> _parameters;
        private string _preLinkBannerText = "You are using the Community Edition of Right Click Tools. Unlock more features by";
        private string _progressText;
        private string _siteCode = string.Empty;
        private string _siteServer = string.Empty;
        private string _successHeader;
        private string _topLabel = string.Empty;
        private string _upgradeToEnterpriseUrl = "https://www.vendor.example/enterprise?utm_source=twogrid&utm_medium=product&utm_campaign=twogrid";
        private string _middleLabel = string.Empty;
        private string _title = string.Empty;

        /// <summary>
        /// The client events are subscribed once here, so every run reuses the same three handlers.
        /// Each handler tells rows apart only by their input parameters.
        /// </summary>
        public TwoGridResultsViewModel(
            IObvilixClient client,
            IPluginExecutor pluginExecutor,
            IContextMenuViewModel contextMenuViewModel,
            IObvilixAdService adService,
            ILogger logger)
        {
            _pluginExecutor = pluginExecutor ?? throw new ArgumentNullException(nameof(pluginExecutor));
            _adService = adService ?? throw new ArgumentNullException(nameof(adService));
            MenuViewModel = contextMenuViewModel ?? throw new ArgumentNullException(nameof(contextMenuViewModel));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _client = client ?? throw new ArgumentNullException(nameof(client));

            _client.ActionComplete += Client_ActionComplete;
            _client.ActionError += Client_ActionError;
            _client.ActionProgress += Client_ActionProgress;

            Refresh = new Command(RunAction);
            CancelCloseCommand = new Command(CancelClose);
            CancelCloseString = "Close";

            SuccessHeader = "0 Successful";
            FailedHeader = "0 Unsuccessful";

            // SiteServer and SiteCode are still empty strings at this point. Their setters later
            // push new values into both grids, so Success and Failed must exist before either
            // setter runs.
            Success = new DataGridViewModel(SiteServer, SiteCode, MenuViewModel);
            // Only column additions on the success grid are forwarded, through SuccessColumnAdded.
            // The failed grid raises nothing outward.
            Success.ColumnAdded += Success_ColumnAdded;

            Failed = new DataGridViewModel(SiteServer, SiteCode, MenuViewModel);

            MainMenu = new MainMenuViewModel(_pluginExecutor)
            {
                Exit = new Command(OnRequestClose)
            };

            // SetNavigateUri is async void, so the constructor returns before the ad service
            // answers. NavigateUri and NavigateText fill in later, and failures are only logged.
            SetNavigateUri();
        }


        /// <inheritdoc />
        public event EventHandler? RequestClose;

        /// <inheritdoc />
        public event EventHandler<ColumnAddedEventArgs>? SuccessColumnAdded;

        /// <inheritdoc />
        public Command CancelCloseCommand { get; set; }

        /// <inheritdoc />
        public string CancelCloseString
        {
            get => _cancelCloseString;
            set => SetProperty(ref _cancelCloseString, value);
        }

        public ObservableCollection<LogEntry> Log { get; } = new ObservableCollection<LogEntry>();

        /// <inheritdoc />
        public int CompleteCount
        {
            get => _completeCount;
            // PercentComplete is derived from this count, so both notifications are raised. The
            // setter does not compare old and new values, so a notification fires on every
            // assignment.
            set
            {
                _completeCount = value;
                NotifyPropertyChanged(nameof(CompleteCount));
                NotifyPropertyChanged(nameof(PercentComplete));
            }
        }

        /// <inheritdoc />
        public IList<ConfigMgrObject> ConfigMgrObjects
        {
            get => _objects;
            // Rebuilds the lookup on every assignment. Assigning null leaves it empty, so
            // GetResourceID then only works through an explicit ResourceID parameter. No change
            // notification is raised for this property.
            set
            {
                _objects = value;
                _nameToConfigMgrObject.Clear();
                if (_objects != null)
                {
                    foreach (var configMgrObject in _objects)
                    {
                        var name = configMgrObject.Name + configMgrObject.IpAddress;
                        if (!_nameToConfigMgrObject.ContainsKey(name))
                        {
                            _nameToConfigMgrObject.Add(name, configMgrObject);
                        }
                    }
                }
            }
        }

        /// <inheritdoc />
        public bool Enterprise
        {
            get => _enterprise;
            set => SetProperty(ref _enterprise, value);
        }

        /// <inheritdoc />
        public bool Executing
        {
            get => _executing;
            // ProgressText is updated before Executing is announced, and the notification fires
            // even when the value does not change.
            set
            {
                _executing = value;
                if (_executing)
                {
                    ProgressText = "Please Wait...";
                }
                else
                {
                    ProgressText = "Complete!";
                }

                NotifyPropertyChanged(nameof(Executing));
            }
        }

        /// <inheritdoc />
        public DataGridViewModel Failed { get; set; }

        /// <inheritdoc />
        public string FailedHeader
        {
            get => _failedHeader;
            set => SetProperty(ref _failedHeader, value);
        }

        /// <inheritdoc />
        public int ActionProgressCount { get; set; }

        public MainMenuViewModel MainMenu { get; set; }

        /// <inheritdoc />
        public IContextMenuViewModel MenuViewModel { get; }

        /// <inheritdoc />
        public string MiddleLabel
        {
            get => _middleLabel;
            set => SetProperty(ref _middleLabel, value);
        }

        /// <inheritdoc />
        public string NavigateText
        {
            get => _navigateText;
            set => SetProperty(ref _navigateText, value);
        }

        /// <inheritdoc />
        public Uri NavigateUri
        {
            get => _navigateUri;
            set => SetProperty(ref _navigateUri, value);
        }

        public List<Dictionary<string, object>> Parameters
        {
            get => _parameters;
            set => SetProperty(ref _parameters, value);
        }

        /// <inheritdoc />
        public float PercentComplete
        {
            get
            {
                // A fraction between 0 and 1, not a percentage. For example 3 finished out of 12
                // objects gives 0.25. A null or empty object list returns 0, which avoids dividing
                // by zero.
                if (ConfigMgrObjects?.Count > 0)
                {
                    return (float)CompleteCount / ConfigMgrObjects.Count;
                }
                else
                {
                    return 0.0f;
                }
            }
        }

        /// <inheritdoc />
        public string ProgressText
        {
            get => _progressText;
            set => SetProperty(ref _progressText, value);
        }

        /// <inheritdoc />
        public Command Refresh { get; set; }

        /// <inheritdoc />
        public string SiteCode
        {
            get => _siteCode;
            set
            {
                // The value is forwarded to both grids even when SetProperty finds it unchanged,
                // so the grids can hold a different value only if they are set directly.
                SetProperty(ref _siteCode, value);
                Success.SiteCode = value;
                Failed.SiteCode = value;
            }
        }

        /// <inheritdoc />
        public string SiteServer
        {
            get => _siteServer;
            set
            {
                SetProperty(ref _siteServer, value);
                Success.SiteServer = value;
                Failed.SiteServer = value;
            }
        }

        /// <inheritdoc />
        public DataGridViewModel Success { get; set; }

        /// <inheritdoc />
        public string SuccessHeader
        {
            get => _successHeader;
            set => SetProperty(ref _successHeader, value);
        }

        /// <inheritdoc />
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        /// <inheritdoc />
        public string TopLabel
        {
            get => _topLabel;
            set => SetProperty(ref _topLabel, value);
        }

        public string PreLinkBannerText
        {
            get { return _preLinkBannerText; }
            set { SetProperty(ref _preLinkBannerText, value); }
        }

        public string UpgradeToEnterpriseUrl
        {
            get => _upgradeToEnterpriseUrl;
            set => SetProperty(ref _upgradeToEnterpriseUrl, value);
        }

        /// <summary>
        /// Plugin and Action are kept between runs so the parameterless RunAction, which Refresh is
        /// bound to, repeats the last action with the last Parameters.
        /// </summary>
        private string Action { get; set; }

        private string Plugin { get; set; }

        /// <inheritdoc />
        public void CancelJob()
        {
            CancelJobBackground();
        }

        /// <inheritdoc />
        public void OnRequestClose()
        {
            RequestClose?.Invoke(this, new EventArgs());
        }

        /// <inheritdoc />
        public void RunAction(string plugin, string action, List<Dictionary<string, object>> parameters)
        {
            Plugin = plugin;
            Action = action;
            Parameters = parameters;
            RunAction();
        }

        public void RunAction()
        {
            // If a previous worker is still running, the last action is cancelled without awaiting
            // and the thread is aborted. Any exception from either call is swallowed so the new
            // run still starts.
            if (_clientThread?.IsAlive ?? false)
            {
                try
                {
                    _ = _client.CancelLastAction();
                    _clientThread.Abort();
                }
                catch
                {
                    //do nothing
                }
            }

            // Invoke is synchronous, so the grids, log and counters are fully reset on the UI
            // thread before the new worker can deliver results into them.
            Application.Current.Dispatcher.Invoke(() =>
            {
                Log.Clear();
                Success.Items.Clear();
                Failed.Items.Clear();
                CompleteCount = 0;
                ActionProgressCount = 0;
                // These headers are computed after Clear, so they always read "0 Successful" and
                // "0 Unsuccessful" here.
                SuccessHeader = $"{Success.Items.Count} Successful";
                FailedHeader = $"{Failed.Items.Count} Unsuccessful";
                // Refresh stays disabled until either the completion handler or the worker's catch
                // block enables it again.
                Refresh.CanExecute = false;
                CancelCloseString = "Cancel";
            });

            _clientThread = new Thread(() =>
            {
                try
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        Log.Add(new LogEntry
                        {
                            Time = DateTime.Now,
                            Message = "Started!"
                        });
                    });


                    // Blocks the worker until the client's task finishes. Meanwhile results arrive
                    // through the event handlers rather than through this call's return value.
                    _client.RunAction(Plugin, Action, Parameters).GetAwaiter().GetResult();
                }
                catch (Exception e) when (e is not ThreadAbortException)
                {
                    // The exception filter on this catch excludes ThreadAbortException, so a
                    // worker aborted by a newer RunAction does not log an error or reset the UI
                    // state of the run that replaced it.
                    _logger.LogError(e, "RunAction()");
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        Log.Add(new LogEntry
                        {
                            Time = DateTime.Now,
                            Message = e.Message
                        });

                        // Walks the inner-exception chain, logging each inner message followed by
                        // the stack trace of the exception that wraps it. For example, e wrapping
                        // A wrapping B logs e.Message, then A.Message, e.StackTrace, B.Message,
                        // A.StackTrace.
                        for (var ex = e; ex.InnerException != null; ex = ex.InnerException)
                        {
                            Log.Add(new LogEntry
                            {
                                Time = DateTime.Now,
                                Message = ex.InnerException.Message
                            });

                            Log.Add(new LogEntry
                            {
                                Time = DateTime.Now,
                                Message = ex.StackTrace
                            });
                        }
                        // A thrown client call ends the run the same way as the completion
                        // handler: Executing is cleared, the button reads Close and Refresh is
                        // enabled.
                        Executing = false;
                        CancelCloseString = "Close";
                        Refresh.CanExecute = true;
                    });
                }
            }) { IsBackground = true };

            // Executing is set after the thread starts and from the calling thread, which also
            // switches ProgressText to "Please Wait...".
            _clientThread.Start();
            Executing = true;
        }

        private void Client_ActionComplete(object sender, ObvilixActionCompleteEventArgs e)
        {
            // The Executing check makes this a no-op when the run was already ended, for example
            // by the worker's catch block, so "Complete!" is logged at most once per run.
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (Executing)
                {
                    Refresh.CanExecute = true;
                    Executing = false;
                    CancelCloseString = "Close";
                    Log.Add(new LogEntry
                    {
                        Time = DateTime.Now,
                        Message = "Complete!"
                    });
                }
            });
        }

        private void Client_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                // ActionProgressCount is the index GetTitle uses into list-valued parameters such
                // as ComputerNames. It is read before the increment below, so the first result
                // uses index 0.
                var title = GetTitle(e.InputParameters, ActionProgressCount);
                Failed.Add(new FlattenedObvilixResult
                {
                    ErrorMessage = e.ErrorMessage,
                    ErrorUrl = e.ErrorURL,
                    Parameters = e.InputParameters,
                    StackTrace = e.StackTrace,
                    IsSuccessful = false,
                    Title = title,
                    ResourceID = GetResourceID(e.InputParameters)
                });
                Log.Add(new LogEntry
                {
                    Time = DateTime.Now,
                    Message = $"{title} was unsuccessful"
                });
                // A failure counts toward completion exactly like a success, so PercentComplete
                // reaches 1 when every object has reported either way.
                CompleteCount++;
                ActionProgressCount++;
                FailedHeader = $"{Failed.Items.Count} Unsuccessful";
            });
        }

        private void Client_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            // An ObvilixResult is unwrapped one level so the type checks below look at its inner
            // Result.
            object actionResult = e.Result;
            if (actionResult is ObvilixResult obvilixResult)
                actionResult = obvilixResult.Result;
            // Progress messages only go to the log. They do not advance ActionProgressCount or
            // CompleteCount, so they never shift the title index or the percentage.
            if (actionResult is ProgressResult pr)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    Log.Add(new LogEntry
                    {
                        Time = DateTime.Now,
                        Message = pr.ProgressText
                    });
                });
                return;
            }
            // PowerShell log output is also kept out of the grids and counters. It is handed to
            // AppendPowerShellLog and the handler returns.
            if (actionResult is LogResult psLog)
            {
                AppendPowerShellLog(psLog, e.InputParameters);
                return;
            }

            // The title is taken before the increment, so the nth success uses index n-1 of a list
            // parameter. Errors and successes share this one counter.
            string titleSingle = GetTitle(e.InputParameters, ActionProgressCount);
            ActionProgressCount++;

            // Formatting runs on the thread that raised the event. Only the grid and log changes
            // are sent to the dispatcher.
            var display = BuildPowerShellDisplay(actionResult);
            Application.Current.Dispatcher.Invoke(() =>
            {
                Success.Add(new FlattenedObvilixResult
                {
                    Parameters = e.InputParameters,
                    Result = display,
                    IsSuccessful = true,
                    Title = titleSingle,
                    ResourceID = GetResourceID(e.InputParameters)
                });

                Log.Add(new LogEntry
                {
                    Time = DateTime.Now,
                    Message = titleSingle + " was successful"
                });
            });
            // These run on the event's thread after the synchronous Invoke has returned, so
            // Success.Items.Count already includes the row just added.
            CompleteCount++;
            SuccessHeader = $"{Success.Items.Count} Successful";
        }

        /// <summary>
        /// Appends a LogResult from PowerShell into the Messages/Log tab as progress.
        /// Uses the title from input parameters; log message comes from the result.
        /// Does not modify Success or Failed DataGrids.
        /// </summary>
        private void AppendPowerShellLog(LogResult psLog, Dictionary<string, object> inputParameters)
        {
            // Reads ActionProgressCount without incrementing it, so a log line carries the title
            // of the item currently being processed.
            string title = GetTitle(inputParameters, ActionProgressCount);
            Application.Current.Dispatcher.Invoke(() =>
            {
                // A default Time means the result carried no timestamp, so the current time is
                // used instead. An empty title leaves the message bare; otherwise it reads like
                // "PC01 - message".
                Log.Add(new LogEntry
                {
                    Time = psLog.Time == default ? DateTime.Now : psLog.Time,
                    Message = string.IsNullOrWhiteSpace(title) ? psLog.Message : $"{title} - {psLog.Message}"
                });
            });
        }

        /// <summary>
        /// Formats the PowerShell result for display in the two-grid UI.
        /// "Write-Output" results come back as PSObject (e.g. Result="This is the result!");
        /// show the value of the Result property when present so we don't display "Result: This is the result!".
        /// </summary>
        private string BuildPowerShellDisplay(object actionResult)
        {
            // A null result shows as an empty cell rather than failing the row.
            if (actionResult == null)
            {
                return string.Empty;
            }

            // For a PSObject whose only property is Result, the bare value is shown. For example
            // Result="done" displays as "done".
            if (actionResult is PSObject psObject)
            {
                // Write-Output "x" becomes PSObject with single property Result="x"; show "x" only
                if (psObject.Properties.Count() == 1 && psObject.Properties.Any(p => string.Equals(p.Name, "Result", StringComparison.Ordinal)))
                {
                    return psObject.Properties.First().Value?.ToString() ?? string.Empty;
                }
                // Otherwise every property except Result is joined as Name=Value. For example
                // Name=a and Size=3 give "Name=a; Size=3".
                var props = psObject.Properties
                    .Where(p => !string.Equals(p.Name, "Result", StringComparison.Ordinal))
                    .Select(p => $"{p.Name}={p.Value}");
                var formatted = string.Join("; ", props);
                if (!string.IsNullOrWhiteSpace(formatted))
                {
                    return formatted;
                }
                // Reached when the object has no properties, because any other property yields a
                // non-blank Name=Value pair.
                return psObject.BaseObject?.ToString() ?? string.Empty;
            }

            // Non-PSObject results follow the same rule using the flattened dictionary: a lone
            // Result key shows its value, and other keys are joined without Result. A null or
            // empty dictionary falls through to ToString.
            var dict = actionResult.ToFlattenedDictionary();
            if (dict != null && dict.Count > 0)
            {
                if (dict.Count == 1 && dict.TryGetValue("Result", out var resultVal))
                {
                    return resultVal?.ToString() ?? string.Empty;
                }
                return string.Join("; ", dict
                    .Where(kv => !string.Equals(kv.Key, "Result", StringComparison.Ordinal))
                    .Select(kv => $"{kv.Key}={kv.Value}"));
            }
            return actionResult?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// While a run is active, cancellation happens on a separate thread so the UI thread is not
        /// held up by the client. Executing is still true right after that, so the window only
        /// closes on a later click once the run has ended.
        /// </summary>
        private void CancelClose()
        {
            if (Executing && _clientThread != null)
            {
                try
                {
                    Thread cancelThread = new Thread(CancelJobBackground);
                    cancelThread.Start();
                }
                catch
                {
                    // do nothing
                }
            }
            if (!Executing)
            {
                OnRequestClose();
            }
        }

        /// <summary>
        /// Executing is not cleared here. The run state is reset by the completion handler or the
        /// worker's catch block. ProgressText is set on whichever thread calls this, and a failed
        /// cancel is logged rather than thrown, since nothing can catch it from an async void
        /// method.
        /// </summary>
        private async void CancelJobBackground()
        {
            try
            {
                ProgressText = "Canceling...";
                Application.Current.Dispatcher.Invoke(() =>
                {
                    Log.Add(new LogEntry
                    {
                        Time = DateTime.Now,
                        Message = "Canceling job"
                    });
                });

                await _client.CancelLastAction();

                Application.Current.Dispatcher.Invoke(() =>
                {
                    Log.Add(new LogEntry
                    {
                        Time = DateTime.Now,
                        Message = "Successfully canceled job"
                    });
                });
            }
            catch (Exception e)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    Log.Add(new LogEntry
                    {
                        Time = DateTime.Now,
                        Message = e.Message
                    });
                });
            }
        }

        /// <summary>
        /// Lookup order is an explicit ResourceID, then ComputerName plus IPAddress, then UserName,
        /// and null if none match.
        /// </summary>
        private uint? GetResourceID(Dictionary<string, object> parameters)
        {
            if (parameters.ContainsKey("ResourceID"))
            {
                // The as uint? conversion only succeeds for a boxed uint. A boxed int such as 5
                // gives null rather than a converted value.
                return parameters["ResourceID"] as uint?;
            }

            if (parameters.ContainsKey("ComputerName"))
            {
                var name = parameters["ComputerName"].ToString();
                // With no IPAddress parameter the key is the computer name alone. That matches
                // entries whose IpAddress was null or empty when the lookup was built.
                var ip = "";
                // A null IPAddress value would throw on ToString. It is swallowed here, and ip
                // stays empty.
                try
                {
                    if (parameters.ContainsKey("IPAddress"))
                    {
                        ip = parameters["IPAddress"].ToString();
                    }
                }
                catch (Exception)
                {
                    // do nothing.
                }

                var key = name + ip;
                if (_nameToConfigMgrObject.ContainsKey(key))
                {
                    return _nameToConfigMgrObject[key].ResourceID;
                }
            }
            // Also reached when a ComputerName was given but matched nothing. User objects are
            // looked up by name alone.
            if (parameters.ContainsKey("UserName"))
            {
                var name = parameters["UserName"].ToString();
                if (_nameToConfigMgrObject.ContainsKey(name))
                {
                    return _nameToConfigMgrObject[name].ResourceID;
                }
            }
            return null;
        }

        /// <summary>
        /// The title comes from the first key present, in this order: ComputerName, UserName, Name,
        /// ResourceID, ComputerNames, SamAccountName, SamAccountNames, DisplayName, and otherwise
        /// the first value in the dictionary. For list keys, i selects the entry. For example
        /// ComputerNames ["A","B"] gives "B" for i=1 and null for i=2. A value of another type
        /// gives an empty string.
        /// </summary>
        private string GetTitle(Dictionary<string, object> parameters, int i)
        {
            if (parameters == null || parameters.Count == 0)
            {
                return string.Empty;
            }

            return
#pragma warning disable CS8603
                (parameters.TryGetValue("ComputerName", out object value) ? value?.ToString()
                   : parameters.TryGetValue("UserName", out value) ? value?.ToString()
                   : parameters.TryGetValue("Name", out value) ? value?.ToString()
                   : parameters.TryGetValue("ResourceID", out value) ? value?.ToString()
                   : parameters.TryGetValue("ComputerNames", out value) ? (value is List<string> computerNames ? computerNames.ElementAtOrDefault(i) : string.Empty)
                   : parameters.TryGetValue("SamAccountName", out value) ? value?.ToString()
                   : parameters.TryGetValue("SamAccountNames", out value) ? (value is List<string> samAccountNames ? samAccountNames.ElementAtOrDefault(i) : string.Empty)
                   : parameters.TryGetValue("DisplayName", out value) ? value?.ToString()
                   : parameters?.Values?.First()?.ToString())
#pragma warning restore CS8603
               ;
        }

        private async void SetNavigateUri()
        {
            try
            {
                var obvilixAd = await _adService.GetObvilixAd();

                // A relative or malformed address leaves NavigateUri unchanged, but NavigateText
                // is still applied below.
                if (Uri.TryCreate(obvilixAd.NavigateUri, UriKind.Absolute, out var result))
                {
                    NavigateUri = result;
                }

                NavigateText = obvilixAd.NavigateText;
            }
            catch (Exception e)
            {
                using (_logger.BeginScope(nameof(SetNavigateUri)))
                {
                    _logger.LogError(e, "Error while setting navigate URI.");
                }
            }
        }

        /// <summary>
        /// Re-raised with this view model as the sender, so subscribers never see the inner grid.
        /// </summary>
        private void Success_ColumnAdded(object sender, ColumnAddedEventArgs e)
        {
            // forward this event
            SuccessColumnAdded?.Invoke(this, e);
        }
    }

    /// <summary>
    /// A Log entry that can be appended to the Log Grid.
    /// </summary>
    public class LogEntry
    {
        /// <summary>
        /// The message of the log entry.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// The time of the log entry.
        /// </summary>
        public DateTime Time { get; set; }
    }
}
