using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.ViewModel
{
    /// <summary>
    /// Main view model for the graph builder that sets up the tree.  Stores the list of plugins and their actions to be added.
    /// </summary>
    public class PluginTreeViewModel : ViewModelBase, IDragSource
    {
        private readonly IObvilixClientFactory _clientFactory;

        private string _search;
        private ObvilixActionViewModel _startNode;

        /// <summary>
        /// The list of plugin view models used for the main tree view.
        /// </summary>
        public ObservableCollection<PluginBuilderViewModel> Plugins { get; set; }

        /// <summary>
        /// The text from the search box.  Intended to clear all non-matching plugins when modified, thus storing the value here.
        /// </summary>
        public string Search 
        {
            get { return _search; }
            set { _search = value; FilterPlugins(); }
        }

        /// <summary>
        /// The view model for the builder's start node that is used to set up automatically when opening the builder.
        /// </summary>
        public ObvilixActionViewModel StartNode
        {
 
            get { return _startNode; }
            set { _startNode = value; OnPropertyChanged("StartNode"); }
        }

        private void FilterPlugins()
        {
            string filterStr = (Search ?? string.Empty).ToLower();
            // Add all plugins that contain an action matching the filter in its name
            // If no filter, just add all plugins with all actions

            var emptyFilter = string.IsNullOrWhiteSpace(filterStr);
            // Reset state
            FilteredPlugins.Clear();

            foreach (PluginBuilderViewModel plugin in Plugins)
            {
                plugin.FilteredActions.Clear();

                foreach (ObvilixActionViewModel action in plugin.Actions)
                {
                    if (emptyFilter || action.Name.ToLower().Contains(filterStr))
                    {
                        plugin.FilteredActions.Add(action);
                    }
                }

                // Expand all when filtering, collapse otherwise
                plugin.IsExpanded = !emptyFilter && plugin.FilteredActions.Count > 0;

                if (plugin.FilteredActions.Count > 0)
                {
                    FilteredPlugins.Add(plugin);
                }
            }
        }

        /// <summary>
        /// Returns the data type used for drag events to the canvas.
        /// </summary>
        public Type DataType => typeof(ObvilixActionViewModel);
        /// <summary>
        /// Currently does nothing, intended to be called from the canvas when an event occurs.
        /// </summary>
        /// <param name="obj"></param>
        public void Remove(object obj) { }

        /// <summary>
        /// The list of plugin view models used for filtered searches.
        /// </summary>
        public ObservableCollection<PluginBuilderViewModel> FilteredPlugins { get; set; } = new ObservableCollection<PluginBuilderViewModel>();

        /// <summary>
        /// The list of plugin action view models for catching events.
        /// </summary>
        public ObservableCollection<ObvilixActionViewModel> Actions { get; set; } = new ObservableCollection<ObvilixActionViewModel>();

        public PluginTreeViewModel(IObvilixClientFactory clientFactory)
        {
            this._clientFactory = clientFactory;
            this.Plugins = new ObservableCollection<PluginBuilderViewModel>();

            // Start the actual async logic in its own method
            LoadPluginsBackground();
        }

        /// <summary>
        /// Main async logic for plugins that pull all actions from the client and build the view models.
        /// </summary>
        public async void LoadPluginsBackground()
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                Plugins.Clear();

                Actions.Clear();
            });

            var client = _clientFactory.CreateClient();
            IEnumerable<ObvilixPluginAction> actions = new List<ObvilixPluginAction>();

            try
            {
                // Pull Actions
                actions = await client.GetActions();
            }
            catch (Exception e)
            {
                MessageBox.Show($"Failed to load actions: {e.Message}", "Failed to Load Actions", MessageBoxButton.OK, MessageBoxImage.Error);
            }

            var plugins = new Dictionary<string, PluginBuilderViewModel>();

            // Process Actions
            foreach (var action in actions)
            {
                // Exclude hidden actions
                if (!action.HideFromBuilderAction)
                {
                    // First time seeing plugin, create a new one to add actions too
                    if (plugins.ContainsKey(action.PluginName) == false)
                    {
                        plugins.Add(action.PluginName, new PluginBuilderViewModel { Name = action.PluginName });
                    }

                    var tempArea = new ObvilixActionViewModel { PluginName = action.PluginName, Name = action.Name };

                    // Grab the types for each of the main properties to store in the temp area
                    //     Plugins can return any type for the properties, whether it be a class, enum, value type (int, string, etc), etc.
                    //     If no default value is given, offer a few quick defaults
                    foreach (var inputParameter in action.InputParameters)
                    {
                        var input = new InputParameterBuilder
                        {
                            Name = inputParameter.Name,
                            Action = action.Name,
                            Plugin = action.PluginName,
                            Type = inputParameter.Type
                        };

                        // Add a constant value provider to pass the default no matter what the type is, otherwise add in a few type-specific defaults
                        if (inputParameter.DefaultValue != null)
                        {
                            input.ValueProvider = new ConstantParameterValueProvider
                            {
                                Value = inputParameter.DefaultValue
                            };
                        }
                        else
                        {
                            // Handle Enum
                            var provider = new ConstantParameterValueProvider();

                            if (input?.Type?.BaseType == typeof(Enum))
                            {
                                foreach (var value in Enum.GetValues(input.Type))
                                {
                                    provider.Value = value;
                                    break;
                                }
                            }
                            // Handle DateTime
                            else if (input?.Type == typeof(DateTime))
                            {
                                provider.Value = DateTime.Now;
                            }
                            else if (input?.Type?.IsValueType == true)
                            {
                                provider.Value = Activator.CreateInstance(input.Type);
                            }

                            input.ValueProvider = provider;
                        }

                        tempArea.InputParameters.Add(input);
                    }

                    foreach (var output in action.OutputParameters)
                    {
                        InputParameterBuilder parameterBuilder = new InputParameterBuilder { Name = output.Key, Type = output.Value.ToType() };

                        tempArea.OutputParameters.Add(parameterBuilder);
                    }
                    // Always add "IsSuccessful" as output parameter
                    tempArea.OutputParameters.Add(new InputParameterBuilder { Name = "IsSuccessful", Type = typeof(bool) });

                    // Add candidate action to plugin
                    plugins[action.PluginName].Actions.Add(tempArea);
                    plugins[action.PluginName].FilteredActions.Add(tempArea);
                }
            }

            foreach (var plugin in plugins)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    Plugins.Add(plugin.Value);
                    FilteredPlugins.Add(plugin.Value);
                });
            }
        }
    }
}
