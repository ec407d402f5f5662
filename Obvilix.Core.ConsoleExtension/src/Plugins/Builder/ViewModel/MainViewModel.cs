/*
 * Backs a WPF editor for the builder actions of one menu category. It loads that category's saved
 * actions through a client on background threads, and lets the user select, create, remove, import
 * and save them. Each loaded action arrives through the client's ActionProgress event and is added
 * to SavedActions on the UI dispatcher. Selecting an action hooks its PropertyChanged to track
 * unsaved edits, raises RequestLoad, and rebuilds AvailableInputParameters for the action's type
 * through UpdateType. Save, import, export, help and community-hub commands only raise events, so
 * a handler outside this class does that work and can call back into the public SaveGraph,
 * ImportGraph, ExportGraph and ConvertToBuilderAction.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Menu;
using Obvilix.Core.ConsoleExtension.Properties;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.LicenseManager;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        private readonly ILogger<MainViewModel> _logger;
        private ConsoleActionViewModel _selectedAction;
        /// <summary>
        /// Public factory; every load, delete and save creates a fresh client from it and
        /// subscribes to that client's events.
        /// </summary>
        public IObvilixClientFactory ClientFactory;
        /// <summary>
        /// Menu category string. Parsed as MenuType to decide which action types are listed and
        /// created, and passed to ToBuilderAction when exporting or saving.
        /// </summary>
        private readonly string _category;

        private object _selectedGraphItem;
        private readonly IUiDispatcher _uiDispatcher;
        
        private bool _initializing;
        /// <summary>
        /// Set by the load client's error and communication-failure events and by exceptions during
        /// loading. Read after loading to choose between an error message and importing demo
        /// actions.
        /// </summary>
        private bool _loadClientError;
        private string _helpUrl;
        private string _communityHubUrl;

        public PluginTreeViewModel PluginTreeViewModel { get; set; }
        /// <summary>
        /// RemoveAction and Save start disabled because nothing is selected yet; the SelectedAction
        /// setter enables them. The given inputParameters become ConstructorInputParameters, which
        /// are copied for Generic actions and checked for a ResourceID entry when a new action is
        /// created.
        /// </summary>
        public MainViewModel(string category, 
            List<InputParameterBuilder> inputParameters,
            IObvilixClientFactory clientFactory, 
            IUiDispatcher uiDispatcher,
            ILogger<MainViewModel> logger)
        {
            ClientFactory = clientFactory;
            PluginTreeViewModel = new PluginTreeViewModel(clientFactory);
            _category = category;
            _uiDispatcher = uiDispatcher;
            NewAction = new Command(NewActionInternal, true); 
            RemoveAction = new Command(RemoveActionInternal, false);
            Import = new Command(ImportInternal, true);
            Export = new Command(ExportInternal, true);
            Save = new Command(SaveInternal, false);
            Help = new Command(HelpInternal, true);
            CommunityHub = new Command(CommunityHubInternal, true);
            _logger = logger;

            ConstructorInputParameters = new ObservableCollection<InputParameterBuilder>(inputParameters);
            AvailableInputParameters = new ObservableCollection<InputParameterBuilder>();
            SavedActions = new ObservableCollection<ConsoleActionViewModel>();

            // Three translated display names. NewActionInternal uses the first as the default view
            // type for new actions.
            ViewTypes = new ObservableCollection<string>(
                [
                    TranslationConverter.GetTranslation("TwoGridResults"),
                    TranslationConverter.GetTranslation("SingleGridResults"),
                    TranslationConverter.GetTranslation("TabbedResults")
                ]
            );
            
            // Sorting the default collection view makes bound controls show actions by Name, then
            // Type. SavedActions itself keeps insertion order, so SavedActions[0] later means the
            // first action added, not the first one shown.
            ICollectionView savedActionsView = CollectionViewSource.GetDefaultView(SavedActions);
            savedActionsView.SortDescriptions.Clear();
            savedActionsView.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
            savedActionsView.SortDescriptions.Add(new SortDescription("Type", ListSortDirection.Ascending));

            // Templates for user-defined input parameters, one per supported value type. Each one
            // has a single ValueProvider, except String, which offers two allowed providers (a
            // list and a single string) to choose between.
            AvailableCustomInputParameters.Add(new InputParameterBuilder()
            {
                Name = "Boolean",
                Type = typeof(bool),
                Custom = true,
                ValueProvider = new CustomBoolParameterValueProvider()
            });
            AvailableCustomInputParameters.Add(new InputParameterBuilder()
            {
                Name = "DateTime", 
                Type = typeof(DateTime),
                Custom = true,
                ValueProvider = new CustomDateTimeParameterValueProvider()
            });
            AvailableCustomInputParameters.Add(new InputParameterBuilder()
            {
                Name = "Integer", 
                Type = typeof(int),
                Custom = true,
                ValueProvider =  new CustomIntegerParameterValueProvider()
            });
            AvailableCustomInputParameters.Add(new InputParameterBuilder()
            {
                Name = "String", 
                Type = typeof(string),
                Custom = true,
                AllowedValueProviders =  new ObservableCollection<IInputValueProvider>()
                {
                    new CustomStringListParameterValueProvider(),
                    new CustomStringParameterValueProvider()
                }
            });
            AvailableCustomInputParameters.Add(new InputParameterBuilder()
            {
                Name = "TimeSpan", 
                Type = typeof(TimeSpan),
                Custom = true,
                ValueProvider = new CustomTimeSpanParameterValueProvider()
            });
        }

        /// <summary>
        /// Returns at once; the work runs on a background thread. That thread sets Initializing and
        /// then calls GetBuilderActions, which starts yet another thread and returns. The URLs are
        /// therefore set while loading is still running, and Initializing is cleared by
        /// GetBuilderActionsBackground when it finishes.
        /// </summary>
        public void Initialize()
        {
            Thread initThread = new Thread(() =>
            {
                Initializing = true;

                GetBuilderActions();

                // Assigned through the properties so bound views receive change notifications,
                // even though this runs off the UI thread.
                HelpUrl = "https://docs.vendor.example/help/right-click-tools-builder-templates";
                CommunityHubUrl = "https://hub.vendor.example/public-automation-templates";
            })
            {
                IsBackground = true
            };

            initThread.Start();
        }

        /// <summary>
        /// Bound command objects. NewAction and RemoveAction act directly; the others only raise
        /// the matching Request event below.
        /// </summary>
        public Command NewAction { get; set; }
        public Command RemoveAction { get; set; }
        public Command Import { get; set; }
        public Command Export { get; set; }
        public Command Save { get; set; }
        public Command Help { get; set; }
        public Command CommunityHub { get; set; }
        /// <summary>
        /// Raised by the commands and by SelectedAction, ImportGraph and Load. A subscriber does
        /// the real saving, loading, file dialogs and navigation.
        /// </summary>
        public event EventHandler RequestSave;
        public event EventHandler RequestLoad;
        public event EventHandler RequestExport;
        public event EventHandler RequestImport;
        public event EventHandler RequestHelp;
        public event EventHandler RequestCommunityHub;

        public ObservableCollection<InputParameterBuilder> ConstructorInputParameters { get; set; }
        public ObservableCollection<InputParameterBuilder> AvailableInputParameters { get; set; }
        public ObservableCollection<InputParameterBuilder> CustomInputParameters { get; set; } = [];
        public ObservableCollection<InputParameterBuilder> AvailableCustomInputParameters { get; set; } = [];
        /// <summary>
        /// Plain property with no change notification. Set by any property change on the selected
        /// action. Cleared when the selection changes, after a successful SaveGraph, and when
        /// loaded actions are added.
        /// </summary>
        public bool UnsavedChanges { get; set; }
        public ObservableCollection<string> ViewTypes { get; set; }

        public object SelectedGraphItem
        {
            get
            {
                return _selectedGraphItem;
            }
            set
            {
                _selectedGraphItem = value;
                OnPropertyChanged("SelectedGraphItem");
            }
        }

        public ObservableCollection<ConsoleActionViewModel> SavedActions { get; set; }
        /// <summary>
        /// Changing the selection can prompt to save, rewires change tracking, updates command
        /// availability, and asks the host to load the new action's graph.
        /// </summary>
        public ConsoleActionViewModel SelectedAction
        {
            get
            {
                return _selectedAction;
            }
            set
            {
                // The prompt appears only when switching to another action, not when clearing to
                // null. On Yes, the save request is raised while _selectedAction still holds the
                // old action, so the old one is what gets saved.
                if (UnsavedChanges && value != null)
                {
                    if (MessageBox.Show("Do you want to save your changes?", "Save changes?", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        SaveInternal();
                    }
                }

                // Unhook the previous action so its later edits no longer mark this editor as
                // changed.
                if (_selectedAction != null)
                {
                    _selectedAction.PropertyChanged -= Action_PropertyChanged;
                }

                _selectedAction = value;

                if (_selectedAction != null)
                {
                    _selectedAction.PropertyChanged += Action_PropertyChanged;
                }

                // Load and UpdateType can change properties on the newly hooked action. For
                // example, UpdateType may reset ResultInputParameterName, which fires
                // Action_PropertyChanged and sets UnsavedChanges again. That is why the flag is
                // cleared a second time after them.
                UnsavedChanges = false;
                RemoveAction.CanExecute = _selectedAction != null;
                Save.CanExecute = _selectedAction != null;


                if (_selectedAction != null)
                {
                    // Load raises RequestLoad for the host to show the graph. UpdateType rebuilds
                    // the shared AvailableInputParameters for this action's type.
                    Load();
                    UpdateType(_selectedAction);
                    UnsavedChanges = false;
                }

                OnPropertyChanged("SelectedAction");
            }
        }

        public bool Initializing
        {
            get
            {
                return _initializing;
            }
            set
            {
                _initializing = value;
                OnPropertyChanged("Initializing");
            }
        }

        public string HelpUrl
        {
            get
            {
                return _helpUrl;
            }
            set
            {
                _helpUrl = value;
                OnPropertyChanged("HelpUrl");
            }
        }

        public string CommunityHubUrl
        {
            get
            {
                return _communityHubUrl;
            }
            set
            {
                _communityHubUrl = value;
                OnPropertyChanged("CommunityHubUrl");
            }
        }

        /// <summary>
        /// Runs the async loader on its own background thread. GetBuilderActionsBackground is async
        /// void, so this thread only runs it up to its first await.
        /// </summary>
        private void GetBuilderActions()
        {
            Thread loadThread = new Thread(GetBuilderActionsBackground)
            {
                IsBackground = true
            };

            loadThread.Start();
        }

        /// <summary>
        /// Query the system for registered ActionPackages.
        /// </summary>
        private async void GetBuilderActionsBackground()
        {
            // SavedActions is bound to the view, so it is cleared on the UI thread before a
            // reload.
            await _uiDispatcher.InvokeAsync(() =>
            {
                SavedActions.Clear();
            });

            // A dedicated client for loading. Progress events deliver the actions; error and
            // communication-failure events only set _loadClientError.
            IObvilixClient loadClient = ClientFactory.CreateClient();
            loadClient.ActionProgress += LoadClient_ActionProgress;
            loadClient.ActionError += LoadClient_ActionError;
            loadClient.ActionCommunicationFailure += LoadClient_ActionCommunicationFailure;

            try
            {
                // One parameter set with a Category key. The first query lists the actions stored
                // under this category.
                List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>()
                {
                    new Dictionary<string, object>()
                    {
                        { "Category", _category }
                    }
                };

                await loadClient.RunAction("BuilderAction", "ListActionsInCategory", parameters);

                // When the category names a MenuType in the device or user set, both action types
                // of that kind are also listed, whatever their category. Actions returned by more
                // than one query are dropped in LoadClient_ActionProgress by UniqueID. Other or
                // unparseable categories get only the category query.
                if (Enum.TryParse(_category, out MenuType deviceMenuCategory))
                {

                    if (DeviceMenuTypes.Contains(deviceMenuCategory))
                    {
                        // The list is reused and cleared, so each call sends exactly one parameter
                        // set.
                        parameters.Clear();
                        parameters.Add(new Dictionary<string, object>()
                        {
                            { "Type", BuilderActionType.Device }
                        });

                        await loadClient.RunAction("BuilderAction", "ListActionsWithType", parameters);

                        parameters.Clear();
                        parameters.Add(new Dictionary<string, object>()
                        {
                            { "Type", BuilderActionType.DeviceWithResourceID }
                        });

                        await loadClient.RunAction("BuilderAction", "ListActionsWithType", parameters);
                    }
                    else if (UserMenuTypes.Contains(deviceMenuCategory))
                    {
                        parameters.Clear();
                        parameters.Add(new Dictionary<string, object>()
                        {
                            { "Type", BuilderActionType.User }
                        });

                        await loadClient.RunAction("BuilderAction", "ListActionsWithType", parameters);

                        parameters.Clear();
                        parameters.Add(new Dictionary<string, object>()
                        {
                            { "Type", BuilderActionType.UserWithResourceID }
                        });

                        await loadClient.RunAction("BuilderAction", "ListActionsWithType", parameters);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "GetActionsBackground()");
                _loadClientError = true;
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }

            if (SavedActions.Count == 0)
            {
                // Loading failed and nothing arrived: show the error, clear Initializing, and stop
                // without creating or selecting any action.
                if (_loadClientError)
                {
                    MessageBox.Show("Error loading Builder actions. Please review Console Extension logs.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    Initializing = false;
                    return;
                }

                // No actions so add demo actions
                string installPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Obvilix Software", "Obvilix Console Extension", "Builder Actions");
                // If the install folder does not exist, no import happens and the final step
                // creates a blank action instead.
                if (Directory.Exists(installPath))
                {
                    _logger.LogInformation("Importing from Builder Actions from {InstallPath}", installPath);
                    string[] files = Directory.GetFiles(installPath, "*.xml");

                    // Only actions whose type matches the menu kind are imported: device types for
                    // device categories, user types for user categories. Other categories import
                    // nothing. Each file is processed on the UI thread because
                    // ConvertToBuilderAction can show message boxes and ImportGraph adds to
                    // SavedActions and changes the selection.
                    if (Enum.TryParse(_category, out MenuType category))
                    {
                        foreach (string file in files)
                        {
                            // Awaited one file at a time, so imports run in file order. Each
                            // ImportGraph gives the action a new GUID, selects it and raises a
                            // save request.
                            await _uiDispatcher.InvokeAsync(() =>
                            {
                                try
                                {
                                    string xmlTemplate = File.ReadAllText(file);
                                    BuilderAction builderAction = ConvertToBuilderAction(xmlTemplate);

                                    if (builderAction != null)
                                    {
                                        if (DeviceMenuTypes.Contains(category) &&
                                            (builderAction.Type == BuilderActionType.Device ||
                                             builderAction.Type == BuilderActionType.DeviceWithResourceID))
                                        {
                                            ImportGraph(builderAction);
                                        }
                                        else if (UserMenuTypes.Contains(category) &&
                                            (builderAction.Type == BuilderActionType.User ||
                                             builderAction.Type == BuilderActionType.UserWithResourceID))
                                        {
                                            ImportGraph(builderAction);
                                        }
                                    }
                                }
                                catch (Exception)
                                {

                                }
                            });
                        }
                    }

                    _logger.LogWarning("Done importing");
                }
            }

            // Final UI step. If nothing was loaded or imported, create a blank action. Then select
            // the first added action if none is selected. For example, when three actions were
            // loaded, SavedActions[0] is selected. After a demo import, ImportGraph has already
            // selected the last imported action, so this selection is skipped.
            await _uiDispatcher.InvokeAsync(() =>
            {
                if (!SavedActions.Any())
                {
                    NewActionInternal();
                }

                if (SelectedAction == null)
                {
                    SelectedAction = SavedActions[0];
                }
            });

            // Cleared from the worker thread; the property raises its change notification from
            // there.
            Initializing = false;
        }

        private void LoadClient_ActionCommunicationFailure(object sender, EventArgs e)
        {
            _loadClientError = true;
        }

        private void LoadClient_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            _loadClientError = true;
            _logger.LogError(e.ErrorMessage);
        }

        /// <summary>
        /// Called for each progress result from the load client. It skips results that are not
        /// BuilderAction instances, that have an empty UniqueID, or that are already in
        /// SavedActions. This lets the category and type queries return the same action without
        /// duplicating it.
        /// </summary>
        private void LoadClient_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            try
            {
                if (!(e.Result is BuilderAction actionPackage))
                {
                    return;
                }

                if (actionPackage.UniqueID == Guid.Empty)
                {
                    return;
                }

                if (SavedActions.Any(p => p.UniqueID == actionPackage.UniqueID))
                {
                    return;
                }

                _logger.LogDebug("LoadClient_ActionProgress - Loading action: " + actionPackage.Name);

                // The tooltip is the resource string whose key is the action name, falling back to
                // the default text when the key is missing or empty.
                string toolTip = "Click to Learn More.";

                System.Resources.ResourceManager resources = Resources.ResourceManager;
                // Set on the shared Resources.ResourceManager, so later lookups through it are
                // case-insensitive as well.
                resources.IgnoreCase = true;
                string resourceValue = resources.GetString(actionPackage.Name);

                if (string.IsNullOrEmpty(resourceValue))
                {
                    resourceValue = toolTip;
                }

                ConsoleActionViewModel action = new ConsoleActionViewModel
                {
                    Dangerous = actionPackage.Dangerous,
                    DangerousString = actionPackage.DangerousString,
                    Graph = actionPackage.Graph,
                    Name = actionPackage.Name,
                    UniqueID = actionPackage.UniqueID,
                    ResultInputParameterName = actionPackage.ResultInputParameterName,
                    SelectedViewType = actionPackage.DisplayType,
                    Type = actionPackage.Type,
                    ToolTipInfo = resourceValue,
                };

                // Runs on the UI thread because SavedActions and AvailableInputParameters are
                // bound. AvailableInputParameters is shared, so each loaded action rebuilds it
                // here; the SelectedAction setter rebuilds it again for whichever action is
                // actually selected.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    UpdateType(action);

                    UnsavedChanges = false;

                    SavedActions.Add(action);
                });
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "LoadClient_ActionProgress - Error loading builder actions.");
                _loadClientError = true;
            }
        }

        /// <summary>
        /// Adds a blank action to SavedActions without selecting it. Device and user categories get
        /// the ResourceID variant of their type when the constructor parameters include ResourceID.
        /// Other parsed categories get Generic, and an unparseable category leaves Type at its
        /// default. Example: a device category with a ResourceID parameter gives
        /// DeviceWithResourceID, with SiteCode, SmsProvider, ResourceID and ComputerName available.
        /// </summary>
        private void NewActionInternal()
        {
            ConsoleActionViewModel actionViewModel = new ConsoleActionViewModel
            {
                Name = "New Action",
                SelectedViewType = ViewTypes[0],
                Dangerous = false,
                DangerousString = "Are you sure?",
            };

            if (Enum.TryParse(_category, out MenuType menuCategory))
            {
                if (DeviceMenuTypes.Contains(menuCategory))
                {
                    actionViewModel.Type = ConstructorInputParameters.Any(p => p.Name == "ResourceID") 
                        ? BuilderActionType.DeviceWithResourceID
                        : BuilderActionType.Device;
                }
                else if (UserMenuTypes.Contains(menuCategory))
                {
                    actionViewModel.Type = ConstructorInputParameters.Any(p => p.Name == "ResourceID") 
                        ? BuilderActionType.UserWithResourceID
                        : BuilderActionType.User;
                }
                else
                {
                    actionViewModel.Type = BuilderActionType.Generic;
                }
            }

            // UpdateType runs first so the loop sees this type's parameters. The first parameter
            // whose name contains "Name" becomes the result parameter, for example ComputerName
            // for device types or UserName for user types.
            UpdateType(actionViewModel);

            foreach (InputParameterBuilder inputParameter in AvailableInputParameters)
            {
                if (inputParameter.Name.Contains("Name"))
                {
                    actionViewModel.ResultInputParameterName = inputParameter.Name;
                    break;
                }
            }

            // Every new graph starts with one StartNode. It is registered under its GUID string
            // and set as the graph's Start.
            GraphAction action = new GraphAction()
            {
                Action = "StartNode",
                Plugin = "BuilderAction",
                InputParameters = new List<InputParameterBuilder>(),
                OutputParameters = new List<InputParameterBuilder>(),
                ShowResults = false,
                UniqueID = Guid.NewGuid()
            };

            actionViewModel.Graph.AddNode(action.UniqueID.ToString(), action);
            actionViewModel.Graph.Start = action;

            SavedActions.Add(actionViewModel);
        }

        /// <summary>
        /// After a Yes, DeleteAction is sent with the action's GUID. The action is removed locally
        /// only when there was no exception and no ActionError. Whatever the answer, the selection
        /// is then cleared and reset to the first action. Because clearing to null skips the save
        /// prompt and resets UnsavedChanges, unsaved edits are dropped without asking.
        /// </summary>
        private async void RemoveActionInternal()
        {
            if (SelectedAction != null)
            {
                if (MessageBox.Show("Are you sure you want to delete this action?", "Delete action?", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    IObvilixClient client = ClientFactory.CreateClient();
                    bool deleteError = false;
                    client.ActionError += DeleteClient_ActionError;
                    // The lambda captures the local flag, so an error event raised during
                    // RunAction blocks the local removal. DeleteClient_ActionError only logs.
                    client.ActionError += (s, args) => deleteError = true;

                    var parameters = new List<Dictionary<string, object>>
                    {
                        new Dictionary<string, object>()
                        {
                            {"ActionGuid", _selectedAction.UniqueID}
                        }
                    };

                    try
                    {
                        await client.RunAction("BuilderAction", "DeleteAction", parameters);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, "RemoveAction()");
                        MessageBox.Show(ex.Message);
                        deleteError = true;
                    }

                    if (!deleteError)
                    {
                        SavedActions.Remove(SelectedAction);
                    }
                }

                SelectedAction = null;

                if (SavedActions.Count > 0)
                {
                    SelectedAction = SavedActions.FirstOrDefault();
                }
            }
        }

        private void ImportInternal()
        {
            RequestImport?.Invoke(this, new EventArgs());
        }

        private void ExportInternal()
        {
            RequestExport?.Invoke(this, new EventArgs());
        }

        private void DeleteClient_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            _logger.LogError("DeleteClient_ActionError() - " + e.ErrorMessage);
        }

        /// <summary>
        /// Hooked only to the selected action. Any property change marks it unsaved, and a Type
        /// change rebuilds the available parameters.
        /// </summary>
        private void Action_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UnsavedChanges = true;

            if (!(sender is ConsoleActionViewModel actionViewModel))
            {
                return;
            }

            if (e.PropertyName == "Type")
            {
                UpdateType(actionViewModel);
            }
        }

        /// <summary>
        /// Rebuilds the shared AvailableInputParameters for the action's type, then makes
        /// ResultInputParameterName name an available parameter. Generic uses copies of the
        /// constructor parameters. Other types get SiteCode and SmsProvider, plus ResourceID for
        /// the WithResourceID types, ComputerName for device types, and UserName and Domain for
        /// user types.
        /// </summary>
        private void UpdateType(ConsoleActionViewModel action)
        {
            string previousType = action.ResultInputParameterName;

            // Cleared on the calling thread. The additions below are marshalled to the application
            // dispatcher.
            AvailableInputParameters.Clear();

            if (action.Type == BuilderActionType.Generic)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    foreach (InputParameterBuilder inputParameter in ConstructorInputParameters)
                    {
                        AvailableInputParameters.Add(inputParameter.Copy());
                    }
                });
            }
            else
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    AvailableInputParameters.Add(new InputParameterBuilder()
                    {
                        Name = "SiteCode",
                        Type = typeof(string),
                        ValueProvider = new ConstantParameterValueProvider()
                    });
                    AvailableInputParameters.Add(new InputParameterBuilder()
                    {
                        Name = "SmsProvider",
                        Type = typeof(string),
                        ValueProvider = new ConstantParameterValueProvider()
                    });
                }));

                if (action.Type == BuilderActionType.DeviceWithResourceID || action.Type == BuilderActionType.UserWithResourceID)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        AvailableInputParameters.Add(new InputParameterBuilder()
                        {
                            Name = "ResourceID",
                            Type = typeof(string),
                            ValueProvider = new ConstantParameterValueProvider()
                        });
                    }));
                }

                if (action.Type == BuilderActionType.Device || action.Type == BuilderActionType.DeviceWithResourceID)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        AvailableInputParameters.Add(new InputParameterBuilder()
                        {
                            Name = "ComputerName",
                            Type = typeof(string),
                            ValueProvider = new ConstantParameterValueProvider()
                        });
                    }));
                }

                if (action.Type == BuilderActionType.User || action.Type == BuilderActionType.UserWithResourceID)
                {
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        AvailableInputParameters.Add(new InputParameterBuilder()
                        {
                            Name = "UserName",
                            Type = typeof(string),
                            ValueProvider = new ConstantParameterValueProvider()
                        });
                        AvailableInputParameters.Add(new InputParameterBuilder()
                        {
                            Name = "Domain",
                            Type = typeof(string),
                            ValueProvider = new ConstantParameterValueProvider()
                        });
                    }));
                }
            }

            // A result parameter that is no longer offered is dropped. Example: an action switched
            // from Device to User loses ComputerName, and the fallback below then picks UserName.
            if (action.ResultInputParameterName != null && !AvailableInputParameters.Any(p => p.Name == action.ResultInputParameterName))
            {
                action.ResultInputParameterName = null;
            }

            if (action.ResultInputParameterName == null)
            {
                foreach (InputParameterBuilder inputParameter in AvailableInputParameters)
                {
                    if (inputParameter.Name == previousType)
                    {
                        action.ResultInputParameterName = inputParameter.Name;
                        break;
                    }
                }

                if (action.ResultInputParameterName == null)
                {
                    // Fallback: take the first parameter in list order named Name, ComputerName or
                    // UserName. If none exists, the result parameter stays null.
                    foreach (InputParameterBuilder inputParameter in AvailableInputParameters)
                    {
                        if (inputParameter.Name == "Name" || inputParameter.Name == "ComputerName" || inputParameter.Name == "UserName")
                        {
                            action.ResultInputParameterName = inputParameter.Name;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Public so callers can ask the host to reload the selected action's graph.
        /// </summary>
        public void Load()
        {
            RequestLoad?.Invoke(this, new EventArgs());
        }

        private void SaveInternal()
        {
            RequestSave?.Invoke(this, new EventArgs());
        }

        private void HelpInternal()
        {
            RequestHelp?.Invoke(this, new EventArgs());
        }

        private void CommunityHubInternal()
        {
            RequestCommunityHub?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Serializes the selected action for the current category. An action must be selected
        /// first.
        /// </summary>
        public string ExportGraph()
        {
            return _selectedAction.ToBuilderAction(_category.ToString()).Serialize();
        }

        public BuilderAction ConvertToBuilderAction(string xml)
        {
            BuilderAction action;
            try
            {
                action = BuilderAction.Deserialize(xml);
            }
            catch
            {
                MessageBox.Show("Failed to load builder action from file.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            if (action == null)
            {
                MessageBox.Show("The selected file does not contain a valid builder action.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            if (action.BuilderVersion == null || action.BuilderVersion < new Version("4.0.0.0"))
            {
                MessageBox.Show("Cannot import actions created prior to 4.0", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            return action;
        }

        /// <summary>
        /// Convenience overload for XML text. Nothing is imported when conversion fails, and the
        /// message has already been shown.
        /// </summary>
        public void ImportGraph(string xml)
        {
            BuilderAction action = ConvertToBuilderAction(xml);

            if (action != null)
            {
                ImportGraph(action);
            }
        }

        /// <summary>
        /// The imported action gets a new GUID, so it is stored as a separate action from any that
        /// shares the file's UniqueID. Selecting it runs the SelectedAction setter, which may
        /// prompt about the previous action and raises RequestLoad. The save request then applies
        /// to the imported action.
        /// </summary>
        public void ImportGraph(BuilderAction builderAction)
        {
            ConsoleActionViewModel actionViewModel = new ConsoleActionViewModel
            {
                Dangerous = builderAction.Dangerous,
                DangerousString = builderAction.DangerousString,
                Graph = builderAction.Graph,
                Name = builderAction.Name,
                UniqueID = Guid.NewGuid(),
                ResultInputParameterName = builderAction.ResultInputParameterName,
                SelectedViewType = builderAction.DisplayType,
                Type = builderAction.Type
            };

            SavedActions.Add(actionViewModel);
            SelectedAction = actionViewModel;

            SaveInternal();
        }

        /// <summary>
        /// Checks the graph, the selection and the name, showing a message and returning if any is
        /// missing. It then replaces the selected action's Graph, converts the action and sends
        /// SaveAction. UnsavedChanges is cleared only when RunAction neither throws nor raises
        /// ActionError.
        /// </summary>
        public async void SaveGraph(Graph<GraphAction> graph)
        {
            if (graph == null)
            {
                string errorMessage = "SaveGraph() - graph is null.";
                _logger.LogError(errorMessage);
                MessageBox.Show(errorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (_selectedAction == null)
            {
                string errorMessage = "SaveGraph() - _selectedAction was null.";
                _logger.LogError(errorMessage);
                MessageBox.Show(errorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(_selectedAction.Name))
            {
                string errorMessage = "You must enter a name for the action before saving.";
                _logger.LogDebug("SaveGraph() - _selectedAction.Name was null or whitespace.");
                MessageBox.Show(errorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            _selectedAction.Graph = graph;

            IObvilixClient client = ClientFactory.CreateClient();

            if (client == null)
            {
                string errorMessage = "SaveGraph() - failed to get client from ClientFactory.";
                _logger.LogError(errorMessage);
                MessageBox.Show(errorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            bool saveError = false;
            client.ActionError += SaveClient_ActionError;
            // The captured flag turns any error event raised during the save into a failed save,
            // so UnsavedChanges stays set.
            client.ActionError += (s, args) => saveError = true;

            // The category string is passed into the conversion together with the newly assigned
            // graph.
            BuilderAction action = _selectedAction.ToBuilderAction(_category.ToString());

            if (action == null)
            {
                string errorMessage = "SaveGraph() - failed to convert _selectedAction to a Builder action.";
                _logger.LogError(errorMessage);
                MessageBox.Show(errorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            var parameters = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    {"Graph", action}
                }
            };

            try
            {
                await client.RunAction("BuilderAction", "SaveAction", parameters);

                if (!saveError)
                {
                    UnsavedChanges = false;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "SaveGraph()");
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Shows the client's error text by marshalling the message box onto the UI dispatcher.
        /// </summary>
        private void SaveClient_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            _uiDispatcher.Invoke(() => MessageBox.Show(e.ErrorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error));
        }
    }
}
