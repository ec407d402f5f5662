/*
 * Drives a software-update compliance view. Through ConfigMgrServer plugin actions it asks a
 * management server for device collections, update groups, collection members and missing updates,
 * feeds each streamed result into a shared results aggregate, and republishes the filtered devices
 * and updates into observable collections. Work runs on background threads, and every change to a
 * bound collection is marshalled through the WPF dispatcher. A full load runs in order: reset
 * state, load collection members (whose completion starts the missing-update query), load update
 * groups, then reapply the filters. Completed job ids and sent actions are kept so CreateSnapshot
 * can ask the server to record the same data set, and each distinct error message is shown once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Collections.Immutable;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Obvilix.RightClickTools.Dto;
using Obvilix.RightClickTools.Dto.DashboardResults;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;
using CmObjectType = Obvilix.Core.Plugins.ConfigMgrServer.Abstractions.CmObjectType;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.SoftwareUpdates;

/// <summary>
/// Compliance data is loaded by the FullRefresh command, and the collection tree and update groups
/// by Init. The constructor only seeds the filter flags and starts the connectivity check.
/// </summary>
public class SoftwareUpdatesViewModel : ViewModelBase
{
    /// <summary>
    /// A new client is created for each action, so each one can carry its own ActionComplete
    /// handler.
    /// </summary>
    private readonly IObvilixClientFactory _clientFactory;
    /// <summary>
    /// Only its server URI is read, in CheckRmsConnectivity. That URI is then reused to build
    /// snapshot links.
    /// </summary>
    private readonly IObvilixServerUrlProvider _clientSettings;

    private readonly ILogger<SoftwareUpdatesViewModel> _logger;

    private Command _snapshot;

    /// <summary>
    /// Set by GetDeviceCollectionMembersByCollections from the current selection and sent as the
    /// snapshot name.
    /// </summary>
    private string _snapshotName;
    private bool _snapshotAllowed;

    private bool _serverConnected;
    private string _serverUri;
    private bool _exportEnabled = false;
    private bool _showFilteredDevices;
    private bool _showFilteredUpdates;
    /// <summary>
    /// Backs LimitToDeployedUpdates.
    /// </summary>
    private bool _excludeNotDeployed;
    private bool _includeSecurityUpdates;
    private bool _includeCriticalUpdates;
    private bool _includeUpdateRollups;
    private bool _includeUpdates;
    private bool _includeDefinitionUpdates;
    private bool _includeOtherUpdates;
    /// <summary>
    /// Day count sent as the UpdatesOlderThanDayCount filter; it starts at zero.
    /// </summary>
    private int _age = 0;
    private bool _executing;
    private string _snapshotUrl;
    private bool _singleDeviceActionsAvailable = false;
     
    public string SnapshotName
    {
        get { return _snapshotName; }
        set { SetProperty( ref _snapshotName, value ); }
    }

    public Command Snapshot
    {
        get { return _snapshot; }
        set { SetProperty( ref _snapshot, value ); }
    }

    public bool SnapshotAllowed
    {
        get { return _snapshotAllowed; }
        set { SetProperty( ref _snapshotAllowed, value ); }
    }

    public bool ServerConnected
    {
        get { return _serverConnected; }
        set { SetProperty( ref _serverConnected, value ); }
    }

    public string ServerUri
    {
        get { return _serverUri; }
        set { SetProperty( ref _serverUri, value ); }
    }

    public string SiteCode { get; set; }

    public string SmsProvider { get; set; }

    public IDeviceContextMenuViewModel ContextMenuViewModel { get; set; }

    public Command FullRefresh { get; set; }

    public Command SelectionChanged { get; set; }

    public Command RunAction { get; set; }

    public Command ExportCSV { get; set; }

    /// <summary>
    /// False from the start of a full refresh until that refresh completes.
    /// </summary>
    public bool ExportEnabled
    {
        get { return _exportEnabled; }
        set { SetProperty( ref _exportEnabled, value ); }
    }


    public bool ShowFilteredDevices
    {
        get { return _showFilteredDevices; }
        set { SetProperty( ref _showFilteredDevices, value ); }
    }

    public bool ShowFilteredUpdates
    {
        get { return _showFilteredUpdates; }
        set { SetProperty( ref _showFilteredUpdates, value ); }
    }

    /// <summary>
    /// This setter, like the six Include setters below, stores the flag and starts a background
    /// refresh. That refresh rebuilds the filters itself and reprocesses the held results, and
    /// _filters is also rebuilt right away on the calling thread.
    /// </summary>
    public bool LimitToDeployedUpdates
    {
        get { return _excludeNotDeployed; }
        set
        {
            _excludeNotDeployed = value;
            Refresh();
            UpdateFilters();
        }
    }

    public bool IncludeSecurityUpdates
    {
        get { return _includeSecurityUpdates; }
        set
        {
            _includeSecurityUpdates = value;
            Refresh();
            UpdateFilters();
        }
    }


    public bool IncludeCriticalUpdates
    {
        get { return _includeCriticalUpdates; }
        set
        {
            _includeCriticalUpdates = value;
            Refresh();
            UpdateFilters();
        }
    }

    public bool IncludeUpdateRollups
    {
        get { return _includeUpdateRollups; }
        set
        {
            _includeUpdateRollups = value;
            Refresh();
            UpdateFilters();
        }
    }

    public bool IncludeUpdates
    {
        get { return _includeUpdates; }
        set
        {
            _includeUpdates = value;
            Refresh();
            UpdateFilters();
        }
    }

    public bool IncludeDefinitionUpdates
    {
        get { return _includeDefinitionUpdates; }
        set
        {
            _includeDefinitionUpdates = value;
            Refresh();
            UpdateFilters();
        }
    }

    public bool IncludeOtherUpdates
    {
        get { return _includeOtherUpdates; }
        set
        {
            _includeOtherUpdates = value;
            Refresh();
            UpdateFilters();
        }
    }

    /// <summary>
    /// Unlike the classification flags, a new age only rebuilds _filters and starts no refresh. The
    /// displayed data therefore changes on the next UpdateData run, such as the next flag toggle or
    /// completed action.
    /// </summary>
    public int Age
    {
        get { return _age; }
        set
        {
            SetProperty(ref _age, value);
            UpdateFilters();
        }
    }

    /// <summary>
    /// True while InitBackground or a full refresh is running. It is cleared when either finishes
    /// and when InitBackground fails.
    /// </summary>
    public bool Executing
    {
        get { return _executing; }
        set { SetProperty( ref _executing, value ); }
    }

    /// <summary>
    /// Set from the server's response in CreateSnapshot.
    /// </summary>
    public string SnapshotUrl
    {
        get { return _snapshotUrl; }
        set { SetProperty( ref _snapshotUrl, value ); }
    }

    public Command ViewReleaseNotes
    {
        get;
        set;
    }

    public Command RefreshCollections
    {
        get;
        set;
    }

    /// <summary>
    /// Read by ViewReleaseNotesExecute, which needs it to be non-null with release notes that
    /// Process.Start can open.
    /// </summary>
    public SoftwareUpdate SelectedUpdate
    {
        get;
        set;
    }

    /// <summary>
    /// True whenever at least one device is selected; recomputed on every selection change.
    /// </summary>
    public bool SingleDeviceActionsAvailable
    {
        get { return _singleDeviceActionsAvailable; }
        set { SetProperty( ref _singleDeviceActionsAvailable, value ); }
    }

    /// <summary>
    /// Rebuilt from scratch by UpdateFilters. Because the immutable list is swapped whole, a reader
    /// on another thread sees either the old set or the new one, never a half-built one.
    /// </summary>
    private ImmutableList<ClientSideFilterDto> _filters = ImmutableList<ClientSideFilterDto>.Empty;
    /// <summary>
    /// Accumulates every streamed device, update and update group, and produces the filtered views
    /// that UpdateData copies into the bound collections. It is cleared only in RestartProgress.
    /// </summary>
    private readonly SoftwareUpdatesResults<ConsoleSoftwareUpdateDevice> _results = new SoftwareUpdatesResults<ConsoleSoftwareUpdateDevice>();
    /// <summary>
    /// Keyed by error message, so each distinct message enters Errors only once until
    /// RestartProgress clears it. For example, the same failure text reported by two actions shows
    /// as one row.
    /// </summary>
    private readonly Dictionary<string, Error> _dictErrors = new Dictionary<string, Error>();

    public ObservableCollection<Error> Errors { get; set; } = new ObservableCollection<Error>();

    /// <summary>
    /// Grows while collection members stream in, and is rebuilt from the aggregate by every
    /// UpdateData.
    /// </summary>
    public ObservableCollection<ConsoleSoftwareUpdateDevice> Devices { get; set; } = new ObservableCollection<ConsoleSoftwareUpdateDevice>();

    public ObservableCollection<ConsoleSoftwareUpdateDevice> FilteredDevices { get; set; } = new ObservableCollection<ConsoleSoftwareUpdateDevice>();

    public ObservableCollection<SoftwareUpdate> MissingUpdates { get; set; } = new ObservableCollection<SoftwareUpdate>();

    public ObservableCollection<SoftwareUpdate> FilteredUpdates { get; set; } = new ObservableCollection<SoftwareUpdate>();


    /// <summary>
    /// Drives both the CollectionIDs parameter and the snapshot name; an empty selection means the
    /// fixed default collection id.
    /// </summary>
    public ObservableCollection<CmCollection> SelectedCollections { get; set; } = new ObservableCollection<CmCollection>();

    /// <summary>
    /// Flat list of collections and folders linked through ParentId. RefreshCollectionsFolders
    /// rebuilds it, and InitBackground appends to it.
    /// </summary>
    public ObservableCollection<CmCollection> CmCollections { get; set; } = new ObservableCollection<CmCollection>();

    /// <summary>
    /// Checked groups become SoftwareUpdateGroup filters. Entries are unique by CI_ID, and this
    /// class never clears the list.
    /// </summary>
    public ObservableCollection<SoftwareUpdateGroup> UpdateGroups { get; set; } = new ObservableCollection<SoftwareUpdateGroup>();

    public ObservableCollection<ConsoleSoftwareUpdateDevice> SelectedItems { get; set; } = new ObservableCollection<ConsoleSoftwareUpdateDevice>();

    /// <summary>
    /// Job ids of data-gathering actions, deduplicated and only changed on the dispatcher. They are
    /// sent as JobIDs when a snapshot is created and cleared at each full refresh.
    /// </summary>
    private readonly List<string> _jobIds = new List<string>();
    /// <summary>
    /// Job ids of collection-and-folder queries, kept apart from _jobIds, which is the only list
    /// CreateSnapshot sends.
    /// </summary>
    private readonly List<string> _otherJobIds = new List<string>();

    /// <summary>
    /// Actions already sent, each added after its RunAction returns, so a snapshot records which
    /// requests produced the data.
    /// </summary>
    private readonly List<ObvilixAction> _actions = new List<ObvilixAction>();
   
    /// <summary>
    /// The six Include flags are assigned through their setters. Each assignment starts a
    /// background refresh over the still-empty results, aborting the one before, and builds the
    /// filter list. The collection-change handlers are attached afterwards. Connectivity is checked
    /// last and not awaited, so ServerConnected can still be false when the constructor returns.
    /// </summary>
    public SoftwareUpdatesViewModel( string siteCode, string smsProvider, IObvilixClientFactory clientFactory, 
                                     IObvilixServerUrlProvider clientSettings, ILogger<SoftwareUpdatesViewModel> logger,
                                     IDeviceContextMenuViewModel contextMenuViewModel )
    {
        SiteCode = siteCode;
        SmsProvider = smsProvider;
        _clientFactory = clientFactory;
        _clientSettings = clientSettings;
        _logger = logger;
        ContextMenuViewModel = contextMenuViewModel;

        IncludeCriticalUpdates = true;
        IncludeDefinitionUpdates = true;
        IncludeOtherUpdates = true;
        IncludeSecurityUpdates = true;
        IncludeUpdateRollups = true;
        IncludeUpdates = true;
       
        FilteredDevices.CollectionChanged += FilteredDevices_CollectionChanged;
        FilteredUpdates.CollectionChanged += FilteredUpdates_CollectionChanged;

        FullRefresh = new Command(FullRefreshExecute, true);
        SelectionChanged = new Command( SelectionChangedExecute, true );
        RunAction = new Command( RunActionExecute, true );
        ExportCSV = new Command( ExportCsvExecute, true );
        ViewReleaseNotes = new Command( ViewReleaseNotesExecute, true );
        RefreshCollections = new Command( RefreshCollectionsFolders, true );
        Snapshot = new Command( CreateSnapshot, true );


        CheckRmsConnectivity();
    }

    /// <summary>
    /// Every call emits the eight fixed filters in the same order, then one SoftwareUpdateGroup
    /// filter per checked group. Booleans go out as lowercase text, since ToString gives True or
    /// False. For example, with Age 30 and two groups checked the list holds ten entries: the
    /// eighth is UpdatesOlderThanDayCount with value 30, and the last two carry the groups' CI_ID
    /// values.
    /// </summary>
    private void UpdateFilters()
    {
        _filters = _filters.Clear();

        _filters = _filters.Add(new ClientSideFilterDto { Type = ClientSideFilterType.Critical, Value = IncludeCriticalUpdates.ToString().ToLower() });
        _filters = _filters.Add(new ClientSideFilterDto { Type = ClientSideFilterType.Definition, Value = IncludeDefinitionUpdates.ToString().ToLower() });
        _filters = _filters.Add(new ClientSideFilterDto { Type = ClientSideFilterType.LimitToDeployedUpdates, Value = LimitToDeployedUpdates.ToString().ToLower() });
        _filters = _filters.Add(new ClientSideFilterDto { Type = ClientSideFilterType.Other, Value = IncludeOtherUpdates.ToString().ToLower() });
        _filters = _filters.Add(new ClientSideFilterDto { Type = ClientSideFilterType.Security, Value = IncludeSecurityUpdates.ToString().ToLower() });
        _filters = _filters.Add(new ClientSideFilterDto { Type = ClientSideFilterType.UpdateRollups, Value = IncludeUpdateRollups.ToString().ToLower() });
        _filters = _filters.Add(new ClientSideFilterDto { Type = ClientSideFilterType.Updates, Value = IncludeUpdates.ToString().ToLower() });
        _filters = _filters.Add(new ClientSideFilterDto { Type = ClientSideFilterType.UpdatesOlderThanDayCount, Value = Age.ToString() });

        foreach (var group in UpdateGroups)
        {
            if (group.IsChecked)
            {
                _filters = _filters.Add(new ClientSideFilterDto { Type = ClientSideFilterType.SoftwareUpdateGroup, Value = group.CI_ID.ToString() });
            }
        }
    }

    /// <summary>
    /// Works in two stages. First, a non-empty URI from the provider marks the server as worth
    /// testing. Then a test call on a fresh client decides ServerConnected. As async void it runs
    /// unawaited from the constructor, and a failure in either stage becomes a deduplicated error
    /// row rather than an exception.
    /// </summary>
    private async void CheckRmsConnectivity()
    {
        bool serverAvailable = false;

        try
        {
            ServerUri = _clientSettings.GetServerUri();
            if (!string.IsNullOrEmpty(ServerUri))
            {
                serverAvailable = true;
            }
        }

        catch (Exception ex)
        {
            var error = new Error {ErrorMessage = $"Cannot retrieve Server Uri for for verifying server connectivity: {ex.Message}"};
            if (!_dictErrors.ContainsKey(error.ErrorMessage))
            {
                _dictErrors[error.ErrorMessage] = error;
                Application.Current.Dispatcher.Invoke(() => { Errors.Add(error); });
            }
            serverAvailable = false;
        }

        if (serverAvailable)
        {
            // Held false until the test succeeds, so CreateSnapshot and the end of a full refresh
            // see a connection only after it has been verified.
            ServerConnected = false;

            if (!string.IsNullOrEmpty(ServerUri))
            {
                IObvilixClient client = _clientFactory.CreateClient();

                try
                {
                    // The test only has to finish without throwing; any exception counts as no
                    // connection.
                    await client.Test();
                    ServerConnected = true;
                }

                catch (Exception ex)
                {
                    ServerConnected = false;
                    var error = new Error {ErrorMessage = $"Cannot successfully verify connection to configured Obvilix Management Server: {ex.Message}"};
                    if (!_dictErrors.ContainsKey(error.ErrorMessage))
                    {
                        _dictErrors[error.ErrorMessage] = error;
                        Application.Current.Dispatcher.Invoke(() => { Errors.Add(error); });
                    }
                }
            }
            else
            {
                ServerConnected = false;
            }
        }
    }

    /// <summary>
    /// Does nothing unless ServerConnected is true. It sends one parameter set holding the
    /// collected job ids, the recorded actions, the current name and the filters, so the server can
    /// reproduce the same filtered view. Each successful envelope yields an ID that becomes a
    /// snapshot page under ServerUri, which is opened with the shell.
    /// </summary>
    private async void CreateSnapshot()
    {
        if (ServerConnected)
        {
            try
            {
                var client = _clientFactory.CreateClient();

                // The filter list is copied, so the request carries the set as it is at this
                // moment.
                var parameters = new List<Dictionary<string, object>>
                                 {
                                     new Dictionary<string, object>
                                     {
                                         {"JobIDs", _jobIds},
                                         {"SnapshotActions", _actions},
                                         {"Name", SnapshotName},
                                         {"ActionExecutionGroupType", ActionExecutionGroupType.SoftwareUpdates},
                                         {"ClientSideFilters", _filters.ToList()}
                                     }
                                 };

                // Both callbacks are null, so the outcome is read only from the returned
                // envelopes.
                var envelopes = await client.RunAction( "Administration", "CreateActionExecutionGroup", parameters, null, null );

                foreach (var envelope in envelopes)
                {
                    if (envelope.Result.IsSuccessful)
                    {
                        var dto = envelope.Result.Result as ActionExecutionGroupDto;
                        // Trimming a trailing slash keeps a single separator whether or not
                        // ServerUri ends in one. The result is read by cast, so a successful
                        // envelope must carry an ActionExecutionGroupDto.
                        SnapshotUrl = $"{ServerUri.TrimEnd('/')}/snapshot/updates/{dto.ID}";
                        if (!string.IsNullOrEmpty( SnapshotUrl ))
                        {
                            Process.Start( SnapshotUrl );
                        }
                    }

                    else
                    {
                        // A failed envelope is reported with the server's message, and the loop
                        // moves on to the next envelope.
                        var error = new Error {ErrorMessage = $"Failed to create snapshot: {envelope.Result.ErrorMessage}"};
                        if (!_dictErrors.ContainsKey(error.ErrorMessage))
                        {
                            _dictErrors[error.ErrorMessage] = error;
                            Application.Current.Dispatcher.Invoke(() => { Errors.Add(error); });
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                var error = new Error {ErrorMessage = $"Error creating snapshot: {ex.Message}"};
                if (!_dictErrors.ContainsKey(error.ErrorMessage))
                {
                    _dictErrors[error.ErrorMessage] = error;
                    Application.Current.Dispatcher.Invoke(() => { Errors.Add(error); });
                }
            }
        }
    }

    private void ViewReleaseNotesExecute()
    {
        Process.Start(SelectedUpdate.ReleaseNotes);
    }

    /// <summary>
    /// Chooses what to export from the filter state, and filtered updates take precedence over
    /// filtered devices. Yes exports only the filtered list, so only one save dialog follows. No
    /// exports the full MissingUpdates and Devices lists. Cancel or closing leaves without writing.
    /// When nothing is filtered, Yes exports both full lists and No exits.
    /// </summary>
    private void ExportCsvExecute()
    {

        var csvFilteredMissingUpdates = "";
        var csvFilteredDevices = "";
        if (FilteredUpdates.Count > 0)
        {
            var result = MessageBox.Show(
                "You are currently filtering data based on pie chart segment. Would you like to export just the filtered data?",
                "Export Filtered Data Only?", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
            switch (result)
            {
                case MessageBoxResult.Yes:
                {
                    csvFilteredMissingUpdates = FilteredUpdates.GenerateCSV();
                    break;
                }
                case MessageBoxResult.No:
                {
                    csvFilteredMissingUpdates = MissingUpdates.GenerateCSV();
                    csvFilteredDevices = Devices.GenerateCSV();
                    break;
                }
                default:
                    return;
            }
        }
        else if (FilteredDevices.Count > 0)
        {
            var result = MessageBox.Show(
                "You are currently filtering data based on pie chart segment. Would you like to export just the filtered data?",
                "Export Filtered Data Only?", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

            switch (result)
            {
                case MessageBoxResult.Yes:
                {
                    csvFilteredDevices = FilteredDevices.GenerateCSV();
                    break;
                }
                case MessageBoxResult.No:
                {
                    csvFilteredMissingUpdates = MissingUpdates.GenerateCSV();
                    csvFilteredDevices = Devices.GenerateCSV();
                    break;
                }
                default:
                    return;
            }
        }
        else
        {
            var result = MessageBox.Show("No items are filtered by the pie charts. Would you like to save all of the data?",
                "Are you sure?", MessageBoxButton.YesNo, MessageBoxImage.Warning);
            switch (result)
            {
                case MessageBoxResult.Yes:
                {
                    csvFilteredMissingUpdates = MissingUpdates.GenerateCSV();
                    csvFilteredDevices = Devices.GenerateCSV();
                    break;
                }
                case MessageBoxResult.No:
                    return;
            }
        }

        // Each non-empty CSV gets its own save dialog, updates first and then devices; cancelling
        // one dialog skips only that file. A string that no choice filled produces no dialog.
        if (!string.IsNullOrEmpty(csvFilteredMissingUpdates))
        {
            var saveFileDialog = new SaveFileDialog
                                 {
                                     Title = "Export Update Compliance Data to CSV",
                                     Filter = "CSV File (*.csv)|*.csv"
                                 };
            // ShowDialog returns a nullable bool, so comparing with true treats a null result as
            // cancelled.
            if (saveFileDialog.ShowDialog() == true)
            {
                File.WriteAllText(saveFileDialog.FileName, csvFilteredMissingUpdates);
            }
        }
        if (!string.IsNullOrEmpty(csvFilteredDevices))
        {
            var saveFileDialog = new SaveFileDialog
                                 {
                                     Title = "Export Device Compliance Data to CSV",
                                     Filter = "CSV File (*.csv)|*.csv"
                                 };

            if (saveFileDialog.ShowDialog() == true)
            {
                File.WriteAllText(saveFileDialog.FileName, csvFilteredDevices);
            }
        }
        
    }

    /// <summary>
    /// Runs on the dispatcher, where RestartProgress also clears the list, so _jobIds is only
    /// changed on the UI thread. A job id already present is not added again: a completion reported
    /// twice still leaves one entry.
    /// </summary>
    private void PreserveJobIds( Guid JobId )
    {
        Application.Current.Dispatcher.Invoke( () =>
                                               {
                                                   if (!_jobIds.Contains( JobId.ToString() ))
                                                   {
                                                       _jobIds.Add( JobId.ToString() );
                                                   }
                                               });
    }

    /// <summary>
    /// Same rule as PreserveJobIds, for collection-and-folder queries.
    /// </summary>
    private void PreserveOtherJobIds(Guid JobId)
    {
        Application.Current.Dispatcher.Invoke( () =>
                                               {
                                                   if (!_otherJobIds.Contains( JobId.ToString() ))
                                                   {
                                                       _otherJobIds.Add( JobId.ToString() );
                                                   }
                                               } );
    }

    /// <summary>
    /// Any change, including a Clear, shows the filtered-updates view and hides the devices view,
    /// so at most one filtered view is shown. RestartProgress clears FilteredDevices and then
    /// FilteredUpdates, so after a reset ShowFilteredUpdates ends true.
    /// </summary>
    private void FilteredUpdates_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        ShowFilteredDevices = false;
        ShowFilteredUpdates = true;
    }

    /// <summary>
    /// Mirror of the handler above: a change to FilteredDevices makes the device view the one
    /// shown.
    /// </summary>
    private void FilteredDevices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        ShowFilteredUpdates = false;
        ShowFilteredDevices = true;
    }
    
    /// <summary>
    /// Reprocesses the results already held, without querying the server. Refresh and the full
    /// refresh share _refreshThread, so a running thread of either kind is aborted before the new
    /// one starts. Background threads do not keep the process alive.
    /// </summary>
    public void Refresh()
    {
        if (_refreshThread != null && _refreshThread.IsAlive)
        {
            _refreshThread.Abort();
        }

        _refreshThread = new Thread(RefreshBackground) { IsBackground = true };
        _refreshThread.Start();
    }

    private Thread _refreshThread;

    private void FullRefreshExecute()
    {
        // Export is disabled at once on the calling thread and re-enabled at the end of
        // FullRefreshBackground.
        ExportEnabled = false;
        if (_refreshThread != null && _refreshThread.IsAlive)
        {
            _refreshThread.Abort();
        }

        _refreshThread = new Thread(FullRefreshBackground) { IsBackground = true };
        _refreshThread.Start();
    }

    private void RefreshBackground ()
    {
        // Thin thread entry that logs around UpdateData.
        _logger.LogDebug("RefreshBackground() - Start");

        UpdateData();

        _logger.LogDebug("RefreshBackground() - Complete");
    }

    private Thread _refreshCollectionsFoldersThread;
    /// <summary>
    /// Incremented on the dispatcher at the start of each collections reload. Progress from a
    /// reload whose number is no longer current is dropped.
    /// </summary>
    private int _collectionsFoldersGeneration;

    /// <summary>
    /// Runs the full load in order: reset, collection members, update groups, then a refresh of the
    /// views. The missing-update query is started by the membership completion and is not awaited
    /// here; its later results appear through PreserveAction_Complete, which calls UpdateData
    /// again. Being async void on a plain thread without a synchronization context, code after a
    /// yielding await continues on a pool thread, not on the thread kept in _refreshThread.
    /// </summary>
    private async void FullRefreshBackground()
    {
        _logger.LogDebug("FullRefreshBackground() - Start");

        RestartProgress();

        await GetDeviceCollectionMembersByCollections();
        await GetSoftwareUpdateGroups();

        RefreshBackground();

        Executing = false;
        ExportEnabled = true;
        // Snapshots are allowed only after a full load, and only with a verified server
        // connection.
        if (ServerConnected)
        {
            SnapshotAllowed = true;
        }

        _logger.LogDebug("FullRefreshBackground() - Complete");
    }

    /// <summary>
    /// Resets everything one full load produces. The flags and the error dedupe go first, then the
    /// bound collections, job ids, recorded actions and results in a single dispatcher call.
    /// UpdateGroups, CmCollections, SelectedCollections and _otherJobIds are kept, so selections
    /// and group checks carry over to the next load.
    /// </summary>
    private void RestartProgress()
    {
        Executing = true;
        SnapshotAllowed = false;
        _dictErrors.Clear();

        Application.Current.Dispatcher.Invoke( () =>
        {
            Devices.Clear( );
            MissingUpdates.Clear( );
            FilteredDevices.Clear();
            FilteredUpdates.Clear();
            Errors.Clear( );
            _jobIds.Clear();
            _actions.Clear();

            _results.ClearResults();
        } );
    }

    /// <summary>
    /// Completion handler shared by the update-group and missing-update queries. It records the job
    /// for snapshots and rebuilds the views so the finished data shows.
    /// </summary>
    private void PreserveAction_Complete( object sender, ObvilixActionCompleteEventArgs e )
    {
        PreserveJobIds(e.JobId);
            
        UpdateData();
    }

    /// <summary>
    /// Filters are rebuilt first, so flag changes made since the last call apply. The aggregate
    /// then filters with them and also receives the current time.
    /// </summary>
    private void UpdateData()
    {
        UpdateFilters();

        _results.FilterAndProcessResults(_filters, DateTime.Now);
 
        Application.Current.Dispatcher.Invoke(() =>
        {
            Devices.Clear();
            foreach (var device in _results.SoftwareUpdateDevices)
            {
                // Each device's FilteredMissingUpdates becomes the part of the filtered list that
                // the device is missing, in that list's order. For example, a device missing A, B
                // and C, with a filtered list of B, C and D, gets B and C.
                device.FilteredMissingUpdates.Clear();
                foreach (var update in _results.FilteredMissingUpdates)
                {
                    if (device.MissingUpdates.Contains( update ))
                    {
                        device.FilteredMissingUpdates.Add(update);
                    }
                }
                Devices.Add(device);
            }

            // MissingUpdates shows only updates that pass the filters, not every update found.
            MissingUpdates.Clear();
            foreach (var missingUpdate in _results.FilteredMissingUpdates)
            {
                MissingUpdates.Add(missingUpdate);
            }
        });
    }

    /// <summary>
    /// Only device collections in the selection are sent; folders are skipped. With nothing
    /// selected, the fixed id SMS00001 is sent. A selection of only folders yields an empty list
    /// rather than that id, and two folders plus one collection give a single id.
    /// </summary>
    private List<string> GetCollectionIds()
    {
        var ids = new List<string>();

        if (SelectedCollections.Count > 0)
        {
            foreach (var collection in SelectedCollections)
            {
                if (collection.Type == CmObjectType.DeviceCollection)
                {
                    ids.Add( collection.Id );
                }
            }
        }
        else
        {
            ids.Add( "SMS00001" );
        }

        return ids;
    }

    /// <summary>
    /// Creates a dedicated client so the given completion handler fires only for this action.
    /// Progress goes to the caller's handler and failures to ActionErrorCallback. The action joins
    /// _actions only after RunAction returns without throwing, on the dispatcher like every other
    /// change to that list.
    /// </summary>
    private async Task RunAndPreserveByCollectionsAction(string actionName, Action<ObvilixResultEnvelope> progressCallback,
                                                         EventHandler<ObvilixActionCompleteEventArgs> completeCallback)
    {
        IObvilixClient client = _clientFactory.CreateClient();
        client.ActionComplete += completeCallback;

        var action = new ObvilixAction()
        {
            Plugin = "ConfigMgrServer",
            Name = actionName,
            Parameters = new List<Dictionary<string, object>>
                         {
                             new Dictionary<string, object>
                             {
                                 {"SmsProvider", SmsProvider},
                                 {"SiteCode", SiteCode},
                                 {"CollectionIDs", GetCollectionIds()}
                             }
                         }
        };
        await client.RunAction( action.Plugin, action.Name, (List<Dictionary<string, object>>) action.Parameters, progressCallback,
                                ActionErrorCallback );

        Application.Current.Dispatcher.Invoke(() => _actions.Add(action));
    }

    /// <summary>
    /// Same flow as RunAndPreserveByCollectionsAction, with the completion handler fixed to
    /// PreserveAction_Complete and the same collection-based parameters.
    /// </summary>
    private async Task RunAndPreserveByResourcesAction( string actionName, Action<ObvilixResultEnvelope> progressCallback )
    {
        IObvilixClient client = _clientFactory.CreateClient();
        client.ActionComplete += PreserveAction_Complete;

        var action = new ObvilixAction
                     {
                         Plugin = "ConfigMgrServer",
                         Name = actionName,
                         Parameters = new List<Dictionary<string, object>>
                                      {
                                          new Dictionary<string, object>
                                          {
                                              {"SmsProvider", SmsProvider},
                                              {"SiteCode", SiteCode},
                                              {"CollectionIDs", GetCollectionIds()}
                                          }
                                      }
                     };
        await client.RunAction( action.Plugin, action.Name, (List<Dictionary<string, object>>)action.Parameters, progressCallback, ActionErrorCallback );

        Application.Current.Dispatcher.Invoke(() => _actions.Add(action));
    }

    /// <summary>
    /// Names the future snapshot after the selection, then loads the members.
    /// </summary>
    private async Task GetDeviceCollectionMembersByCollections()
    {
        if (SelectedCollections.Count > 0)
        {
            // With site P01, five selected give "5 collections in P01 site", and three give "A, B,
            // and C collections in P01 site". Two give "A and B ...", and one gives "A collection
            // ...". The count includes folders, although GetCollectionIds sends only device
            // collections.
            if (SelectedCollections.Count > 3)
            {
                SnapshotName = $"{SelectedCollections.Count} collections in {SiteCode} site";
            }
            else if (SelectedCollections.Count == 3)
            {
                SnapshotName =
                    $"{SelectedCollections[0].Name}, {SelectedCollections[1].Name}, and {SelectedCollections[2].Name} collections in {SiteCode} site";
            }
            else if (SelectedCollections.Count == 2)
            {
                SnapshotName = $"{SelectedCollections[0].Name} and {SelectedCollections[1].Name} collections in {SiteCode} site";
            }
            else
            {
                SnapshotName = $"{SelectedCollections[0].Name} collection in {SiteCode} site";
            }
        }
        else
        {
            SnapshotName = $"All Systems collection in {SiteCode} site";
        }
        await RunAndPreserveByCollectionsAction("GetDeviceCollectionMembersByCollections", GetDeviceCollectionMembersByCollections_Progress,
                                                GetDeviceCollectionMembersByCollections_Complete);
    }

    /// <summary>
    /// Unsuccessful envelopes are ignored here. Devices the aggregate returns are appended at once,
    /// so the list grows while members stream in; a null adds nothing. The next UpdateData rebuilds
    /// the list from the aggregate.
    /// </summary>
    private void GetDeviceCollectionMembersByCollections_Progress( ObvilixResultEnvelope result )
    {
        if (result.Result.IsSuccessful)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                ConsoleSoftwareUpdateDevice device =_results.ProcessDeviceCollectionMember(result);
                if (device != null)
                {
                    Devices.Add(device);
                }
            });
        }
               
    }

    /// <summary>
    /// Membership is complete at this point, so the missing-update query starts only once the
    /// devices are known. Its Task is not awaited, so this handler goes straight on to record the
    /// membership job and refresh the views.
    /// </summary>
    private void GetDeviceCollectionMembersByCollections_Complete( object sender, ObvilixActionCompleteEventArgs e )
    {
        GetSoftwareUpdatesByResourceIds();

        PreserveJobIds(e.JobId);
               
        UpdateData();
    }

    private async Task GetSoftwareUpdatesByResourceIds()
    {
        await RunAndPreserveByResourcesAction("GetSoftwareUpdatesByCollections", GetSoftwareUpdatesByResourceIds_Progress);
    }

    /// <summary>
    /// Each processed update gets its own RunAction and SelectionChanged commands, bound to this
    /// view model's handlers.
    /// </summary>
    private void GetSoftwareUpdatesByResourceIds_Progress( ObvilixResultEnvelope result )
    {
        if (result.Result.IsSuccessful)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                SoftwareUpdate missingUpdate =_results.ProcessSoftwareUpdate(result);
                missingUpdate.RunAction = new Command(RunActionExecute, true);
                missingUpdate.SelectionChanged = new Command(SelectionChangedExecute, true);
            });
        }
    }

    /// <summary>
    /// Queries the groups with the same collection-based parameters; completion records the job and
    /// refreshes the views.
    /// </summary>
    private async Task GetSoftwareUpdateGroups()
    {
        await RunAndPreserveByCollectionsAction("GetSoftwareUpdateGroups", GetSoftwareUpdateGroups_Progress,
                                                PreserveAction_Complete);
    }

    /// <summary>
    /// The group is processed on the calling thread, before the dispatcher hop. Both InitBackground
    /// and every full refresh query groups, so a CI_ID already in UpdateGroups is skipped and the
    /// first entry, with its check state, stays. Invoking a group's Refresh command reprocesses the
    /// results with the current group checks.
    /// </summary>
    private void GetSoftwareUpdateGroups_Progress( ObvilixResultEnvelope result )
    {
        SoftwareUpdateGroup item = _results.ProcessSoftwareUpdateGroup(result);

        item.Refresh = new Command(Refresh, true);

        Application.Current.Dispatcher.Invoke(() =>
        {
            if (UpdateGroups.Any(u => u.CI_ID == item.CI_ID) == false)
            {
                UpdateGroups.Add(item);
            }
        });
    }

    /// <summary>
    /// Loads the collection tree and update groups on a background thread; it does not load
    /// compliance data.
    /// </summary>
    public void Init()
    {
        new Thread(InitBackground) { IsBackground = true }.Start();
    }
    
    /// <summary>
    /// Both queries share one parameter list. The collection query completes into _otherJobIds, and
    /// its action is not recorded. The update-group query completes through
    /// PreserveAction_Complete, so its job id and action go into _jobIds and _actions. Any
    /// exception ends the run, is logged, clears Executing and is shown once as an error.
    /// </summary>
    private async void InitBackground()
    {
        try
        {
            Executing = true;

            var parameters = new List<Dictionary<string, object>>
                             {
                                 new Dictionary<string, object> {{"SmsProvider", SmsProvider}, {"SiteCode", SiteCode}}
                             };

            var client = _clientFactory.CreateClient();
            client.ActionComplete += GetSiteDeviceCollectionsWithFolders_Complete;
            var action = new ObvilixAction {Plugin = "ConfigMgrServer", Name = "GetSiteDeviceCollectionsWithFolders", Parameters = parameters};
            await client.RunAction( action.Plugin, action.Name, (List<Dictionary<string, object>>)action.Parameters, GetSiteDeviceCollectionsWithFolders_Progress, ActionErrorCallback );

            var updateGroupsClient = _clientFactory.CreateClient();
            updateGroupsClient.ActionComplete += PreserveAction_Complete;
            var updateGroupsAction = new ObvilixAction {Plugin = "ConfigMgrServer", Name = "GetSoftwareUpdateGroups", Parameters = parameters};
            await updateGroupsClient.RunAction( updateGroupsAction.Plugin, updateGroupsAction.Name, (List<Dictionary<string, object>>)updateGroupsAction.Parameters,
                                                GetSoftwareUpdateGroups_Progress, ActionErrorCallback );


            Application.Current.Dispatcher.Invoke(() =>
                                                  {
                                                      _actions.Add(updateGroupsAction);
                                                  });

            Executing = false;
        }

        catch (Exception e)
        {
            _logger.LogError(e, "InitBackground()");
            Executing = false;

            // Dispatcher.Invoke called on the UI thread runs its delegate directly, so the inner
            // Invoke adds the error at once.
            Application.Current.Dispatcher.Invoke( () =>
            {
                var error = new Error {ErrorMessage = e.Message};
                if (!_dictErrors.ContainsKey(error.ErrorMessage))
                {
                    _dictErrors[error.ErrorMessage] = error;
                    Application.Current.Dispatcher.Invoke(() => { Errors.Add(error); });
                }
            } );
        }
    }

    private void GetSiteDeviceCollectionsWithFolders_Complete( object sender, ObvilixActionCompleteEventArgs e )
    {
        PreserveOtherJobIds(e.JobId);
    }

    /// <summary>
    /// Aborts a collections reload that is still running before starting a new one on a background
    /// thread.
    /// </summary>
    private void RefreshCollectionsFolders()
    {
        if (_refreshCollectionsFoldersThread != null && _refreshCollectionsFoldersThread.IsAlive)
        {
            _refreshCollectionsFoldersThread.Abort();
        }

        _refreshCollectionsFoldersThread = new Thread(RefreshCollectionsFoldersBackground) { IsBackground = true };
        _refreshCollectionsFoldersThread.Start();
    }

    /// <summary>
    /// The generation number is taken and the list is cleared together on the dispatcher. Each
    /// progress result is then applied only while that number is unchanged. For example, run 1
    /// takes generation 1; a second reload takes 2 and clears the list; a late result from run 1
    /// compares 1 with 2 and is dropped, so the list never mixes two runs.
    /// </summary>
    private async void RefreshCollectionsFoldersBackground()
    {
        var generation = 0;
        Application.Current.Dispatcher.Invoke(() => { generation = ++_collectionsFoldersGeneration; CmCollections.Clear(); });
        try
        {
            var client = _clientFactory.CreateClient();
            client.ActionComplete += GetSiteDeviceCollectionsWithFolders_Complete;
            var action = new ObvilixAction
                         {
                             Plugin = "ConfigMgrServer",
                             Name = "GetSiteDeviceCollectionsWithFolders",
                             Parameters = new List<Dictionary<string, object>>
                                          {
                                              new Dictionary<string, object> {{"SiteCode", SiteCode}, {"SmsProvider", SmsProvider}}
                                          }
                         };
            // The dispatcher hop puts the generation check and the list change on the UI thread,
            // the same thread that increments the counter.
            await client.RunAction( action.Plugin, action.Name, (List<Dictionary<string, object>>)action.Parameters,
                              r => Application.Current.Dispatcher.Invoke(() => { if (generation == _collectionsFoldersGeneration) GetSiteDeviceCollectionsWithFolders_Progress(r); }), ActionErrorCallback );
        }

        catch (Exception e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                var error = new Error {ErrorMessage = e.Message};
                if (!_dictErrors.ContainsKey(error.ErrorMessage))
                {
                    _dictErrors[error.ErrorMessage] = error;
                    Application.Current.Dispatcher.Invoke(() => { Errors.Add(error); });
                }
            });
        }
    }

    /// <summary>
    /// Shared failure callback for every plugin action. It runs on the dispatcher and reports each
    /// distinct server message once.
    /// </summary>
    private void ActionErrorCallback( ObvilixResultEnvelope envelope )
    {
        Application.Current.Dispatcher.Invoke(() =>
        {
            var error = new Error {ErrorMessage = envelope.Result.ErrorMessage};
            if (!_dictErrors.ContainsKey(error.ErrorMessage))
            {
                _dictErrors[error.ErrorMessage] = error;
                Application.Current.Dispatcher.Invoke(() => { Errors.Add(error); });
            }
        });
    }

    /// <summary>
    /// Expects every result to be a CollectionFolder. Only folders get an icon here, taken from the
    /// extension's resources. InitBackground calls this directly, while
    /// RefreshCollectionsFoldersBackground calls it only through the generation check.
    /// </summary>
    private void GetSiteDeviceCollectionsWithFolders_Progress( ObvilixResultEnvelope result )
    {
        CollectionFolder item = result.Result.Result as CollectionFolder;

        Application.Current.Dispatcher.Invoke( () =>
        {
            var cmCollection = new CmCollection {Name = item.Name, Id = item.Id, ParentId = item.ParentId, Type = item.Type};
            if (cmCollection.Type == CmObjectType.Folder)
            {
                cmCollection.Icon = "pack://application:,,,/Obvilix.RightClickTools.ConsoleExtension;component/Resources/folder.png";
            }
            CmCollections.Add( cmCollection );
        } );
                         
    }

    private Thread _demoBackground;

    /// <summary>
    /// Fills the views with generated sample data, aborting a demo run already in progress. It
    /// touches neither the server nor the results aggregate.
    /// </summary>
    public void RunDemo()
    {
        if (_demoBackground != null && _demoBackground.IsAlive)
        {
            _demoBackground.Abort();
        }

        _demoBackground = new Thread(RunDemoBackground) { IsBackground = true };
        _demoBackground.Start();
    }

    private void RunDemoBackground()
    {
        // Adds 100 device-and-update pairs, one every 100 ms, so a run takes about ten seconds.
        for (var i = 0; i < 100; i++)
        {
            var deviceName = $"Device {i}";
            var updateName = $"Update {i}";
            var r = new Random();
            // One random value picks both states. For example, 7 gives 7 % 3 = 1, NonCompliant,
            // and 7 % 5 = 2, UpdateRollups.
            var val = r.Next();
            Application.Current.Dispatcher.Invoke(() =>
            {
                var device = new ConsoleSoftwareUpdateDevice
                             {
                                 DeviceCompliance = val % 3 == 0 ? DeviceCompliance.Compliant :
                                                    val % 3 == 1 ? DeviceCompliance.NonCompliant :
                                                    DeviceCompliance.Unknown,
                                 Name = deviceName
                             };

                var update = new SoftwareUpdate
                             {
                                 Classification = val % 5 == 0 ? Obvilix.RightClickTools.Dto.DashboardResults.UpdateClassification.Critical :
                                                  val % 5 == 1 ? Obvilix.RightClickTools.Dto.DashboardResults.UpdateClassification.Security :
                                                  val % 5 == 2 ? Obvilix.RightClickTools.Dto.DashboardResults.UpdateClassification.UpdateRollups :
                                                  val % 5 == 3 ? Obvilix.RightClickTools.Dto.DashboardResults.UpdateClassification.Definition :
                                                  val % 5 == 4 ? Obvilix.RightClickTools.Dto.DashboardResults.UpdateClassification.Updates :
                                                  Obvilix.RightClickTools.Dto.DashboardResults.UpdateClassification.Other,
                                 ID = (uint) i,
                                 Name = updateName
                             };

                // Only non-compliant devices are linked to their update, and the link goes both
                // ways.
                if (device.DeviceCompliance == DeviceCompliance.NonCompliant)
                {
                    device.MissingUpdates.Add(update);
                    update.DevicesMissing.Add(device);
                }

                Devices.Add(device);
                MissingUpdates.Add(update);
            });
            Thread.Sleep(100);
        }
    }

    /// <summary>
    /// The parameter must be a list whose items are all ConsoleSoftwareUpdateDevice: the foreach
    /// casts each item and throws on any other type, and a null parameter throws when enumerated.
    /// The selection is replaced, not merged.
    /// </summary>
    private void SelectionChangedExecute( object parameter )
    {
        _logger.LogDebug("SelectionChanged() - Start");
        var options = parameter as System.Collections.IList;
        SelectedItems.Clear();
        foreach (ConsoleSoftwareUpdateDevice device in options)
        {
            SelectedItems.Add(device);
        }

        SingleDeviceActionsAvailable = SelectedItems.Count >= 1;
    }

    /// <summary>
    /// Builds, on a new thread, an InputParameters with the site and one entry per selected device
    /// holding its name, IP address and resource ID. SelectedItems is read when that thread runs,
    /// not when the command fires.
    /// </summary>
    private void RunActionExecute( object parameter )
    {
        _logger.LogDebug("RunAction() - Start");
        var thread = new Thread(() =>
                                {
                                    var actionParameters = new InputParameters
                                                           {
                                                               SiteCode = SiteCode,
                                                               SiteServer = SmsProvider
                                                           };

                                    foreach (var device in SelectedItems)
                                    {

                                        var deviceName = device.Name;
                                        actionParameters.Parameters.Add(new Dictionary<string, object>
                                                                        {
                                                                            {"Name", deviceName},
                                                                            {"IP Address", device.IpAddress},
                                                                            {"ResourceID", device.ID}
                                                                        });
                                    }
                                });
        thread.Start();
    }
}
