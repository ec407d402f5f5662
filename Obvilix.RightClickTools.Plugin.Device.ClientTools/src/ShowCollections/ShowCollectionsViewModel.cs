/*
 * Loads the collections a device belongs to, with each collection's variables, maintenance windows
 * and power plans, into observable lists for the collections window. It also removes the device
 * from the collections the user selects. Each load runs on its own background thread, started in
 * the constructor and again by refresh. Each load tags itself with a generation number, so rows
 * from an older load are dropped once a newer one starts. The window forwards its selection into
 * SelectedCollections; removeFromCollection copies it, asks for confirmation, sends one removal
 * request per collection and then reloads.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.Windows.Input;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows;
using Obvilix.Core.DataStructures;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.ShowCollections
{
    /// <summary>
    /// Display row for one collection variable, tagged with the name and folder of the collection
    /// it came from.
    /// </summary>
    public class CollectionVariableViewModel
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public bool Hidden { get; set; }
        public string CollectionID { get; set; }
        public string CollectionName { get; set; }
        public string CollectionFolder { get; set; }

        public CollectionVariableViewModel(CollectionVariable v, string collectionName, string folder)
        {
            Name = v.Name;
            Value = v.Value;
            Hidden = v.Hidden;
            CollectionID = v.CollectionID;
            CollectionName = collectionName;
            CollectionFolder = folder;
        }
    }
    public class Device_ShowCollections_ViewModel : INotifyPropertyChanged
    {
        readonly ILogger<Device_ShowCollections_ViewModel> _logger;
        /// <summary>
        /// Holds the thread of the latest load; refresh replaces it without stopping the earlier
        /// one.
        /// </summary>
        private Thread ShowCollectionsThread;
        /// <summary>
        /// Counter that marks the newest load; rows from an older load are discarded once it moves
        /// on.
        /// </summary>
        private int _loadGeneration;
        private IObvilixClientFactory _clientFactory;
        public ObservableCollection<DeviceCollectionList> Collections { get; set; } = new ObservableCollection<DeviceCollectionList>();
        public ObservableCollection<CollectionVariableViewModel> Variables { get; set; } = new ObservableCollection<CollectionVariableViewModel>();
        public ObservableCollection<MaintenanceWindowViewModel> MaintenanceWindows { get; set; } = new ObservableCollection<MaintenanceWindowViewModel>();
        public ObservableCollection<PowerPlanViewModel> PowerPlans { get; set; } = new ObservableCollection<PowerPlanViewModel>();
        private string ComputerName;
        private string ResourceID;
        private string SiteCode;
        private string Server;
        private bool _executing;
        /// <summary>
        /// Raises PropertyChanged on every set, even when the value is unchanged; it is true while
        /// the newest load is running.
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
        private int _progressValue;
        public int ProgressValue
        {
            get
            {
                return _progressValue;
            }

            set
            {
                _progressValue = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ProgressValue"));
            }
        }

        public Command RemoveFromCollection { get; set; }
        public Command SelectionChanged { get; set; }
        public Command Refresh { get; set; }

        /// <summary>
        /// Copy of the grid selection, refilled by selectionChanged and read by
        /// removeFromCollection.
        /// </summary>
        public List<DeviceCollectionList> SelectedCollections { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public Device_ShowCollections_ViewModel(string computerName, string resourceID, string siteCode, string server, IObvilixClientFactory clientFactory, ILogger<Device_ShowCollections_ViewModel> logger)
        {
            _clientFactory = clientFactory;
            _logger = logger;
            ComputerName = computerName;
            ResourceID = resourceID;
            SiteCode = siteCode;
            Server = server;
            SelectedCollections = new List<DeviceCollectionList>();
            // The first load starts at once on a background thread, so the constructor returns
            // without waiting for the data.
            ShowCollectionsThread = new Thread(() =>
            {
                ShowCollectionsBackgroundThread(computerName, resourceID, server, siteCode);
            });
            ShowCollectionsThread.IsBackground = true;
            ShowCollectionsThread.Start();
            RemoveFromCollection = new Command(removeFromCollection, true);
            SelectionChanged = new Command(selectionChanged, true);
            Refresh = new Command(refresh, true);
        }
        /// <summary>
        /// Clears all four lists and fetches full collection information for the resource. It then
        /// adds one row per collection, followed by that collection's variables, maintenance
        /// windows and power plans.
        /// </summary>
        public async void ShowCollectionsBackgroundThread(string computerName, string resourceID, string server, string siteCode)
        {
            Executing = true;
            // Each load takes a new number. If a refresh starts while load 1 is still adding,
            // _loadGeneration becomes 2, and every later add from load 1 fails its check and is
            // skipped.
            int generation = Interlocked.Increment(ref _loadGeneration);
            // The lists are bound to the window, so they are changed on the UI thread. Invoke
            // blocks until each change is done, which keeps rows in the order they were read.
            Application.Current.Dispatcher.Invoke(() =>
            {
                Collections.Clear();
                Variables.Clear();
                MaintenanceWindows.Clear();
                PowerPlans.Clear();
            });
            IObvilixClient obvilixClient = _clientFactory.CreateClient();
            try
            {
                var collections = await obvilixClient.GetDeviceCollectionFullInformation(server, siteCode, resourceID);
                foreach (DeviceCollection collection in collections)
                {
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        // The generation is checked inside each dispatched call, so a refresh that
                        // began after this item was read still blocks it.
                        if (generation == _loadGeneration)
                        Collections.Add(new DeviceCollectionList
                        {
                            CollectionFolder = collection.FolderPath,
                            CollectionID = collection.ID,
                            CollectionName = collection.Name
                        });
                    });
                    foreach (CollectionVariable variable in collection.Variables)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            if (generation == _loadGeneration)
                                Variables.Add(new CollectionVariableViewModel(variable, collection.Name, collection.FolderPath));
                        });
                    }
                    foreach (MaintenanceWindow mw in collection.MaintenanceWindows)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            if (generation == _loadGeneration)
                                MaintenanceWindows.Add(new MaintenanceWindowViewModel(mw, collection.FolderPath));
                        });
                    }
                    foreach (PowerPlan powerPlan in collection.PowerPlan)
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            if (generation == _loadGeneration)
                                PowerPlans.Add(new PowerPlanViewModel(powerPlan, collection.FolderPath));
                        });
                    }
                }
            }
            catch (Exception e)
            {
                // On failure the error is shown and logged; rows added before the exception stay
                // in the lists.
                MessageBox.Show(e.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                _logger.LogError(e, "ShowCollectionsBackgroundThread()");
            }
            // Only the newest load clears the busy flag, so a stale load that finishes late leaves
            // the flag set for the newer one.
            if (generation == _loadGeneration)
                Executing = false;
            ProgressValue = 100;
        }
        private async void removeFromCollection()
        {
            // Works on a copy of the selection taken before the confirmation, and stops early when
            // nothing is selected.
            var tempCollection = new List<DeviceCollectionList>();
            List<Dictionary<string, object>> collectionDictionary;
            IObvilixClient obvilixClient;
            foreach (var selectedCollection in SelectedCollections)
            {
                tempCollection.Add(selectedCollection);
            }
            if (tempCollection.Count == 0)
            {
                return;
            }
            // The count in the question is the number of selected collections, e.g. "from 2
            // collection(s)"; any answer other than Yes cancels.
            if (MessageBox.Show("Are you sure you want to remove " + ComputerName + " from " + tempCollection.Count + " collection(s)?", "Are you sure", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            {
                return;
            }
            else
            {
                // Builds one request per collection; each lists this single device's ResourceID
                // together with the provider and the site code.
                collectionDictionary = new List<Dictionary<string, object>>();
                foreach (DeviceCollectionList d in tempCollection)
                {
                    collectionDictionary.Add(new Dictionary<string, object>
                    {
                        { "ResourceIDs",  new List<string>{ResourceID} },
                        { "CollectionID", d.CollectionID },
                        { "SmsProvider",  Server },
                        { "SiteCode",     SiteCode }
                    });
                }
                obvilixClient = _clientFactory.CreateClient();
                try {
                    // Each result is checked separately: a failed collection is shown and logged
                    // while the others stand, and the list is reloaded afterwards.
                    var results = await obvilixClient.RunAction("ConfigMgrServer", "RemoveDevicesfromCollectionbyResourceId", collectionDictionary);
                    foreach (var result in results)
                    {
                        if (!result.Result.IsSuccessful)
                        {
                            MessageBox.Show(result.Result.ErrorMessage, "Failed to Remove from Collection", MessageBoxButton.OK, MessageBoxImage.Hand);
                            _logger.LogError("RemoveFromCollection() - " + result.Result.ErrorMessage);
                        }
                    }
                }
                catch(Exception e)
                {
                    // An exception from the call returns without reloading, so the lists keep
                    // their previous rows.
                    MessageBox.Show(e.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                // Reloads so that removed collections disappear from the lists.
                refresh();
            }
        }
        /// <summary>
        /// Expects the grid's SelectedItems. The list is refilled in place rather than replaced, so
        /// SelectedCollections keeps the same instance.
        /// </summary>
        private void selectionChanged(object parameter)
        {
            var tempCollection = parameter as IList;
            SelectedCollections.Clear();
            foreach (DeviceCollectionList d in tempCollection)
            {
                SelectedCollections.Add(d);
            }
        }
        private void refresh()
        {
            // Starts a new load thread each time. The previous thread is not joined; the
            // generation check drops its remaining rows.
            ShowCollectionsThread = new Thread(() =>
            {
                ShowCollectionsBackgroundThread(ComputerName, ResourceID, Server, SiteCode);
            });
            ShowCollectionsThread.IsBackground = true;
            ShowCollectionsThread.Start();
        }

        /// <summary>
        /// Row in the Collections list; its CollectionID is what removeFromCollection sends.
        /// </summary>
        [Obsolete("Obsolete in Core. Created to remove build errors")]
        public class DeviceCollectionList : SimpleDataResult
        {
            [DataMember]
            public string CollectionName { get; set; }
            [DataMember]
            public string CollectionFolder { get; set; }
            [DataMember]
            public string CollectionID { get; set; }

            public DeviceCollectionList() { }
        }
    }
}
