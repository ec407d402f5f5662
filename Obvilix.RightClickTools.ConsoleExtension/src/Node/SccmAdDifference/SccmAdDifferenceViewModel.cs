/*
 * Compares the devices Configuration Manager reports for chosen collections with the computer
 * objects Active Directory reports for chosen OUs, and shows one merged row per device. The
 * constructor loads the OU list and the collection and folder tree on background threads and
 * checks the server connection. Refresh runs a "ConfigMgrServer" action and then an
 * "ActiveDirectory" action; their progress events fill _allDevices, keyed by distinguished name or
 * computer name, so a device found by both becomes one Both row. Each completion handler sets its
 * own flag, and only when both flags are set does Executing clear and SnapshotAllowed turn on;
 * CreateSnapshot then sends the gathered job IDs and actions to the server. Errors from every path
 * are shown once per message text, through _dictErrors and Errors on the dispatcher thread.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;
using Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.ActiveDirectory.Abstractions;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Dto;
using Obvilix.RightClickTools.Plugins;
using Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions;
using ADContainer = Obvilix.Core.Plugins.ActiveDirectory.Abstractions.ADContainer;
using ADComputer = Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions.ADComputer;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.Windows.Input;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.SccmAdDifference
{
    /// <summary>
    /// Raises PropertyChanged from most property setters so WPF bindings update. Background threads
    /// reach the bound ObservableCollections through Application.Current.Dispatcher.Invoke, because
    /// those collections are read by the UI.
    /// </summary>
    public class SccmAdDifferenceViewModel : INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// Each load or Refresh gets a new client from this factory, so event handlers attached for
        /// one run stay on that run's client.
        /// </summary>
        private readonly IObvilixClientFactory _clientFactory;
        /// <summary>
        /// Supplies the server base address that CheckRmsConnectivity stores in ServerUri and that
        /// CreateSnapshot uses to build the snapshot address.
        /// </summary>
        private readonly IObvilixServerUrlProvider _clientSettings;
        private readonly ILogger<SccmAdDifferenceViewModel> _logger;
        private Command _snapshot;
        private bool _snapshotAllowed;
        /// <summary>
        /// Job IDs from the completion events of the two Refresh actions, sent as "JobIDs" when a
        /// snapshot is created. Refresh clears it.
        /// </summary>
        private readonly List<string> _jobIds = new List<string>();
        /// <summary>
        /// Job IDs from finished OU listings. RefreshOusBackground clears it at the start of each
        /// reload.
        /// </summary>
        private readonly List<string> _adJobIds = new List<string>();
        /// <summary>
        /// Job IDs from finished collection and folder listings.
        /// RefreshCollectionsFoldersBackground clears it at the start of each reload.
        /// </summary>
        private readonly List<string> _collectionJobIds = new List<string>();
        /// <summary>
        /// The ConfigMgr and AD actions that the current Refresh ran, sent as "SnapshotActions" so
        /// the server knows what produced the job results.
        /// </summary>
        private readonly List<ObvilixAction> _actions = new List<ObvilixAction>();
        /// <summary>
        /// Deduplicates shown errors by their message text, so a message repeated by many events
        /// appears once in Errors until Refresh clears both.
        /// </summary>
        private readonly Dictionary<string, Error> _dictErrors = new Dictionary<string, Error>();
        /// <summary>
        /// Merge table for one Refresh. Keys are the upper-cased distinguished name or computer
        /// name, and the case-insensitive comparer makes lookups with the original casing find the
        /// same entry.
        /// </summary>
        private readonly Dictionary<string, CiObject> _allDevices = new Dictionary<string, CiObject>(StringComparer.OrdinalIgnoreCase);
        private bool _serverConnected;
        private string _serverUri;
        private string _autoSnapshotName;
        private string _snapshotUrl;
        private bool _exportEnabled;
        private bool _singleDeviceActionsAvailable;
        private Collection _selectedCollection;
        private string _domain;
        private bool _executing;
        /// <summary>
        /// Set by AdClient_ActionComplete. Together with _sccmComplete it decides when a Refresh
        /// counts as finished.
        /// </summary>
        private bool _adComplete;
        /// <summary>
        /// Set by SccmClient_ActionComplete. Both flags are reset at the start of each Refresh,
        /// before any action is started.
        /// </summary>
        private bool _sccmComplete;
        /// <summary>
        /// Kept so that starting a new collection and folder load can abort a load that is still
        /// running.
        /// </summary>
        private Thread _refreshCollectionsFoldersThread;
        private Thread _refreshOusThread;
        /// <summary>
        /// Incremented on the dispatcher at each OU reload. Handlers capture the value for their
        /// run and drop events once a newer reload has bumped it.
        /// </summary>
        private int _ouGeneration;
        /// <summary>
        /// Same scheme as _ouGeneration, but for the collection and folder tree. It stops results
        /// from an older load landing in a list that a newer load has just cleared.
        /// </summary>
        private int _collectionsFoldersGeneration;
        private Thread _refreshCollectionsThread;
        private Thread _demoBackground;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// The background loads started near the end read _clientFactory, Domain, SiteCode and
        /// SmsProvider, so those assignments must stay above the calls to RefreshOusExecute and
        /// RefreshCollectionsFolders. Those loads use Application.Current.Dispatcher, so a running
        /// WPF application is needed.
        /// </summary>
        public SccmAdDifferenceViewModel(string siteCode, string smsProvider, string domain, IObvilixClientFactory clientFactory, IObvilixServerUrlProvider clientSettings, ILogger<SccmAdDifferenceViewModel> logger, IDeviceContextMenuViewModel contextMenuViewModel)
        {
            Items = new ObservableCollection<CiObject>();
            FilteredItems = new ObservableCollection<CiObject>();
            SelectedItems = new ObservableCollection<CiObject>();
            Refresh = new Command(RefreshExecute, true);
            RefreshOUs = new Command(RefreshOusExecute, true);
            RefreshCollections = new Command(RefreshCollectionsFolders, true);
            SiteCode = siteCode;
            SmsProvider = smsProvider;
            ContextMenuViewModel = contextMenuViewModel;
            Domain = domain;
            _clientFactory = clientFactory;
            _clientSettings = clientSettings;
            _logger = logger;
            SelectionChanged = new Command(SelectionChangedExecute, true);
            ExportCSV = new Command(ExportCsvExecute, true);
            // Both loads return at once and fill OUs and CmCollections later, as events arrive on
            // their own threads.
            RefreshOusExecute();
            RefreshCollectionsFolders();
            Snapshot = new Command(CreateSnapshot, true);
            // Fire-and-forget: the constructor does not wait, so ServerConnected stays false until
            // the test call returns successfully.
            CheckRmsConnectivity();
        }

        /// <summary>
        /// Works in two stages. It first reads the server address and counts it as configured only
        /// when it is non-empty, then tests the connection with a new client. Being async void, it
        /// catches every exception itself and turns it into an entry in Errors.
        /// </summary>
        private async void CheckRmsConnectivity()
        {
            bool rmsConfigured = false;
            try
            {
                ServerUri = _clientSettings.GetServerUri();
                if (!String.IsNullOrEmpty(ServerUri))
                {
                    rmsConfigured = true;
                }
            }
            catch (Exception ex)
            {
                var current = new Error()
                {
                    ErrorMessage = "Cannot retrieve Server Uri for for verifying server connectivity: " + ex.Message
                };
                // The duplicate check runs on the calling thread, and the dictionary write and the
                // Errors.Add are marshalled to the dispatcher because Errors is bound.
                if (!_dictErrors.ContainsKey(current.ErrorMessage))
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        _dictErrors[current.ErrorMessage] = current;
                        Errors.Add(current);
                    });
                rmsConfigured = false;
            }

            // When the address is missing or could not be read, no test is made and
            // ServerConnected keeps its previous value, which is false on a new instance.
            if (rmsConfigured)
            {
                // Cleared before the await, so the UI shows disconnected while the test is in
                // flight and stays so if the test throws.
                ServerConnected = false;
                if (!String.IsNullOrEmpty(ServerUri))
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
                        var current = new Error()
                        {
                            ErrorMessage = "Cannot successfully verify connection to configured Obvilix Management Server: " + ex.Message
                        };
                        if (!_dictErrors.ContainsKey(current.ErrorMessage))
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                _dictErrors[current.ErrorMessage] = current;
                                Errors.Add(current);
                            });
                    }
                }
                else
                {
                    ServerConnected = false;
                }
            }
        }

        /// <summary>
        /// Does nothing unless the connection test has passed. It sends a single parameter set (job
        /// IDs, actions, AutoSnapshotName and the AdCleanup group type) to the "Administration"
        /// plugin's "CreateActionExecutionGroup" action. Each successful envelope yields a group
        /// whose ID becomes a page address that is opened with Process.Start. Each failed envelope,
        /// and any exception, becomes a deduplicated error.
        /// </summary>
        private async void CreateSnapshot()
        {
            if (ServerConnected)
            {
                try
                {
                    var client = _clientFactory.CreateClient();
                    var actionParams = new List<Dictionary<string, object>>()
                    {
                        new Dictionary<string, object>()
                        {
                            {"JobIDs", _jobIds},
                            {"SnapshotActions", _actions},
                            {"Name", AutoSnapshotName },
                            {"ActionExecutionGroupType", ActionExecutionGroupType.AdCleanup },
                        }
                    };
                    var envelopes = await client.RunAction("Administration", "CreateActionExecutionGroup", actionParams);

                    foreach (var envelope in envelopes)
                    {
                        if (envelope.Result.IsSuccessful)
                        {
                            // The result is cast with as, so this relies on a successful envelope
                            // carrying an ActionExecutionGroupDto.
                            var result = envelope.Result.Result as ActionExecutionGroupDto;
                            // TrimEnd keeps a single slash at the join. A ServerUri ending in "/"
                            // and one without it both give the base, then "/snapshot/adcleanup/",
                            // then the group ID.
                            SnapshotUrl = ServerUri.TrimEnd('/') + "/snapshot/adcleanup/" + result.ID.ToString();
                            if (!String.IsNullOrEmpty(SnapshotUrl))
                            {
                                Process.Start(SnapshotUrl);
                            }
                        }
                        else
                        {
                            var current = new Error()
                            {
                                ErrorMessage = "Failed to create snapshot: " + envelope.Result.ErrorMessage
                            };
                            if (!_dictErrors.ContainsKey(current.ErrorMessage))
                                Application.Current.Dispatcher.Invoke(() =>
                                {
                                    _dictErrors[current.ErrorMessage] = current;
                                    Errors.Add(current);
                                });
                        }
                    }
                }
                catch (Exception ex)
                {
                    var current = new Error()
                    {
                        ErrorMessage = "Error creating snapshot: " + ex.Message
                    };
                    if (!_dictErrors.ContainsKey(current.ErrorMessage))
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            _dictErrors[current.ErrorMessage] = current;
                            Errors.Add(current);
                        });
                }
            }
        }


        #endregion Public Constructors

        #region Public Properties

        public IDeviceContextMenuViewModel ContextMenuViewModel { set; get; }

        /// <summary>
        /// Bound command that calls CreateSnapshot. Its CanExecute is fixed to true, so the view
        /// gates it by SnapshotAllowed and ServerConnected.
        /// </summary>
        public Command Snapshot
        {
            get => _snapshot; set
            {
                _snapshot = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Snapshot)));
            }
        }

        /// <summary>
        /// Turned on by whichever completion handler runs second in a Refresh, and turned off when
        /// the next Refresh starts.
        /// </summary>
        public bool SnapshotAllowed
        {
            get => _snapshotAllowed; set
            {
                _snapshotAllowed = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SnapshotAllowed)));
            }
        }

        /// <summary>
        /// Only CheckRmsConnectivity sets this. CreateSnapshot returns without doing anything while
        /// it is false.
        /// </summary>
        public bool ServerConnected
        {
            get => _serverConnected; set
            {
                _serverConnected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ServerConnected)));

            }
        }

        /// <summary>
        /// Set from the URL provider. CreateSnapshot builds the snapshot address from it.
        /// </summary>
        public string ServerUri
        {
            get => _serverUri; set
            {
                _serverUri = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ServerUri)));
            }
        }

        public ICommand SelectionChanged { get; set; }
        public Command ExportCSV { get; set; }

        public bool IsUser { get; set; }

        public bool ResourceIDEnabled { get; set; }

        /// <summary>
        /// Built by RefreshBackground from the collection selection and then extended with the OU
        /// selection. It is sent to the server as the snapshot "Name".
        /// </summary>
        public string AutoSnapshotName
        {
            get => _autoSnapshotName; set
            {
                _autoSnapshotName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AutoSnapshotName)));
            }
        }

        public string SnapshotUrl
        {
            get => _snapshotUrl; set
            {
                _snapshotUrl = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SnapshotUrl)));
            }
        }

        /// <summary>
        /// Set to true once both Refresh actions have been awaited without an exception. It is
        /// never set back to false in this class.
        /// </summary>
        public bool ExportEnabled
        {
            get => _exportEnabled; set
            {
                _exportEnabled = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ExportEnabled)));
            }
        }



        /// <summary>
        /// True whenever one or more rows are selected, as recomputed by SelectionChangedExecute.
        /// </summary>
        public bool SingleDeviceActionsAvailable
        {
            get => _singleDeviceActionsAvailable; set
            {
                _singleDeviceActionsAvailable = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SingleDeviceActionsAvailable)));
            }
        }

        public string SelectedOU { get; set; }
        /// <summary>
        /// Bound selection read by RefreshBackground. When it is empty, Refresh queries only
        /// collection "SMS00001".
        /// </summary>
        public ObservableCollection<CmCollection> SelectedCollections { get; set; } = new ObservableCollection<CmCollection>();

        /// <summary>
        /// Bound selection read by RefreshBackground. When it is empty, Refresh searches the whole
        /// domain from the last entry in OUs.
        /// </summary>
        public ObservableCollection<Ou> SelectedOus { get; set; } = new ObservableCollection<Ou>();

        /// <summary>
        /// Picked by RefreshCollectionsBackground: "SMS00001" when it appears, otherwise the first
        /// collection loaded.
        /// </summary>
        public Collection SelectedCollection
        {
            get => _selectedCollection; set
            {
                _selectedCollection = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedCollection)));
            }
        }

        /// <summary>
        /// Flat list of collections and folders linked by ParentId, as the tree view expects, and
        /// rebuilt on each collection and folder load.
        /// </summary>
        public ObservableCollection<CmCollection> CmCollections { get; set; } = new ObservableCollection<CmCollection>();

        /// <summary>
        /// Merged result rows for the current Refresh. _allDevices holds the same objects by key.
        /// </summary>
        public ObservableCollection<CiObject> Items { get; set; }

        /// <summary>
        /// ExportCsvExecute treats a non-empty list as a sign that a pie chart filter is active.
        /// </summary>
        public ObservableCollection<CiObject> FilteredItems { get; set; }

        public ObservableCollection<CiObject> SelectedItems { get; set; }

        public ObservableCollection<Error> Errors { get; set; } = new ObservableCollection<Error>();

        /// <summary>
        /// Distinguished names from the last OU load. When the load returns nothing, it holds one
        /// root name built from Domain.
        /// </summary>
        public ObservableCollection<string> OUs { get; set; } = new ObservableCollection<string>();

        public ObservableCollection<Collection> Collections { get; set; } = new ObservableCollection<Collection>();

        public string Domain
        {
            get => _domain; set
            {
                _domain = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Domain)));

            }
        }

        public string SiteCode { get; set; }

        public string SmsProvider { get; set; }

        public Command Refresh { get; set; }

        public Command RefreshOUs { get; set; }

        public Command RefreshCollections { get; set; }

        /// <summary>
        /// Re-entry guard for Refresh. It is set true at the start and cleared either by the second
        /// completion handler or by the catch block.
        /// </summary>
        public bool Executing
        {
            get => _executing; set
            {
                _executing = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Executing)));
            }
        }

        #endregion Public Properties

        #region Public Methods

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// When a filter is active (FilteredItems non-empty), Yes exports the filtered rows, No
        /// exports all rows and Cancel aborts. With no filter, the user confirms exporting
        /// everything. Nothing is written if the save dialog is cancelled.
        /// </summary>
        private void ExportCsvExecute()
        {
            if (FilteredItems.Count > 0)
            {
                // Filtering
                string csv;
                var result = MessageBox.Show("You are currently filtering data based on pie chart segment. Would you like to export just the filtered data?", "Export Filtered Data Only?", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                if (result == MessageBoxResult.Yes)
                {
                    csv = FilteredItems.GenerateCSV();

                }
                else if (result == MessageBoxResult.No)
                {
                    csv = Items.GenerateCSV();
                }
                else
                {
                    return;
                }
                var dialog = new SaveFileDialog
                {
                    Title = "Export to CSV",
                    Filter = "CSV File (*.csv)|*.csv"
                };
                // ShowDialog returns a nullable bool, and the cast turns a confirmed dialog into
                // true.
                if ((bool)dialog.ShowDialog())
                {
                    // File.WriteAllText replaces any existing file at the chosen path.
                    System.IO.File.WriteAllText(dialog.FileName, csv);
                }
            }
            else
            {
                var result = MessageBox.Show("No items are filtered by the pie charts. Would you like to save all of the data?", "Are you sure?", MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
                if (result == MessageBoxResult.No)
                {
                    return;
                }
                var csv = Items.GenerateCSV();
                var dialog = new SaveFileDialog
                {
                    Title = "Export to CSV",
                    Filter = "CSV File (*.csv)|*.csv"
                };
                if ((bool)dialog.ShowDialog())
                {
                    // Same save path as the filtered branch, always with the full Items list.
                    System.IO.File.WriteAllText(dialog.FileName, csv);
                }
            }
        }

        /// <summary>
        /// Adds the ID as text only if it is not already in the list, so a repeated completion
        /// event for one job is stored once.
        /// </summary>
        private void PreserveJobIds(Guid jobId)
        {
            if (!_jobIds.Contains(jobId.ToString()))
                _jobIds.Add(jobId.ToString());
        }

        /// <summary>
        /// Same add-once rule as PreserveJobIds, for OU listing jobs.
        /// </summary>
        private void PreserveAdJobIds(Guid jobId)
        {
            if (!_adJobIds.Contains(jobId.ToString()))
                _adJobIds.Add(jobId.ToString());
        }

        /// <summary>
        /// Same add-once rule as PreserveJobIds, for collection and folder listing jobs.
        /// </summary>
        private void PreserveCollectionJobIds(Guid jobId)
        {
            if (!_collectionJobIds.Contains(jobId.ToString()))
                _collectionJobIds.Add(jobId.ToString());
        }

        /// <summary>
        /// Expects the grid's selected items as an IList and replaces SelectedItems with them. Each
        /// entry goes through an as cast to CiObject.
        /// </summary>
        private void SelectionChangedExecute(object parameter)
        {
            var list = parameter as IList;
            SelectedItems.Clear();
            foreach (var item in list)
            {
                SelectedItems.Add(item as CiObject);
            }

            // One or more selected rows is enough to enable device actions.
            SingleDeviceActionsAvailable = SelectedItems.Count >= 1;
        }

        /// <summary>
        /// Aborts a load still running, then starts a fresh background thread. Stale events from
        /// the older client are also filtered by the generation check in
        /// RefreshCollectionsFoldersBackground.
        /// </summary>
        private void RefreshCollectionsFolders()
        {
            if (_refreshCollectionsFoldersThread != null && _refreshCollectionsFoldersThread.IsAlive)
                _refreshCollectionsFoldersThread.Abort();
            _refreshCollectionsFoldersThread = new Thread(RefreshCollectionsFoldersBackground)
            {
                IsBackground = true
            };
            _refreshCollectionsFoldersThread.Start();
        }

        /// <summary>
        /// On the dispatcher it takes a new generation number and clears the old tree and its job
        /// IDs. It then runs "GetSiteDeviceCollectionsWithFolders", and the results arrive through
        /// progress events rather than the awaited return value. For example, if a second load
        /// starts while the first is running, the first gets 1 and the second 2; events from the
        /// first client then find _collectionsFoldersGeneration at 2, not 1, and are dropped.
        /// </summary>
        private async void RefreshCollectionsFoldersBackground()
        {
            var generation = 0;
            Application.Current.Dispatcher.Invoke(() =>
            {
                // Incremented inside the same dispatcher call that clears the list, so no event
                // from the new client can pass the check before the list is empty.
                generation = ++_collectionsFoldersGeneration;
                CmCollections.Clear();
                _collectionJobIds.Clear();
            });
            try
            {
                var siteServerClient = _clientFactory.CreateClient();
                // Progress and completion are gated by the captured generation, while errors are
                // not, so errors from an older load still reach Errors.
                siteServerClient.ActionProgress += (s, args) => Application.Current.Dispatcher.Invoke(() => { if (generation == _collectionsFoldersGeneration) CollectionsFoldersClient_ActionProgress(s, args); });
                siteServerClient.ActionComplete += (s, args) => Application.Current.Dispatcher.Invoke(() => { if (generation == _collectionsFoldersGeneration) CollectionsFoldersClient_ActionComplete(s, args); });
                siteServerClient.ActionError += CollectionsFoldersClient_ActionError;
                var action = new ObvilixAction
                {
                    Plugin = "ConfigMgrServer",
                    Name = "GetSiteDeviceCollectionsWithFolders",
                    Parameters = new List<Dictionary<string, object>>()
                    {
                        new Dictionary<string, object> {
                            { "SiteCode", SiteCode },
                            { "SmsProvider", SmsProvider }
                        }
                    }
                };
                // The await only decides when the method ends. Each collection or folder reaches
                // CmCollections through the ActionProgress handler above.
                await siteServerClient.RunAction(action.Plugin, action.Name, (List<Dictionary<string, object>>)action.Parameters);
            }
            catch (Exception ex)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    var current = new Error()
                    {
                        ErrorMessage = ex.Message
                    };
                    if (!_dictErrors.ContainsKey(current.ErrorMessage))
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            _dictErrors[current.ErrorMessage] = current;
                            Errors.Add(current);
                        });
                });
            }
        }

        private void CollectionsFoldersClient_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                var current = new Error()
                {
                    ErrorMessage = e.ErrorMessage
                };
                if (!_dictErrors.ContainsKey(current.ErrorMessage))
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        _dictErrors[current.ErrorMessage] = current;
                        Errors.Add(current);
                    });
            });
        }

        /// <summary>
        /// Runs on the dispatcher through the gated lambda, so only the current load's job ID is
        /// kept.
        /// </summary>
        private void CollectionsFoldersClient_ActionComplete(object sender, ObvilixActionCompleteEventArgs e)
        {
            PreserveCollectionJobIds(e.JobId);
        }

        /// <summary>
        /// Converts each CollectionFolder result into a tree node. Folder nodes get a folder image
        /// from this assembly's resources, and collection nodes keep the default Icon.
        /// </summary>
        private void CollectionsFoldersClient_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var current = e.Result as CollectionFolder;
            Application.Current.Dispatcher.Invoke(() =>
                {
                    var cmCollection = new CmCollection()
                    {
                        Name = current.Name,
                        Id = current.Id,
                        ParentId = current.ParentId,
                        Type = current.Type
                    };
                    if (cmCollection.Type == CmObjectType.Folder)
                    {
                        cmCollection.Icon = @"pack://application:,,,/Obvilix.RightClickTools.ConsoleExtension;component/Resources/folder.png";
                    }
                    CmCollections.Add(cmCollection);
                });
        }

        /// <summary>
        /// Same abort-and-restart pattern as RefreshCollectionsFolders, for the OU list.
        /// </summary>
        private void RefreshOusExecute()
        {
            if (_refreshOusThread != null && _refreshOusThread.IsAlive)
                _refreshOusThread.Abort();
            _refreshOusThread = new Thread(RefreshOusBackground)
            {
                IsBackground = true
            };
            _refreshOusThread.Start();
        }

        /// <summary>
        /// Same generation scheme as RefreshCollectionsFoldersBackground. It runs "GetADContainers"
        /// for Domain with Recurse true and IncludeAdvancedFeatures false, and each container's
        /// distinguished name is added to OUs through progress events.
        /// </summary>
        private async void RefreshOusBackground()
        {
            var generation = 0;
            Application.Current.Dispatcher.Invoke(() =>
            {
                generation = ++_ouGeneration;
                OUs.Clear();
                _adJobIds.Clear();
            });
            try
            {
                var adClient = _clientFactory.CreateClient();
                // Only progress and completion are generation-gated. RefreshOusClient_ActionError
                // reports errors from every client, including superseded ones.
                adClient.ActionProgress += (s, args) => Application.Current.Dispatcher.Invoke(() => { if (generation == _ouGeneration) RefreshOus_ActionProgress(s, args); });
                adClient.ActionComplete += (s, args) => Application.Current.Dispatcher.Invoke(() => { if (generation == _ouGeneration) RefreshOus_ActionComplete(s, args); });
                adClient.ActionError += RefreshOusClient_ActionError;
                var action = new ObvilixAction
                {
                    Plugin = "ActiveDirectory",
                    Name = "GetADContainers",
                    Parameters = new List<Dictionary<string, object>>()
                    {
                        new Dictionary<string, object> {
                            { "Domain", Domain } ,
                            { "Recurse", true },
                            { "IncludeAdvancedFeatures",  false }
                        }
                    }
                };
                await adClient.RunAction(action.Plugin, action.Name, (List<Dictionary<string, object>>)action.Parameters);
            }
            catch (Exception ex)
            {
                Application.Current.Dispatcher.Invoke(() =>
                 {
                     var current = new Error()
                     {
                         ErrorMessage = ex.Message
                     };
                     if (!_dictErrors.ContainsKey(current.ErrorMessage))
                         Application.Current.Dispatcher.Invoke(() =>
                         {
                             _dictErrors[current.ErrorMessage] = current;
                             Errors.Add(current);
                         });
                 });
            }
        }

        private void RefreshOusClient_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                var current = new Error()
                {
                    ErrorMessage = e.ErrorMessage
                };
                if (!_dictErrors.ContainsKey(current.ErrorMessage))
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        _dictErrors[current.ErrorMessage] = current;
                        Errors.Add(current);
                    });
            });
        }

        /// <summary>
        /// If the listing finished without returning any container, it builds the domain root from
        /// Domain so that Refresh, which returns early on an empty OUs and reads its last entry,
        /// can still run. Example: Domain "a.b.c" is split into "a", "b" and "c", giving
        /// "DC=a,DC=b,DC=c," before the trailing comma is trimmed.
        /// </summary>
        private void RefreshOus_ActionComplete(object sender, ObvilixActionCompleteEventArgs e)
        {
            PreserveAdJobIds(e.JobId);
            if (OUs.Count == 0)
            {
                string ou = string.Empty;
                foreach (var item in Domain.Split('.'))
                {
                    ou += "DC=" + item + ",";
                }

                ou = ou.TrimEnd(',');
                OUs.Add(ou);
            }
        }

        /// <summary>
        /// Adds names in arrival order. RefreshBackground takes the last one added as the AD path
        /// when no OU is selected, and derives the domain from its DC= parts.
        /// </summary>
        private void RefreshOus_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var current = e.Result as ADContainer;
            Application.Current.Dispatcher.Invoke(() =>
            {
                OUs.Add(current.DistinguishedName);
            });
        }

        /// <summary>
        /// Same abort-and-restart pattern, for the flat collection list used by Collections.
        /// </summary>
        private void RefreshCollectionsNoFolders()
        {
            if (_refreshCollectionsThread != null && _refreshCollectionsThread.IsAlive)
                _refreshCollectionsThread.Abort();
            _refreshCollectionsThread = new Thread(RefreshCollectionsBackground)
            {
                IsBackground = true
            };
            _refreshCollectionsThread.Start();
        }

        /// <summary>
        /// Unlike the folder load, this reads results from the envelopes returned by the awaited
        /// RunAction rather than from progress events, and it has no generation check. Each
        /// Collection is added on the dispatcher, and "SMS00001" becomes the selected collection
        /// when it is present.
        /// </summary>
        private async void RefreshCollectionsBackground()
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                Collections.Clear();
            });
            try
            {
                var siteServerClient = _clientFactory.CreateClient();
                var action = new ObvilixAction
                {
                    Plugin = "ConfigMgrServer",
                    Name = "GetAllDeviceCollections",
                    Parameters = new List<Dictionary<string, object>>()
                    {
                        new Dictionary<string, object> {
                            { "SiteCode", SiteCode },
                            { "SmsProvider", SmsProvider }
                        }
                    }
                };
                var envelopes = await siteServerClient.RunAction(action.Plugin, action.Name, (List<Dictionary<string, object>>)action.Parameters);

                foreach (var envelope in envelopes)
                {
                    if (envelope.Result.IsSuccessful)
                    {
                        var result = envelope.Result.Result as Collection;
                        if (result != null)
                        {
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                Collections.Add(result);
                                // auto select all Systems
                                if (result.ID == "SMS00001")
                                {
                                    SelectedCollection = result;
                                }
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    var current = new Error()
                    {
                        ErrorMessage = ex.Message
                    };
                    if (!_dictErrors.ContainsKey(current.ErrorMessage))
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            _dictErrors[current.ErrorMessage] = current;
                            Errors.Add(current);
                        });
                });
            }
            // Fallback when "SMS00001" did not come back: the first loaded collection is selected.
            if (SelectedCollection == null && Collections.Count > 0)
                SelectedCollection = Collections[0];
        }

        /// <summary>
        /// Starts a new thread on every call without aborting earlier ones. Overlapping runs are
        /// held off by the Executing check inside RefreshBackground.
        /// </summary>
        private void RefreshExecute()
        {
            new Thread(RefreshBackground)
            {
                IsBackground = true
            }.Start();
        }

        /// <summary>
        /// Resets the merge state, queries the chosen collections, then the chosen OUs, and builds
        /// AutoSnapshotName along the way. Completion is tracked by the event handlers rather than
        /// by the awaits: Executing and SnapshotAllowed change only when both completion events
        /// have fired.
        /// </summary>
        private async void RefreshBackground()
        {
            try
            {
                _logger.LogDebug("Refresh() - Start");


                // Executing stays true from the start of one run until its second completion
                // handler (or the catch) clears it, so a click during that time only logs and
                // returns.
                if (Executing)
                {
                    _logger.LogDebug("Refresh() - Already executing, returning");
                    return;
                }

                // With no OU loaded there is no path to search, and the later OUs[OUs.Count - 1]
                // would have no element, so the run stops before changing any state.
                if (OUs.Count == 0)
                {
                    return;
                }
                // Both flags are reset before either action starts, so a completion event from
                // this run cannot see a true flag left over from the previous run.
                _adComplete = false;
                _sccmComplete = false;
                Executing = true;
                SnapshotAllowed = false;

                // Cleared on the dispatcher because Items and Errors are bound. _allDevices is
                // cleared in the same call, so old keys cannot absorb new rows.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    Items.Clear();
                    Errors.Clear();
                    _jobIds.Clear();
                    _actions.Clear();
                    _allDevices.Clear();
                    _jobIds.Clear();
                    _dictErrors.Clear();
                });

                // These handlers are not generation-gated. They feed _allDevices and the
                // completion flags of whatever run is current.
                var siteServerClient = _clientFactory.CreateClient();
                siteServerClient.ActionProgress += SccmClient_ActionProgress;
                siteServerClient.ActionComplete += SccmClient_ActionComplete;
                siteServerClient.ActionError += SccmClient_ActionError;
                var configMgrAction = new ObvilixAction
                {
                    Plugin = "ConfigMgrServer",
                    Name = "GetDeviceCollectionMembers"
                };
                // select all systems collection
                if (SelectedCollections.Count < 1)
                {
                    // With no collection selected, a single parameter set asks for collection
                    // "SMS00001", which the snapshot name calls All Systems.
                    configMgrAction.Parameters = new List<Dictionary<string, object>>()
                    {
                        new Dictionary<string, object> {
                            { "SmsProvider", SmsProvider },
                            { "SiteCode", SiteCode },
                            { "CollectionID", "SMS00001" }
                        }
                    };
                    AutoSnapshotName = "All Systems collection in " + SiteCode + " site";
                }
                else // run collection job
                {
                    // Each selected item of type Collection adds one parameter set, and folder
                    // entries add none. The snapshot name below is still based on the full
                    // SelectedCollections count.
                    foreach (var collection in SelectedCollections)
                    {
                        if (collection.Type == CmObjectType.Collection)
                        {
                            ((List<Dictionary<string, object>>)configMgrAction.Parameters).Add(new Dictionary<string, object> {
                                { "SmsProvider", SmsProvider },
                                { "SiteCode", SiteCode } ,
                                { "CollectionID", collection.Id }
                            });
                        }
                    }
                    // Snapshot name by count: one gives "X collection in S site", two "X and Y
                    // collections in S site", three "X, Y, and Z collections in S site", and four
                    // or more "N collections in S site".
                    if (SelectedCollections.Count > 3)
                    {
                        AutoSnapshotName = SelectedCollections.Count + " collections in " + SiteCode + " site";
                    }
                    else if (SelectedCollections.Count == 3)
                    {
                        AutoSnapshotName = SelectedCollections[0].Name + ", " + SelectedCollections[1].Name + ", and " + SelectedCollections[2].Name + " collections in " + SiteCode + " site";
                    }
                    else if (SelectedCollections.Count == 2)
                    {
                        AutoSnapshotName = SelectedCollections[0].Name + " and " + SelectedCollections[1].Name + " collections in " + SiteCode + " site";
                    }
                    else if (SelectedCollections.Count == 1)
                    {
                        AutoSnapshotName = SelectedCollections[0].Name + " collection in " + SiteCode + " site";
                    }
                }

                _logger.LogDebug("Refresh() - Running ConfigMgr Server action");
                // The AD action starts only after this await returns. The AD progress handler
                // merges into entries that SccmClient_ActionProgress has added to _allDevices.
                await siteServerClient.RunAction(configMgrAction.Plugin, configMgrAction.Name, (List<Dictionary<string, object>>)configMgrAction.Parameters);
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // Recorded on the dispatcher after the run, so _actions lists exactly what
                    // this Refresh sent, for the snapshot.
                    _actions.Add(configMgrAction);
                });

                var adClient = _clientFactory.CreateClient();
                var adAction = new ObvilixAction
                {
                    Plugin = "ActiveDirectory",
                    Name = "GetADComputers"
                };

                // Builds the domain name from the DC= parts of the last OU entry. Example:
                // "OU=X,DC=a,DC=b" gives "a.b." and then "a.b" once the trailing dot is removed.
                // An entry with no DC= part leaves domain empty, and Remove then throws into the
                // catch below.
                var ou = OUs[OUs.Count - 1];
                string domain = string.Empty;
                foreach (var item in ou.Split(','))
                {
                    if (item.StartsWith("DC="))
                    {
                        domain += item.Replace("DC=", string.Empty) + ".";
                    }
                }
                domain = domain.Remove(domain.Length - 1, 1);
                // select entire domain
                if (SelectedOus.Count < 1)
                {
                    ((List<Dictionary<string, object>>)adAction.Parameters).Add(
                    new Dictionary<string, object> {
                        { "Domain", domain },
                        { "ADPath", ou }
                    });

                    // Whole-domain searches append the domain to the name built from the
                    // collection part.
                    AutoSnapshotName += " and " + domain + " Domain";
                }
                else
                {
                    // find top selection so we don't enumerate a containter twice
                    var listDNs = new List<string>();
                    // Collects every selected distinguished name, so the next loop can check
                    // parents against it.
                    foreach (var item in SelectedOus)
                    {
                        listDNs.Add(item.DistinguishedName);
                    }
                    // An OU whose Parent is also selected is left out, because its parent's
                    // parameter set already covers that container. Only the direct parent is
                    // checked. Example: selecting A and its child B sends only A; selecting A and
                    // a grandchild C without C's parent sends both.
                    foreach (var item in SelectedOus)
                    {
                        if (!listDNs.Contains(item.Parent))
                        {
                            ((List<Dictionary<string, object>>)adAction.Parameters).Add(
                            new Dictionary<string, object> {
                                { "Domain", item.Domain },
                                { "ADPath", item.DistinguishedName }
                            });
                        }
                    }
                    // Same naming scheme as the collection part, appended with " and " and ending
                    // in the derived domain.
                    if (SelectedOus.Count > 3)
                    {
                        AutoSnapshotName += " and " + SelectedOus.Count + " OUs in " + domain + " Domain";
                    }
                    else if (SelectedOus.Count == 3)
                    {
                        AutoSnapshotName += " and " + SelectedOus[0].Name + ", " + SelectedOus[1].Name + ", and " + SelectedOus[2].Name + " OUs in " + domain + " Domain";
                    }
                    else if (SelectedOus.Count == 2)
                    {
                        AutoSnapshotName += " and " + SelectedOus[0].Name + " and " + SelectedOus[1].Name + " OUs in " + domain + " Domain";
                    }
                    else if (SelectedOus.Count == 1)
                    {
                        AutoSnapshotName += " and " + SelectedOus[0].Name + " OU in " + domain + " Domain";
                    }

                }
                // Handlers are attached just before the run, after all parameters are built, so
                // every event from this client belongs to this Refresh.
                adClient.ActionProgress += AdClient_ActionProgress;
                adClient.ActionComplete += AdClient_ActionComplete;
                adClient.ActionError += AdClient_ActionError;
                _logger.LogDebug("Refresh() - Running Active Directory action");
                await adClient.RunAction(adAction.Plugin, adAction.Name, (List<Dictionary<string, object>>)adAction.Parameters);
                Application.Current.Dispatcher.Invoke(() =>
                {
                    _actions.Add(adAction);
                });
                _logger.LogDebug("Refresh() - Complete");
                // Reached only when both awaits returned without throwing. Export then stays
                // available for later runs.
                ExportEnabled = true;

            }
            catch (Exception ex)
            {
                // Any failure in this run, including the empty-domain case above, is logged and
                // reported as a deduplicated error.
                _logger.LogError(ex, "Refresh()");
                Application.Current.Dispatcher.Invoke(() =>
                {
                    var current = new Error()
                    {
                        ErrorMessage = ex.Message
                    };
                    if (!_dictErrors.ContainsKey(current.ErrorMessage))
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            _dictErrors[current.ErrorMessage] = current;
                            Errors.Add(current);
                        });
                });
                // The only place a failed run clears Executing, which releases the re-entry guard
                // when the completion handlers will not.
                Executing = false;
            }
        }

        /// <summary>
        /// Deduplicates AD action errors by message on the dispatcher, like the other error
        /// handlers.
        /// </summary>
        private void AdClient_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                var current = new Error()
                {
                    ErrorMessage = e.ErrorMessage
                };
                if (!_dictErrors.ContainsKey(current.ErrorMessage))
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        _dictErrors[current.ErrorMessage] = current;
                        Errors.Add(current);
                    });
            });
        }

        /// <summary>
        /// Same deduplicated error path as AdClient_ActionError, for the ConfigMgr action.
        /// </summary>
        private void SccmClient_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                var current = new Error()
                {
                    ErrorMessage = e.ErrorMessage
                };
                if (!_dictErrors.ContainsKey(current.ErrorMessage))
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        _dictErrors[current.ErrorMessage] = current;
                        Errors.Add(current);
                    });
            });
        }

        /// <summary>
        /// Marks the ConfigMgr side done and recomputes Executing from both flags. Example: if
        /// ConfigMgr completes first, Executing = !true || !false = true; when AD completes, it
        /// becomes false and SnapshotAllowed turns on.
        /// </summary>
        private void SccmClient_ActionComplete(object sender, ObvilixActionCompleteEventArgs e)
        {
            _sccmComplete = true;
            Executing = !_sccmComplete || !_adComplete;
            PreserveJobIds(e.JobId);
            if (_sccmComplete && _adComplete)
                SnapshotAllowed = true;
        }

        /// <summary>
        /// Turns each SMS_R_System result into an Sccm row. The key is the upper-cased
        /// distinguished name when there is one, otherwise the upper-cased computer name, which
        /// lets the AD handler match either way. The lock serialises access to _allDevices with the
        /// AD handler. For a key already present, the first record is kept and later ones are
        /// dropped.
        /// </summary>
        private void SccmClient_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var current = e.Result as SMS_R_System;
            lock (_allDevices)
            {
                if (!string.IsNullOrEmpty(current.DistinguishedName))
                {
                    var sccmObject = new CiObject()
                    {
                        Name = current.ComputerName,
                        SccmClientInstalled = current.Client.HasValue ? current.Client.Value.ToString() : null,
                        SccmDistinguishedName = current.DistinguishedName,
                        SccmDomain = current.FullDomainName,
                        SccmLastLogonTimestamp = current.LastLogonTimestamp,
                        SccmLastLogonUserName = current.LastLogonUserName,
                        SccmLastLogonUserDomain = current.LastLogonUserDomain,
                        SccmOperatingSystem = current.OperatingSystemNameandVersion,
                        SccmResourceId = current.ResourceID,
                        SccmIpAddress = current.IpAddress,
                        Type = CiObjectType.Sccm,
                        SccmLastCheckinTime = null
                    };
                    // Last check-in is the latest AgentTime value. The null test picks the first
                    // value, because a comparison with a null nullable is false. Example: [t1, t3,
                    // t2] gives t1, then t3, then stays t3.
                    if (current.AgentTime != null)
                    {
                        foreach (var item in current.AgentTime)
                        {
                            if (item > sccmObject.SccmLastCheckinTime || sccmObject.SccmLastCheckinTime == null)
                            {
                                sccmObject.SccmLastCheckinTime = item;
                            }
                        }
                    }

                    // Items is updated through the dispatcher while _allDevices is updated inside
                    // the lock, so a row is added to the view only once per key.
                    if (!_allDevices.ContainsKey(current.DistinguishedName.ToUpper()))
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            Items.Add(sccmObject);
                        });
                        _allDevices.Add(current.DistinguishedName.ToUpper(), sccmObject);
                    }
                }
                else
                {
                    // Same mapping as the branch above, for records without a distinguished name.
                    var sccmObject = new CiObject()
                    {
                        Name = current.ComputerName,
                        SccmClientInstalled = current.Client.HasValue ? current.Client.Value.ToString() : null,
                        SccmDistinguishedName = current.DistinguishedName,
                        SccmDomain = current.FullDomainName,
                        SccmLastLogonTimestamp = current.LastLogonTimestamp,
                        SccmLastLogonUserName = current.LastLogonUserName,
                        SccmLastLogonUserDomain = current.LastLogonUserDomain,
                        SccmOperatingSystem = current.OperatingSystemNameandVersion,
                        SccmResourceId = current.ResourceID,
                        SccmIpAddress = current.IpAddress,
                        Type = CiObjectType.Sccm,
                        SccmLastCheckinTime = null
                    };
                    if (current.AgentTime != null)
                    {
                        foreach (var item in current.AgentTime)
                        {
                            if (item > sccmObject.SccmLastCheckinTime || sccmObject.SccmLastCheckinTime == null)
                            {
                                sccmObject.SccmLastCheckinTime = item;
                            }
                        }
                    }
                    // Keyed by computer name here, which the second branch of
                    // AdClient_ActionProgress looks up.
                    if (!_allDevices.ContainsKey(current.ComputerName.ToUpper()))
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            Items.Add(sccmObject);
                        });
                        _allDevices.Add(current.ComputerName.ToUpper(), sccmObject);
                    }

                }
            }
        }

        /// <summary>
        /// Mirror of SccmClient_ActionComplete for the AD side. Whichever handler runs second
        /// clears Executing and enables snapshots.
        /// </summary>
        private void AdClient_ActionComplete(object sender, ObvilixActionCompleteEventArgs e)
        {
            _adComplete = true;
            Executing = !_sccmComplete || !_adComplete;
            PreserveJobIds(e.JobId);
            if (_sccmComplete && _adComplete)
                SnapshotAllowed = true;
        }

        /// <summary>
        /// Merges each AD computer into _allDevices. A distinguished-name match, or failing that a
        /// computer-name match, fills in the AD fields of the existing row and marks it Both;
        /// otherwise a new ActiveDirectory row is keyed by distinguished name. Example: ConfigMgr
        /// reported "PC1" with no distinguished name, so it is keyed "PC1"; AD then reports "pc1"
        /// with a distinguished name, the first lookup misses, the second hits, and the row becomes
        /// Both.
        /// </summary>
        private void AdClient_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var current = e.Result as ADComputer;
            lock (_allDevices)
            {
                if (_allDevices.ContainsKey(current.DistinguishedName.ToUpper()))
                {
                    // The index uses the original casing, and the case-insensitive comparer still
                    // finds the upper-cased key. The row's fields are changed on the dispatcher
                    // because the row is bound.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        _allDevices[current.DistinguishedName].Type = CiObjectType.Both;
                        _allDevices[current.DistinguishedName].AdCreated = current.WhenCreated;
                        _allDevices[current.DistinguishedName].ADDomain = current.Domain;
                        _allDevices[current.DistinguishedName].AdDistinguishedName = current.DistinguishedName;
                        _allDevices[current.DistinguishedName].AdOperatingSystem = current.OperatingSystem;
                        _allDevices[current.DistinguishedName].AdOperatingSystemVersion = current.OperatingSystemVersion;
                        _allDevices[current.DistinguishedName].AdPasswordLastSet = current.LastPasswordSet;
                        _allDevices[current.DistinguishedName].AdLastLogonTimestamp = current.LastLogonTimestamp;
                    });
                }
                else if (_allDevices.ContainsKey(current.ComputerName.ToUpper()))
                {
                    // Same field merge as the branch above, found through the computer-name key.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        _allDevices[current.ComputerName].Type = CiObjectType.Both;
                        _allDevices[current.ComputerName].AdCreated = current.WhenCreated;
                        _allDevices[current.ComputerName].ADDomain = current.Domain;
                        _allDevices[current.ComputerName].AdDistinguishedName = current.DistinguishedName;
                        _allDevices[current.ComputerName].AdOperatingSystem = current.OperatingSystem;
                        _allDevices[current.ComputerName].AdOperatingSystemVersion = current.OperatingSystemVersion;
                        _allDevices[current.ComputerName].AdPasswordLastSet = current.LastPasswordSet;
                        _allDevices[current.ComputerName].AdLastLogonTimestamp = current.LastLogonTimestamp;
                    });
                }
                else
                {
                    // Devices seen only in AD get a new row with just the AD fields filled in.
                    var adObject = new CiObject()
                    {
                        Name = current.ComputerName,
                        AdCreated = current.WhenCreated,
                        ADDomain = current.Domain,
                        AdDistinguishedName = current.DistinguishedName,
                        AdLastLogonTimestamp = current.LastLogonTimestamp,
                        AdOperatingSystem = current.OperatingSystem,
                        AdOperatingSystemVersion = current.OperatingSystemVersion,
                        AdPasswordLastSet = current.LastPasswordSet,
                        Type = CiObjectType.ActiveDirectory
                    };
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        Items.Add(adObject);
                    });
                    _allDevices.Add(current.DistinguishedName.ToUpper(), adObject);
                }
            }
        }

        /// <summary>
        /// Aborts a demo still running and starts a new background thread that fills Items with
        /// sample rows.
        /// </summary>
        public void RunDemo()
        {
            if (_demoBackground != null && _demoBackground.IsAlive)
                _demoBackground.Abort();
            _demoBackground = new Thread(RunDemoBackground)
            {
                IsBackground = true
            };
            _demoBackground.Start();
        }

        /// <summary>
        /// Adds 100 sample devices named "Device0" to "Device99", one every 100 ms, through the
        /// dispatcher. AdCreated is a random whole number of days after a fixed start date, up to
        /// today. The type comes from a non-negative random number mod 3: 0 gives ActiveDirectory,
        /// 1 gives Sccm and 2 gives Both.
        /// </summary>
        private void RunDemoBackground()
        {
            DateTime start = new DateTime(1995, 1, 1);
            int range = (DateTime.Today - start).Days;
            for (var i = 0; i < 100; i++)
            {
                var name = "Device" + i;
                Random rand = new Random();
                var randomInt = rand.Next();
                Application.Current.Dispatcher.Invoke(() =>
                {
                    Items.Add(new CiObject()
                    {
                        AdDistinguishedName = "CN=" + name + ",CN=Computers,DC=Demo,DC=local",
                        AdCreated = start.AddDays(rand.Next(range)),
                        Name = name,
                        SccmClientInstalled = "0",
                        SccmDistinguishedName = "CN=" + name + ",CN=Computers,DC=Demo,DC=local",
                        SccmDomain = "demo.local",
                        AdPasswordLastSet = DateTime.Now.AddDays(rand.Next(range)),
                        Type = (randomInt % 3 == 0 ? CiObjectType.ActiveDirectory : (randomInt % 3 == 1 ? CiObjectType.Sccm : CiObjectType.Both))
                    });
                });
                Thread.Sleep(100);
            }
        }

        #endregion Private Methods
    }
}
