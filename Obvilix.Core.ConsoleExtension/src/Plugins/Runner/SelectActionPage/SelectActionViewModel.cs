/*
 * Loads the builder actions for one menu category and shows them, sorted, on a WPF page where the
 * user can pick one. The constructor sets up the collection and its sort order, then calls
 * LoadActions, which moves the work to a background thread. That thread gets a client from the
 * factory and asks it to list the actions in the category. If the category parses as a MenuType in
 * the device or user groups, it also lists the actions of the matching device or user types.
 * Results arrive through the client's ActionProgress event, which adds each new BuilderAction on
 * the UI dispatcher, and Executing is true while the load runs.
 */
using CommunityToolkit.Diagnostics;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Menu;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.SelectActionPage
{
    public class SelectActionViewModel : INotifyPropertyChanged
    {
        private readonly ILogger<SelectActionViewModel> _logger;
        private readonly IObvilixClientFactory _clientfactory;

        /// <summary>
        /// Holds the same value as Category at construction, but the load reads this readonly copy,
        /// so later changes to Category do not change what is listed.
        /// </summary>
        private readonly string _category;

        private BuilderAction _selectedAction;
        public string Category { get; set; }
        private bool _executing;
        /// <summary>
        /// Constructore, note that category is either the device user menu string, or the numeric device menu designation
        /// </summary>
        /// <param name="title"></param>
        /// <param name="description"></param>
        /// <param name="category"></param>
        public SelectActionViewModel(string title, string description, string category, IObvilixClientFactory clientfactory, ILogger<SelectActionViewModel> logger)
        {
            // Throws before any field is set if category is null, empty or whitespace, so the load
            // always has a category to send.
            Guard.IsNotNullOrWhiteSpace(category, nameof(category));

            _clientfactory = clientfactory;
            _logger= logger;

            BuilderActions = new ObservableCollection<BuilderAction>();
            // Sorting is set on the default view that bindings use, not on the collection, so
            // items added in arrival order still display ordered by Name, then by Type for equal
            // names.
            var view = CollectionViewSource.GetDefaultView(BuilderActions);
            view.SortDescriptions.Clear();
            view.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
            view.SortDescriptions.Add(new SortDescription("Type", ListSortDirection.Ascending));

            this.Title = title;
            this.Description = description;
            this.Category = category;

            _category = category;

            // Returns at once and the list fills in as results arrive, so BuilderActions may still
            // be empty when the constructor returns.
            LoadActions();
        }

        /// <summary>
        /// A complete list of Builder Actions
        /// </summary>
        public ObservableCollection<BuilderAction> BuilderActions { get; set; }
        /// <summary>
        /// The action that is selected by the user for execution
        /// </summary>
        public BuilderAction SelectedAction
        {
            get
            {
                return _selectedAction;
            }

            set
            {
                _selectedAction = value;
                OnPropertyChanged("SelectedAction");
            }
        }
        /// <summary>
        /// Title to display in the window
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// Description that explains the purpose of this page
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Boolean to show if any actions are executing
        /// </summary>
        public bool Executing
        {
            get { return _executing; }
            set
            {
                _executing = value;
                OnPropertyChanged("Executing");
            }
        }

        /// <summary>
        /// This function will load the actions in a seperate thread
        /// </summary>
        private void LoadActions()
        {
            new System.Threading.Thread(LoadActionsBackgroundThread)
            {
                // A background thread does not keep the process alive if the window closes during
                // a load.
                IsBackground = true,
            }.Start();
        }
        
        /// <summary>
        /// A new thread has no synchronization context, so only the code up to the first await runs
        /// on this thread and later steps resume on thread-pool threads; every change to
        /// BuilderActions goes through the dispatcher.
        /// </summary>
        private async void LoadActionsBackgroundThread()
        {
            Executing = true;
            Application.Current.Dispatcher.Invoke(() =>
            {
                BuilderActions.Clear();
            });

            var loadClient = _clientfactory.CreateClient();

            // Both handlers are attached before the first RunAction call, so results reported
            // during that call are received.
            loadClient.ActionProgress += LoadActionClient_ActionProgress;

            loadClient.ActionError += LoadActionClient_ActionError;

            try
            {
                // The key is the literal "Category" from nameof. The list holds one parameter set
                // per call and is cleared and refilled for each later call.
                var paramCollection = new List<Dictionary<string, object>> { new Dictionary<string, object>() { { nameof(Category), _category } } };

                await loadClient.RunAction("BuilderAction", "ListActionsInCategory", paramCollection);

                MenuType baseMenuType;
                // TryParse accepts a MenuType name or a numeric string, which covers both forms
                // the constructor allows. A category that does not parse, or is in neither group,
                // gets only the category listing.
                if (Enum.TryParse(_category, out baseMenuType))
                {
                    //Load the device menu actions
                    if (DeviceMenuTypes.Contains(baseMenuType))
                    {
                        // Device menus also get every DeviceAction and DeviceCollectionAction,
                        // with one awaited call per type.
                        paramCollection.Clear();
                        paramCollection.Add(new Dictionary<string, object>() { { "Type", BuilderActionType.DeviceAction }, });
                        await loadClient.RunAction("BuilderAction", "ListActionsWithType", paramCollection);
                        paramCollection.Clear();
                        paramCollection.Add(new Dictionary<string, object>() { { "Type", BuilderActionType.DeviceCollectionAction }, });
                        await loadClient.RunAction("BuilderAction", "ListActionsWithType", paramCollection);
                    }
                    //Load the user menu actions
                    else if (UserMenuTypes.Contains(baseMenuType))
                    {
                        // User menus also get every UserAction and UserCollectionAction, with one
                        // awaited call per type.
                        paramCollection.Clear();
                        paramCollection.Add(new Dictionary<string, object>() { { "Type", BuilderActionType.UserAction }, });
                        await loadClient.RunAction("BuilderAction", "ListActionsWithType", paramCollection);

                        paramCollection.Clear();
                        paramCollection.Add(new Dictionary<string, object>() { { "Type", BuilderActionType.UserCollectionAction }, });
                        await loadClient.RunAction("BuilderAction", "ListActionsWithType", paramCollection);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception skips the remaining calls. It is logged and shown, and Executing is
                // still reset below.
                _logger.LogError(ex, "LoadActionsBackgroundThread()");
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }

            Executing = false;
        }

        /// <summary>
        /// Event Handler for Action Error
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadActionClient_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            // Errors reported by the client are only logged. They do not stop the load.
            _logger.LogError("loadActionClient_ActionError: " + e.ErrorMessage);
        }
        /// <summary>
        /// Event Handler for Action Progress, we build out the return objects from here
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadActionClient_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            BuilderAction builderAction = e.Result as BuilderAction;
            // Progress results that are not BuilderAction instances, including null, are ignored.
            if (builderAction is null)
            {
                return;
            }
            
            Application.Current.Dispatcher.Invoke(() =>
            {
                // Drops duplicates by UniqueID. An action returned by both ListActionsInCategory
                // and ListActionsWithType is added once, and the first copy is kept.
                if (!BuilderActions.Any(p => p.UniqueID == builderAction.UniqueID))
                {
                    BuilderActions.Add(builderAction);
                }
            });
        }
        #region INotifyPropertyChanged implementation
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string property)
        {
            // With no subscribers nothing happens; otherwise handlers run on whichever thread set
            // the property.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }
        #endregion
    }
}
