/*
 * Builds a LAPS report for a ConfigMgr console. It lists Active Directory computers under one or
 * more containers, marks which have a LAPS password expiry, tags each with the LAPS client
 * architecture reported by ConfigMgr queries, and adds IP address and resource ID. The constructor
 * starts a background load of container paths and a server connectivity check. RefreshExecute runs
 * the AD query and then three ConfigMgr queries in order, followed by GatherIpAndResourceId. Their
 * progress handlers meet in _compareResults, which maps upper-cased computer names to the rows
 * shown in Items. Job IDs and finished actions gathered along the way feed CreateSnapshot, and
 * every failure goes through one deduplicated error list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.Plugins.ActiveDirectory.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions;
using ADContainer = Obvilix.Core.Plugins.ActiveDirectory.Abstractions.ADContainer;
using ADComputer = Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions.ADComputer;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.LapsScan
{
    /// <summary>
    /// Bindable view model. Each property with a backing field raises PropertyChanged on every set,
    /// even when the value is unchanged. Plain auto-properties such as SiteCode, SelectedOU or the
    /// command properties raise nothing.
    /// </summary>
    public class LapsScanViewModel : INotifyPropertyChanged
    {
        #region Events

        /// <summary>
        /// Also raised from worker threads, because RefreshBackground and GatherIpAndResourceId set
        /// Executing, SnapshotAllowed and similar properties outside the dispatcher.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Services

        /// <summary>
        /// Every action call creates a fresh client from this factory. Handlers attached to one
        /// client therefore only see that call's events.
        /// </summary>
        readonly IObvilixClientFactory                      _clientFactory;
        /// <summary>
        /// Read once in CheckRmsConnectivity. The URI it yields is reused by CreateSnapshot to
        /// build snapshot links.
        /// </summary>
        readonly IObvilixServerUrlProvider                  _clientSettings;
        readonly ILogger<LapsScanViewModel>                _logger;

        #endregion Services

        #region Collections

        /// <summary>
        /// Distinguished names from the GetADContainers load, in arrival order. RefreshBackground
        /// takes the last entry as its default search path and derives the domain from that entry's
        /// DC= parts.
        /// </summary>
        public ObservableCollection<string> OUs { get; set; } = new ObservableCollection<string>();
        /// <summary>
        /// When empty, a refresh scans the last OUs entry. Otherwise it scans each selected
        /// container that does not sit beneath another selected one.
        /// </summary>
        public ObservableCollection<Ou>     SelectedOus                              { get; set; } = new ObservableCollection<Ou>();
        /// <summary>
        /// Rows of the latest refresh. Each row is the same instance stored in _compareResults, so
        /// later ConfigMgr handlers update the rows already shown.
        /// </summary>
        public ObservableCollection<AdObject>     Items                              { get; set; } = new ObservableCollection<AdObject>();
        /// <summary>
        /// Only read here. When it has entries, export asks whether to write just these rows.
        /// </summary>
        public ObservableCollection<AdObject>     FilteredItems                      { get; set; } = new ObservableCollection<AdObject>();
        /// <summary>
        /// Rebuilt from scratch on every selection change.
        /// </summary>
        public ObservableCollection<AdObject>     SelectedItems                      { get; set; } = new ObservableCollection<AdObject>();
        /// <summary>
        /// Errors shown to the user. _dictErrors holds the same entries keyed by message, so each
        /// distinct message appears once until the next refresh clears both.
        /// </summary>
        public ObservableCollection<Error>      Errors                           { get; set; } = new ObservableCollection<Error>();

        #endregion Collections

        #region Fields

        /// <summary>
        /// Job IDs from container loads, cleared at the start of each reload. Unlike _jobIds, these
        /// are not sent with snapshots.
        /// </summary>
        readonly List<string>                       _adJobIds          = new List<string>();
        Command                                     _snapshot;
        bool                                        _snapshotAllowed;
        bool                                        _serverConnected;
        string                                      _serverUri;
        /// <summary>
        /// Starts true and is reset to true at each refresh. Any ConfigMgr query that throws sets
        /// it to false.
        /// </summary>
        bool                                        _hardwareInventorySupported = true;
        /// <summary>
        /// Upper-cased computer name to row. Filled only by GetADComputers_Progress. The three
        /// client queries and the device query look rows up here first by ComputerName, then by
        /// Name, so matching ignores case.
        /// </summary>
        readonly Dictionary<string, AdObject>      _compareResults       = new Dictionary<string, AdObject>();
        readonly Dictionary<string, Error>       _dictErrors           = new Dictionary<string, Error>();
        bool                                        _exportEnabled;
        /// <summary>
        /// Job IDs of the refresh queries, without duplicates. Sent as JobIDs when a snapshot is
        /// created.
        /// </summary>
        readonly List<string>                       _jobIds           = new List<string>();
        bool                                        _singleDeviceActionsAvailable;
        /// <summary>
        /// Actions whose RunAction call returned without throwing. Sent as SnapshotActions, so a
        /// failed query is left out of the snapshot.
        /// </summary>
        readonly List<Core.DataStructures.ObvilixAction> _actions = new List<Core.DataStructures.ObvilixAction>();
        /// <summary>
        /// Set by RefreshBackground to reject a second refresh while one runs. Cleared only in
        /// GatherIpAndResourceId.
        /// </summary>
        bool                                        _executing;
        /// <summary>
        /// Kept so a newer container reload can abort an older one that is still alive.
        /// </summary>
        Thread                                      _refreshOusThread;
        /// <summary>
        /// Bumped on the dispatcher at each container reload. Callbacks compare it with the value
        /// they captured, so results from a superseded load are dropped.
        /// </summary>
        int                                         _ouGeneration;
        Thread                                      _demoBackground;
        string                                      _domain;
        string                                      _autoSnapshotName;
        string                                      _snapshotUrl;
        #endregion Fields

        #region Command Properties

        public IDeviceContextMenuViewModel ContextMenuViewModel { get; set; }
        public Command Snapshot
        {
            get => _snapshot;
            set
            {
                _snapshot = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Snapshot)));
            }
        }

        /// <summary>
        /// False from the start of a refresh until GatherIpAndResourceId finishes.
        /// </summary>
        public bool SnapshotAllowed
        {
            get => _snapshotAllowed;
            set
            {
                _snapshotAllowed = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SnapshotAllowed)));
            }
        }

        /// <summary>
        /// Becomes true only after client.Test succeeds. CreateSnapshot does nothing while it is
        /// false.
        /// </summary>
        public bool ServerConnected
        {
            get => _serverConnected;
            set
            {
                _serverConnected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ServerConnected)));
            }
        }

        public string ServerUri
        {
            get => _serverUri;
            set
            {
                _serverUri = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ServerUri)));
            }
        }
        /// <summary>
        /// Sent, together with SmsProvider, to every ConfigMgrServer action.
        /// </summary>
        public string        SiteCode                                                    { get; set; }
        public string        SmsProvider                                                 { get; set; }
        /// <summary>
        /// Used by the container load and by GatherIpAndResourceId. RefreshBackground instead
        /// derives its domain from the chosen path.
        /// </summary>
        public string        Domain                                              
        {
            get => _domain;
            set
            {
                _domain = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Domain)));
            }
        }
        /// <summary>
        /// Sent as ADPath to GetAllDevicesInOu. It is never assigned in this class and raises no
        /// change notification.
        /// </summary>
        public string        SelectedOU                                                  { get; set; }
        public Command       Refresh                                                     { get; set; }
        public Command       RefreshOUs                                                  { get; set; }
        /// <summary>
        /// Receives the grid's selected list as its parameter; see SelectionChangedExecute.
        /// </summary>
        public ICommand SelectionChanged                                            { get; set; }
        public Command       ExportCSV                                                   { get; set; }
        public bool          IsUser                                                      { get; set; }
        public bool          ResourceIDEnabled                                           { get; set; }
        /// <summary>
        /// Built by RefreshBackground from the scanned path or selection, and sent as the
        /// snapshot's Name.
        /// </summary>
        public string AutoSnapshotName
        {
            get => _autoSnapshotName;
            set
            {
                _autoSnapshotName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AutoSnapshotName)));
            }
        }

        /// <summary>
        /// Set by CreateSnapshot for each successful result before the link is opened.
        /// </summary>
        public string SnapshotUrl
        {
            get => _snapshotUrl;
            set
            {
                _snapshotUrl = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SnapshotUrl)));
            }
        }

        public bool HardwareInventorySupported
        {
            get => _hardwareInventorySupported;
            set
            {
                _hardwareInventorySupported = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HardwareInventorySupported)));
            }
        }

        /// <summary>
        /// Set to true once a refresh finishes. Nothing in this class sets it back to false.
        /// </summary>
        public bool ExportEnabled
        {
            get => _exportEnabled;
            set
            {
                _exportEnabled = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ExportEnabled)));
            }
        }

        /// <summary>
        /// True whenever at least one row is selected.
        /// </summary>
        public bool SingleDeviceActionsAvailable
        {
            get => _singleDeviceActionsAvailable;
            set
            {
                _singleDeviceActionsAvailable = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SingleDeviceActionsAvailable)));
            }
        }

        public bool          Executing
        {
            get => _executing;
            set
            {
                _executing = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Executing)));
            }
        }
        #endregion Command Properties

        #region Constructors

        /// <summary>
        /// Assigns state before starting background work: RefreshOusExecute reads Domain on its
        /// thread, so Domain must be set first. Because the background work uses
        /// Application.Current.Dispatcher, this view model needs a running WPF application.
        /// </summary>
        public LapsScanViewModel(string                          siteCode,
                                 string                          smsProvider,
                                 string                          domain,
                                 IObvilixClientFactory       clientFactory,
                                 IObvilixServerUrlProvider clientSettings,
                                 ILogger<LapsScanViewModel> logger,
                                 IDeviceContextMenuViewModel contextMenuViewModel)
        {
            SiteCode = siteCode;
            SmsProvider = smsProvider;
            Domain = domain;
            _clientFactory = clientFactory;
            _clientSettings  = clientSettings;
            _logger = logger;
            this.ContextMenuViewModel = contextMenuViewModel;
            Refresh = new Command(RefreshExecute, true);
            RefreshOUs = new Command(RefreshOusExecute, true);
            SelectionChanged = new Command(SelectionChangedExecute, true);
            ExportCSV = new Command(ExportCsvExecute, true);
            // Starts the container load on its own thread and returns at once; OUs fills in
            // asynchronously.
            RefreshOusExecute();
            Snapshot = new Command(CreateSnapshot, true);
            // Fire-and-forget async void call. It runs synchronously up to its first await, then
            // the constructor returns.
            CheckRmsConnectivity();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Works in two phases. It first reads the server URI, turning any exception into a listed
        /// error. Only for a non-empty URI does it create a client and await Test, setting
        /// ServerConnected from the outcome. A failed test is also recorded as an error.
        /// </summary>
        async void CheckRmsConnectivity()
        {
            var doCheck = false;
            try
            {
                ServerUri = _clientSettings.GetServerUri();

                if (!string.IsNullOrEmpty(ServerUri))
                    doCheck = true;
            }
            catch (Exception ex)
            {
                var error = new Error { ErrorMessage =  $"Cannot retrieve Server Uri for for verifying server connectivity: {ex.Message}" };
                // Errors is bound to the view, so the add runs on the dispatcher. The message text
                // is the dedup key, so identical failures are listed once.
                if (!_dictErrors.ContainsKey(error.ErrorMessage))
                    Application.Current.Dispatcher.Invoke(() => { _dictErrors[error.ErrorMessage] = error; Errors.Add(error); });
                doCheck = false;
            }

            if (doCheck)
            {
                // Cleared before the test so the view shows not-connected while the test runs.
                ServerConnected = false;

                if (!string.IsNullOrEmpty(ServerUri))
                {
                    var client = _clientFactory.CreateClient();

                    try
                    {
                        await client.Test();
                        ServerConnected = true;
                    }
                    catch (Exception ex)
                    {
                        ServerConnected = false;

                        var error = new Error { ErrorMessage = $"Cannot successfully verify connection to configured Obvilix Management Server: {ex.Message}" };

                        if (!_dictErrors.ContainsKey(error.ErrorMessage))
                            Application.Current.Dispatcher.Invoke(() => { _dictErrors[error.ErrorMessage] = error; Errors.Add(error); });
                    }
                }
                else
                {
                    ServerConnected = false;
                }
            }
        }

        /// <summary>
        /// Sends one parameter set holding the gathered job IDs, actions, auto name and the Laps
        /// group type to CreateActionExecutionGroup. For each successful result it builds the
        /// server's snapshot link from the returned ID and opens it with Process.Start. For each
        /// failed result it lists the server's error message. Nothing happens while ServerConnected
        /// is false.
        /// </summary>
        async void CreateSnapshot()
        {
            if (ServerConnected)
            {
                try
                {
                    var client                   = _clientFactory.CreateClient();
                    // The lists hold whatever the last refresh has recorded so far. A snapshot
                    // taken mid-refresh carries only the queries finished by then.
                    var actionExecutionGroupParams = new List<Dictionary<string, object>>
                    {
                        new Dictionary<string, object>
                        {
                            { "JobIDs", _jobIds },
                            { "SnapshotActions", _actions },
                            {"Name", AutoSnapshotName},
                            {"ActionExecutionGroupType", Obvilix.RightClickTools.Dto.ActionExecutionGroupType.Laps}
                        }
                    };

                    var createExecutionGroupResults = await client.RunAction("Administration",
                                                                             "CreateActionExecutionGroup",
                                                                             actionExecutionGroupParams);

                    foreach (var result in createExecutionGroupResults)
                    {
                        if (result.Result.IsSuccessful)
                        {
                            var dto = result.Result.Result as Obvilix.RightClickTools.Dto.ActionExecutionGroupDto;
                            // TrimEnd removes a trailing slash from ServerUri, so the joined path
                            // never has a double slash.
                            SnapshotUrl = $"{ServerUri.TrimEnd('/')}/snapshot/laps/{dto.ID}";

                            if (!string.IsNullOrEmpty(SnapshotUrl))
                                Process.Start(SnapshotUrl);
                        }
                        else
                        {
                            var error = new Error { ErrorMessage = $"Failed to create snapshot: {result.Result.ErrorMessage}" };

                            if (!_dictErrors.ContainsKey(error.ErrorMessage))
                                Application.Current.Dispatcher.Invoke(() => { _dictErrors[error.ErrorMessage] = error; Errors.Add(error); });
                        }
                    }
                }
                catch (Exception ex)
                {
                    var error = new Error { ErrorMessage = $"Error creating snapshot: {ex.Message}" };

                    if (!_dictErrors.ContainsKey(error.ErrorMessage))
                        Application.Current.Dispatcher.Invoke(() => { _dictErrors[error.ErrorMessage] = error; Errors.Add(error); });
                }
            }
        }

        /// <summary>
        /// Picks which rows to serialize before asking for a file. When filtered rows exist, Yes
        /// exports them, No exports all Items, and Cancel or closing the box stops. With no filter,
        /// only Yes goes on, exporting all Items. A cancelled save dialog writes nothing, and
        /// File.WriteAllText replaces any existing file with that name.
        /// </summary>
        void ExportCsvExecute()
        {
            if (FilteredItems.Count > 0)
            {
                string csvContents;
                var    result = MessageBox.Show("You are currently filtering data based on pie chart segment. Would you like to export just the filtered data?", "Export Filtered Data Only?",
                                                MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                // GenerateCSV runs before the save dialog opens, so cancelling the dialog just
                // discards the text.
                if (result == MessageBoxResult.Yes)
                    csvContents = FilteredItems.GenerateCSV();
                else if (result == MessageBoxResult.No)
                    csvContents = Items.GenerateCSV();
                else
                    return;

                var fileDlg = new SaveFileDialog
                              {
                                  Title  = "Export to CSV",
                                  Filter = "CSV File (*.csv)|*.csv"
                              };

                if (fileDlg.ShowDialog() == true)
                    File.WriteAllText(fileDlg.FileName, csvContents);
            }
            else
            {
                var noItemsFilteredByPie = MessageBox.Show("No items are filtered by the pie charts. Would you like to save all of the data?", 
                    "Are you sure?",
                    MessageBoxButton.YesNo, MessageBoxImage.Exclamation);

                if (noItemsFilteredByPie == MessageBoxResult.No)
                    return;

                var csvContents = Items.GenerateCSV();
                var fileDlg     = new SaveFileDialog
                                  {
                                      Title  = "Export to CSV",
                                      Filter = "CSV File (*.csv)|*.csv"
                                  };

                if (fileDlg.ShowDialog() == true)
                    File.WriteAllText(fileDlg.FileName, csvContents);
            }
        }

        /// <summary>
        /// Stores the Guid's string form and skips duplicates, keeping first-seen order. Called
        /// from the complete handlers of the four refresh queries.
        /// </summary>
        void PreserveJobIds(Guid JobId)
        {
            if (!_jobIds.Contains(JobId.ToString()))
                _jobIds.Add(JobId.ToString());
        }

        /// <summary>
        /// Same pattern for container-load jobs, kept apart so OU reloads never touch snapshot job
        /// IDs.
        /// </summary>
        void PreserveAdJobIds(Guid JobId)
        {
            if (!_adJobIds.Contains(JobId.ToString()))
                _adJobIds.Add(JobId.ToString());
        }

        /// <summary>
        /// Aborts a still-alive earlier load before starting a new background thread. The
        /// generation check in RefreshOusBackground also drops late callbacks from older clients.
        /// </summary>
        void RefreshOusExecute()
        {
            if (_refreshOusThread != null && _refreshOusThread.IsAlive)
                _refreshOusThread.Abort();

            _refreshOusThread = new Thread(RefreshOusBackground) { IsBackground = true };
            _refreshOusThread.Start();
        }

        /// <summary>
        /// Bumps the generation and clears OUs and _adJobIds on the dispatcher before querying, so
        /// the new results land in an empty list. The progress and complete handlers capture that
        /// generation and run on the dispatcher only while it is still current. Results arrive
        /// through those events, not through RunAction's return value.
        /// </summary>
        async void RefreshOusBackground()
        {
            var generation = 0;
            Application.Current.Dispatcher.Invoke(() =>
                                                  {
                                                      // For example, the first load gets 1. If the user
                                                      // reloads, the new load gets 2, and callbacks from
                                                      // the first load compare 1 with 2 and do nothing.
                                                      generation = ++_ouGeneration;
                                                      OUs.Clear();
                                                      _adJobIds.Clear();
                                                  });

            var client = _clientFactory.CreateClient();
            client.ActionProgress += (s, args) => Application.Current.Dispatcher.Invoke(() => { if (generation == _ouGeneration) GetADContainers_Progress(s, args); });
            client.ActionComplete += (s, args) => Application.Current.Dispatcher.Invoke(() => { if (generation == _ouGeneration) GetADContainers_Complete(s, args); });
            // Not generation-filtered, so errors from a superseded load still appear.
            client.ActionError    += ActionErrorCallback;
            var parameters =
                new List<Dictionary<string, object>>
                {
                    new Dictionary<string, object>
                    {
                        { "Domain", Domain },
                        { "Recurse", true },
                        { "IncludeAdvancedFeatures", false }
                    }
                };

            try
            {
                await client.RunAction("ActiveDirectory", "GetADContainers", parameters);
            }
            catch (Exception e)
            {
                // An exception from RunAction is listed by its message through the same dedup
                // path.
                Application.Current.Dispatcher.Invoke(() =>
                                                      {
                                                          var error = new Error { ErrorMessage = e.Message };

                                                          if (!_dictErrors.ContainsKey(error.ErrorMessage))
                                                              Application.Current.Dispatcher.Invoke(() => { _dictErrors[error.ErrorMessage] = error; Errors.Add(error); });
                                                      });
            }
        }

        /// <summary>
        /// Records the job ID. If no container arrived, it adds the domain root built from Domain,
        /// so a refresh always has a path once loading completes. For example, Domain "a.b.c" gives
        /// "DC=a,DC=b,DC=c".
        /// </summary>
        void GetADContainers_Complete(object sender, ObvilixActionCompleteEventArgs e)
        {
            PreserveAdJobIds(e.JobId);

            if (OUs.Count == 0)
            {
                var domainDn = "";
                var parts    = Domain.Split('.');
                foreach (var part in parts)
                    domainDn += $"DC={part},";

                // Every part appended a trailing comma; this removes the last one.
                domainDn = domainDn.TrimEnd(',');
                OUs.Add(domainDn);
            }
        }

        /// <summary>
        /// Appends each container's distinguished name in arrival order. Since a refresh uses the
        /// last entry, the last container reported becomes the default scan path; the root is added
        /// only when nothing arrived.
        /// </summary>
        void GetADContainers_Progress(object sender, ObvilixActionProgressEventArgs e)
        {
            var ou = e.Result as ADContainer;
            Application.Current.Dispatcher.Invoke(() => { OUs.Add(ou.DistinguishedName); });
        }

        /// <summary>
        /// Expects an IList whose items are all AdObject, such as a grid's selected items. The
        /// typed foreach casts each item, so other item types throw InvalidCastException, and a
        /// null parameter throws before any row is added.
        /// </summary>
        void SelectionChangedExecute(object parameter)
        {
            var list = parameter as System.Collections.IList;

            SelectedItems.Clear();

            foreach (AdObject i in list)
                SelectedItems.Add(i);

            SingleDeviceActionsAvailable = SelectedItems.Count >= 1;
        }

        /// <summary>
        /// Each call starts a new background thread. Overlap is prevented by the Executing check
        /// inside RefreshBackground.
        /// </summary>
        void RefreshExecute()
        {
            new Thread(RefreshBackground) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Runs the scan as four steps in sequence, each in its own try so a failure in one still
        /// lets the rest run. First the AD query builds the rows; then three ConfigMgr queries tag
        /// LapsClient as X64, X86 or None on matching rows. If the AD step fails, _compareResults
        /// stays empty and the later queries match nothing. The early returns come before the first
        /// step and skip all of them, including the final GatherIpAndResourceId call.
        /// </summary>
        async void RefreshBackground()
        {
            try
            {
                _logger.LogDebug("Refresh() - Start");

                if (Executing)
                {
                    _logger.LogDebug("Refresh() - Already executing, returning");
                    return;
                }

                // With no container loaded there is no path to scan. It returns before Executing
                // is set, so a later refresh is not blocked.
                if (OUs.Count == 0)
                    return;

                Executing = true;
                SnapshotAllowed = false;
                HardwareInventorySupported = true;

                // Items and Errors are bound, so all per-run state is cleared on the dispatcher in
                // one step before new results arrive.
                Application.Current.Dispatcher.Invoke(() =>
                                                      {
                                                          _compareResults.Clear();
                                                          Items.Clear();
                                                          _jobIds.Clear();
                                                          Errors.Clear();
                                                          _dictErrors.Clear();
                                                          _actions.Clear();
                                                      });

                var client = _clientFactory.CreateClient();
                client.ActionProgress += GetADComputers_Progress;
                client.ActionComplete += GetADComputers_Complete;
                client.ActionError    += ActionErrorCallback;

                var action = new Core.DataStructures.ObvilixAction
                             {
                                 Plugin = "ActiveDirectory",
                                 Name   = "GetADComputers"
                             };

                // Derives the domain from the DC= parts of the last path. For example,
                // "OU=Lab,DC=a,DC=b" gives "a." then "a.b.", and the trailing dot is removed to
                // give "a.b". A path with no DC= part leaves the string empty, so Remove throws
                // ArgumentOutOfRangeException, which the catch below lists as an error.
                var adPath = OUs[OUs.Count - 1];
                var domain = "";
                var parts = adPath.Split(',');
                foreach (var part in parts)
                {
                    if (part.StartsWith("DC="))
                        domain += $"{part.Replace("DC=", "")}.";
                }

                domain = domain.Remove(domain.Length - 1, 1);

                // Without a selection, the whole default path is scanned with LAPS data requested.
                if (SelectedOus.Count < 1)
                {
                    ((List<Dictionary<string, object>>)action.Parameters).Add(new Dictionary<string, object>
                    {
                        { "Domain", domain },
                        { "ADPath", adPath },
                        { "IncludeLAPS", true }
                    });

                    AutoSnapshotName = $"{domain} Domain";
                }
                else
                {
                    // A selected container is skipped when another selected DN, prefixed by a
                    // comma, ends its own DN, ignoring case. That means it lies beneath another
                    // selected container. For example, with "OU=A,DC=x" and "OU=B,OU=A,DC=x" both
                    // selected, only the first is sent. A DN never ends with a comma plus itself,
                    // so a lone selection is always kept.
                    var parents = new List<string>();

                    foreach (var ou in SelectedOus)
                        parents.Add(ou.DistinguishedName);

                    foreach (var ou in SelectedOus)
                    {
                        if (!parents.Exists(p => ou.DistinguishedName.EndsWith("," + p, StringComparison.OrdinalIgnoreCase)))
                        {
                            ((List<Dictionary<string, object>>)action.Parameters).Add(new Dictionary<string, object>
                            {
                                { "Domain", ou.Domain },
                                { "ADPath", ou.DistinguishedName },
                                { "IncludeLAPS", true }
                            });
                        }
                    }

                    // The name counts every selected container, including skipped children. It
                    // uses the domain from the last OUs entry, not each selection's own Domain.
                    if (SelectedOus.Count > 3)
                        AutoSnapshotName = $"{SelectedOus.Count.ToString()} OUs in {domain} Domain";
                    else if (SelectedOus.Count == 3)
                        AutoSnapshotName = $"{SelectedOus[0].Name}, {SelectedOus[1].Name}, and {SelectedOus[2].Name} OUs in {domain} Domain";
                    else if (SelectedOus.Count == 2)
                        AutoSnapshotName = $"{SelectedOus[0].Name} and {SelectedOus[1].Name} OUs in {domain} Domain";
                    else if (SelectedOus.Count == 1)
                        AutoSnapshotName = $"{SelectedOus[0].Name} OU in {domain} Domain";
                }
                
                // Results come back through GetADComputers_Progress. The action is recorded for
                // snapshots only after the await returns without throwing.
                await client.RunAction(action.Plugin, action.Name, (List<Dictionary<string, object>>)action.Parameters);
                Application.Current.Dispatcher.Invoke(() => _actions.Add(action));
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Refresh()");

                Application.Current.Dispatcher.Invoke(() =>
                                                      {
                                                          var error = new Error { ErrorMessage = e.Message };

                                                          if (!_dictErrors.ContainsKey(error.ErrorMessage))
                                                              Application.Current.Dispatcher.Invoke(() => { _dictErrors[error.ErrorMessage] = error; Errors.Add(error); });
                                                      });
            }

            try
            {
                var client          = _clientFactory.CreateClient();
                client.ActionProgress += GetComputersWithX64LapsClient_Progress;
                client.ActionComplete += GetComputersWithX64LapsClient_Complete;
                client.ActionError    += ActionErrorCallback;
                var action = new Core.DataStructures.ObvilixAction
                             {
                                 Plugin     = "ConfigMgrServer",
                                 Name       = "GetComputersWithX64LapsClient",
                                 Parameters = new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", SmsProvider }, { "SiteCode", SiteCode } } }
                             };

                await client.RunAction(action.Plugin, action.Name, (List<Dictionary<string, object>>)action.Parameters);
                Application.Current.Dispatcher.Invoke(() => _actions.Add(action));
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Refresh()");

                Application.Current.Dispatcher.Invoke(() =>
                                                      {
                                                          var error = new Error { ErrorMessage = e.Message };

                                                          if (!_dictErrors.ContainsKey(error.ErrorMessage))
                                                              Application.Current.Dispatcher.Invoke(() => { _dictErrors[error.ErrorMessage] = error; Errors.Add(error); });
                                                      });
                // A failure of any ConfigMgr query sets this to false; the next refresh resets it
                // to true.
                HardwareInventorySupported = false;
            }

            try
            {
                var client          = _clientFactory.CreateClient();
                client.ActionProgress += GetComputersWithX86LapsClient_Progress;
                client.ActionComplete += GetComputersWithX86LapsClient_Complete;
                client.ActionError    += ActionErrorCallback;
                var action = new Core.DataStructures.ObvilixAction
                             {
                                 Plugin     = "ConfigMgrServer",
                                 Name       = "GetComputersWithX86LapsClient",
                                 Parameters = new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", SmsProvider }, { "SiteCode", SiteCode } } }
                             };

                await client.RunAction(action.Plugin, action.Name, (List<Dictionary<string, object>>)action.Parameters);
                Application.Current.Dispatcher.Invoke(() => _actions.Add(action));
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Refresh()");

                Application.Current.Dispatcher.Invoke(() =>
                                                      {
                                                          var error = new Error { ErrorMessage = e.Message };

                                                          if (!_dictErrors.ContainsKey(error.ErrorMessage))
                                                              Application.Current.Dispatcher.Invoke(() => { _dictErrors[error.ErrorMessage] = error; Errors.Add(error); });
                                                      });
                HardwareInventorySupported = false;
            }

            try
            {
                //--Get computers without the client
                var client          = _clientFactory.CreateClient();
                client.ActionProgress += GetComputersWithoutLapsClient_Progress;
                client.ActionComplete += GetComputersWithoutLapsClient_Complete;
                client.ActionError    += ActionErrorCallback;
                var action = new Core.DataStructures.ObvilixAction
                             {
                                 Plugin     = "ConfigMgrServer",
                                 Name       = "GetComputersWithoutLapsClient",
                                 Parameters = new List<Dictionary<string, object>> { new Dictionary<string, object> { { "SmsProvider", SmsProvider }, { "SiteCode", SiteCode } } }
                             };

                await client.RunAction(action.Plugin, action.Name, (List<Dictionary<string, object>>)action.Parameters);
                Application.Current.Dispatcher.Invoke(() => _actions.Add(action));
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Refresh()");

                Application.Current.Dispatcher.Invoke(() =>
                                                      {
                                                          var error = new Error { ErrorMessage = e.Message };

                                                          if (!_dictErrors.ContainsKey(error.ErrorMessage))
                                                              Application.Current.Dispatcher.Invoke(() => { _dictErrors[error.ErrorMessage] = error; Errors.Add(error); });
                                                      });
                HardwareInventorySupported = false;
            }
            finally
            {
                // Runs even when the last query throws. GatherIpAndResourceId is async void and
                // not awaited, so this method returns while it still runs; it is what clears
                // Executing.
                GatherIpAndResourceId();
            }
        }

        /// <summary>
        /// Attached to every client created here. Errors reported by the server join the
        /// deduplicated list on the dispatcher.
        /// </summary>
        void ActionErrorCallback(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
                                                  {
                                                      var error = new Error { ErrorMessage = e.ErrorMessage };

                                                      if (!_dictErrors.ContainsKey(error.ErrorMessage))
                                                          Application.Current.Dispatcher.Invoke(() => { _dictErrors[error.ErrorMessage] = error; Errors.Add(error); });
                                                  });
        }

        /// <summary>
        /// Records this query's job ID for snapshots. The other three refresh queries use identical
        /// complete handlers.
        /// </summary>
        void GetComputersWithoutLapsClient_Complete(object        sender,
                                                         ObvilixActionCompleteEventArgs e)
        {
            PreserveJobIds(e.JobId);
        }

        void GetComputersWithX86LapsClient_Complete(object        sender,
                                                         ObvilixActionCompleteEventArgs e)
        {
            PreserveJobIds(e.JobId);
        }

        void GetComputersWithX64LapsClient_Complete(object sender,
                                                     ObvilixActionCompleteEventArgs e)
        {
            PreserveJobIds(e.JobId);
        }

        void GetADComputers_Complete(object        sender, ObvilixActionCompleteEventArgs e)
        {
            PreserveJobIds(e.JobId);
        }

        /// <summary>
        /// Marks a matching row as having no LAPS client. Devices with no matching AD row are
        /// ignored.
        /// </summary>
        void GetComputersWithoutLapsClient_Progress(object        sender,
                                                         ObvilixActionProgressEventArgs e)
        {
            var dto = e.Result as SMS_R_System;
            Application.Current.Dispatcher.Invoke(() =>
                                                  {
                                                      if (_compareResults.ContainsKey(dto.ComputerName.ToUpper()))
                                                          _compareResults[dto.ComputerName.ToUpper()].LapsClient = LapsClientInstalled.None;
                                                      else if (_compareResults.ContainsKey(dto.Name.ToUpper()))
                                                          _compareResults[dto.Name.ToUpper()].LapsClient = LapsClientInstalled.None;
                                                  });
        }

        /// <summary>
        /// Queries ConfigMgr devices for Domain and SelectedOU, not for the path the AD step
        /// scanned; GetAllDevicesInOu_Progress fills in IP and resource ID. The finally block ends
        /// the refresh whether or not the query throws, re-enabling refresh, export and snapshots.
        /// </summary>
        async void GatherIpAndResourceId()
        {
            var client = _clientFactory.CreateClient();
            client.ActionProgress += GetAllDevicesInOu_Progress;
            client.ActionComplete += GetAllDevicesInOu_Complete;
            client.ActionError    += ActionErrorCallback;
            var action = new Core.DataStructures.ObvilixAction
                         {
                             Plugin = "ConfigMgrServer",
                             Name   = "GetAllDevicesInOu",
                             Parameters = new List<Dictionary<string, object>>
                                          {
                                              new Dictionary<string, object>
                                              {
                                                  {"SmsProvider", SmsProvider},
                                                  {"SiteCode", SiteCode},
                                                  {"Domain", Domain},
                                                  {"ADPath", SelectedOU}
                                              }
                                          }
                         };

            try
            {
                await client.RunAction(action.Plugin, action.Name, (List<Dictionary<string, object>>)action.Parameters);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "GatherIpAddresses()");

                Application.Current.Dispatcher.Invoke(() =>
                                                      {
                                                          var error = new Error { ErrorMessage = e.Message };

                                                          if (!_dictErrors.ContainsKey(error.ErrorMessage))
                                                              Application.Current.Dispatcher.Invoke(() => { _dictErrors[error.ErrorMessage] = error; Errors.Add(error); });
                                                      });
            }
            finally
            {
                Executing = false;
                ExportEnabled = true;
                SnapshotAllowed = true;
            }
        }

        /// <summary>
        /// Records nothing, so this query's job ID is not in _jobIds. The action is never added to
        /// _actions either, so snapshots carry only the four refresh queries.
        /// </summary>
        void GetAllDevicesInOu_Complete(object sender, ObvilixActionCompleteEventArgs e)
        {
        }

        /// <summary>
        /// Same lookup as the other client handlers, tagging the matched row as X86.
        /// </summary>
        void GetComputersWithX86LapsClient_Progress(object        sender,
                                                          ObvilixActionProgressEventArgs e)
        {
            var dto = e.Result as SMS_R_System;
            Application.Current.Dispatcher.Invoke(() =>
                                                  {
                                                      if (_compareResults.ContainsKey(dto.ComputerName.ToUpper()))
                                                          _compareResults[dto.ComputerName.ToUpper()].LapsClient = LapsClientInstalled.X86;
                                                      else if (_compareResults.ContainsKey(dto.Name.ToUpper()))
                                                          _compareResults[dto.Name.ToUpper()].LapsClient = LapsClientInstalled.X86;
                                                  });
        }

        /// <summary>
        /// Same lookup, tagging the matched row as X64.
        /// </summary>
        void GetComputersWithX64LapsClient_Progress(object        sender,
                                                          ObvilixActionProgressEventArgs e)
        {
            var dto = e.Result as SMS_R_System;
            Application.Current.Dispatcher.Invoke(() =>
                                                  {
                                                      if (_compareResults.ContainsKey(dto.ComputerName.ToUpper()))
                                                          _compareResults[dto.ComputerName.ToUpper()].LapsClient = LapsClientInstalled.X64;
                                                      else if (_compareResults.ContainsKey(dto.Name.ToUpper()))
                                                          _compareResults[dto.Name.ToUpper()].LapsClient = LapsClientInstalled.X64;
                                                  });
        }

        /// <summary>
        /// Copies the device's IP address and resource ID onto the matching row. Devices with no
        /// row are ignored.
        /// </summary>
        void GetAllDevicesInOu_Progress(object        sender,
                                        ObvilixActionProgressEventArgs e)
        {
            var dto = e.Result as SMS_R_System;
            Application.Current.Dispatcher.Invoke(() =>
                                                  {
                                                      if (_compareResults.ContainsKey(dto.ComputerName.ToUpper())) // Distinct match
                                                      {
                                                          _compareResults[dto.ComputerName.ToUpper()].IpAddress  = dto.IpAddress;
                                                          _compareResults[dto.ComputerName.ToUpper()].ResourceID = dto.ResourceID;
                                                      }
                                                      else if (_compareResults.ContainsKey(dto.Name.ToUpper())) // Try match with just a parsed up name
                                                      {
                                                          _compareResults[dto.Name.ToUpper()].IpAddress  = dto.IpAddress;
                                                          _compareResults[dto.Name.ToUpper()].ResourceID = dto.ResourceID;
                                                      }
                                                  });
        }

        /// <summary>
        /// Turns each AD computer into a row. A row counts as having LAPS exactly when a password
        /// expiry is present. LapsClient starts as Unknown until a ConfigMgr query matches the row.
        /// The dictionary key is the upper-cased name. A second computer with the same name,
        /// ignoring case, makes Add throw before Items.Add, so that computer gets no row.
        /// </summary>
        void GetADComputers_Progress(object        sender,
                                          ObvilixActionProgressEventArgs e)
        {
            var dto = e.Result as ADComputer;
            var name = dto.ComputerName;
            var adObject = new AdObject
                           {
                               ComputerName = name,
                               Created = dto.WhenCreated,
                               Domain = dto.Domain,
                               DistinguishedName = dto.DistinguishedName,
                               OperatingSystem = dto.OperatingSystem,
                               OperatingSystemVersion = dto.OperatingSystemVersion,
                               PasswordLastSet = dto.LastPasswordSet,
                               Type = dto.LAPSPasswordExpiration == null ? HasLaps.False : HasLaps.True,
                               LapsClient = LapsClientInstalled.Unknown
                           };

            // Converted to local time for display; rows without an expiry keep the property's
            // default.
            if (dto.LAPSPasswordExpiration is not null)
                adObject.LapsPasswordExpiration = dto.LAPSPasswordExpiration.Value.ToLocalTime();

            Application.Current.Dispatcher.Invoke(() =>
                                                  {
                                                      _compareResults.Add(name.ToUpper(), adObject);
                                                      Items.Add(adObject);
                                                  });
        }
        #region Demo
        /// <summary>
        /// Fills Items with 100 synthetic rows on a background thread, aborting an earlier demo
        /// thread first. Demo rows never enter _compareResults, so the ConfigMgr handlers cannot
        /// match them.
        /// </summary>
        public void RunDemo()
        {
            if (_demoBackground != null && _demoBackground.IsAlive)
                _demoBackground.Abort();

            _demoBackground = new Thread(RunDemoBackground) { IsBackground = true };
            _demoBackground.Start();
        }

        void RunDemoBackground()
        {
            var start = new DateTime(1995, 1, 1);
            // Number of whole days from the start date to today. It bounds the random offsets
            // below: Created falls between the start date and yesterday, while PasswordLastSet
            // adds the offset to now and so lands after today.
            int range = (DateTime.Today - start).Days;

            for (int i = 0; i < 100; i++)
            {
                var name = "Device" + i.ToString();
                var rand = new Random();
                // One nonnegative draw decides two fields. Evenness sets Type, and the remainder
                // after dividing by 3 picks the client. For example, 9 is odd, so Type is False,
                // and 9 mod 3 is 0, so the client is None.
                var count = rand.Next();
                Application.Current.Dispatcher.Invoke(() =>
                                                      {
                                                          Items.Add(new AdObject {
                                                                                     DistinguishedName = "CN=" + name + ",CN=Computers,DC=Demo,DC=local",
                                                                                     Created = start.AddDays(rand.Next(range)),
                                                                                     ComputerName = name,
                                                                                     PasswordLastSet = DateTime.Now.AddDays(rand.Next(range)),
                                                                                     Type = count % 2 == 0 ? HasLaps.True : HasLaps.False,
                                                                                     LapsClient = count % 3 == 0 ? LapsClientInstalled.None : count % 3 == 1 ? LapsClientInstalled.X86 : LapsClientInstalled.X64
                                                                                 });
                                                      });
                // A 100 ms pause per row spreads the 100 rows over about ten seconds so the view
                // fills gradually.
                System.Threading.Thread.Sleep(100);
            }
        }
        #endregion Demo
        #endregion Methods
    }
}
