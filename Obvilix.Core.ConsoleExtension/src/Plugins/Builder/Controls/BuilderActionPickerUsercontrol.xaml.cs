using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls
{
    /// <summary>
    /// Interaction logic for BuilderActionPickerUserControl.xaml
    /// </summary>
    public partial class BuilderActionPickerUserControl : UserControl, INotifyPropertyChanged
    {
        private Dictionary<string, IInputValueProvider> inputParameters = new Dictionary<string, IInputValueProvider>();

        public static readonly DependencyProperty EdgeInputParametersProperty = DependencyProperty.Register("EdgeInputParameters", typeof(IEnumerable<InputParameterBuilder>), typeof(BuilderActionPickerUserControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnEdgeInputParametersChanged));


        private static void OnEdgeInputParametersChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as BuilderActionPickerUserControl;

            if (control == null)
                return;

            var newValue = (IEnumerable<InputParameterBuilder>)e.NewValue;


        }

        private static void OnClientFactoryChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as BuilderActionPickerUserControl;

            if (control == null)
                return;

            if (e.NewValue == null)
                return;

            control.Refresh();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private BuilderAction _selectedAction = null;
        public BuilderAction SelectedAction
        {
            get
            {
                return _selectedAction;

            }
            set
            {
                _selectedAction = value;

                if (SelectedAction != null && _selectedAction?.UniqueID != default(Guid))
                {
                    Action = _selectedAction?.UniqueID.ToString();

                    updateParameters();
                }

                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("SelectedAction"));
            }
        }

        private void updateParameters()
        {
            if (EdgeInputParameters == null)
                return;

            var propertyContainer = EdgeInputParameters.Where(o => o.Name == "InputParameters").FirstOrDefault();

            if (propertyContainer == null)
                return;

            if (propertyContainer.ValueProvider == null || (propertyContainer.ValueProvider.GetType() != typeof(BuilderInputParameterListValueProvider)))
                propertyContainer.ValueProvider = new BuilderInputParameterListValueProvider();

            var parameters = (BuilderInputParameterListValueProvider)propertyContainer.ValueProvider;

            if (parameters == null)
                return;

            parameters.Values.Clear();

            foreach (var node in SelectedAction.Graph.Nodes)
            {
                foreach (var edge in node.Value.Neighbors)
                {
                    foreach (var parameter in edge.Value.InputParameters)
                    {
                        addParametersMappedToStartNode(parameter, ref parameters);
                    }

                }

            }
        }

        private void addParametersMappedToStartNode(InputParameterBuilder parameter, ref BuilderInputParameterListValueProvider parameters)
        {
            // recursively call into this function if another parameter list is detected, so that the parameters are flattened regardless of depth
            var listProvider = parameter.ValueProvider as BuilderInputParameterListValueProvider;

            if (listProvider != null)
            {
                foreach (var subParameter in listProvider.Values)
                {
                    addParametersMappedToStartNode(subParameter, ref parameters);
                }
            }

            var mapping = parameter.ValueProvider as OutputParameterMappingValueProvider;

            if (mapping != null)
            {
                if (mapping.SourceNode == SelectedAction.Graph.Start.UniqueID && !parameters.Values.Any(p => p.Name == parameter.Name))
                {
                    parameters.Values.Add(parameter.Copy());
                }
            }
        }

        public ObservableCollection<IInputValueProvider> Parameters
        {
            get { return (ObservableCollection<IInputValueProvider>)GetValue(ParametersProperty); }
            set { SetValue(ParametersProperty, value); }
        }

        public string Action
        {
            get { return (string)GetValue(ActionProperty); }
            set { SetValue(ActionProperty, value); }
        }

        public Guid? SourceNodeGuid
        {
            get { return (Guid?)GetValue(SourceNodeGuidProperty); }
            set { SetValue(SourceNodeGuidProperty, value); }
        }

        public static readonly DependencyProperty SourceNodeGuidProperty =
            DependencyProperty.Register("SourceNodeGuid", typeof(Guid?), typeof(BuilderActionPickerUserControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty ActionProperty =
            DependencyProperty.Register("Action", typeof(string), typeof(BuilderActionPickerUserControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));


        public static readonly DependencyProperty ParametersProperty =
            DependencyProperty.Register("Parameters", typeof(ObservableCollection<IInputValueProvider>), typeof(BuilderActionPickerUserControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ParametersPropertyChanged));

        public static void ParametersPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as BuilderActionPickerUserControl;

            var newValue = e.NewValue as ObservableCollection<IInputValueProvider>;
            var oldValue = e.OldValue as ObservableCollection<IInputValueProvider>;

            if (control == null)
                return;

            control.inputParameters.Clear();

            if (oldValue != null)
            {
                oldValue.CollectionChanged -= control.Parameters_CollectionChanged;
            }

            if (newValue != null)
            {
                newValue.CollectionChanged += control.Parameters_CollectionChanged;

                foreach (var item in newValue)
                {
                    control.inputParameters.Add(item.Name, item);
                }
            }
        }

        private void Parameters_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (IInputValueProvider item in e.OldItems)
                {
                    if (inputParameters.ContainsKey(item.Name))
                        inputParameters.Remove(item.Name);
                }
            }

            if (e.NewItems != null)
            {
                foreach (IInputValueProvider item in e.NewItems)
                {
                    if (inputParameters.ContainsKey(item.Name) == false)
                        inputParameters.Add(item.Name, item);
                }
            }
        }

        public static readonly DependencyProperty ClientFactoryProperty =
            DependencyProperty.Register("ClientFactory", typeof(IObvilixClientFactory), typeof(BuilderActionPickerUserControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, OnClientFactoryChanged));


        public ObservableCollection<BuilderAction> Items { get; set; }

        public BuilderActionPickerUserControl()
        {
            InitializeComponent();

            this.Items = new ObservableCollection<BuilderAction>();

            List.DataContext = this;
            Grid.DataContext = this;

            var items = CollectionViewSource.GetDefaultView(this.Items);
            items.SortDescriptions.Clear();
            items.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
            items.SortDescriptions.Add(new SortDescription("Type", ListSortDirection.Ascending));

        }

        public IObvilixClientFactory ClientFactory
        {
            get { return (IObvilixClientFactory)GetValue(ClientFactoryProperty); }
            set { SetValue(ClientFactoryProperty, value); }
        }

        public IEnumerable<InputParameterBuilder> EdgeInputParameters
        {
            get { return (IEnumerable<InputParameterBuilder>)GetValue(EdgeInputParametersProperty); }
            set { SetValue(EdgeInputParametersProperty, value); }
        }

        public void Refresh()
        {
            var thread = new Thread(new ThreadStart(RefreshBackground));

            thread.IsBackground = true;

            thread.Start();
        }

        private async void RefreshBackground()
        {
            IObvilixClientFactory client = null;

            Application.Current.Dispatcher.Invoke(() =>
            {
                client = (IObvilixClientFactory)GetValue(ClientFactoryProperty);
            });

            if (client == null)
                return;

            var obvilixClient = client.CreateClient();

            obvilixClient.ActionProgress += LoadClient_ActionProgress;
            obvilixClient.ActionError += LoadClient_ActionError;

            try
            {
                await obvilixClient.RunAction("BuilderAction", "ListActions", null, null, null);
            }
            catch (Exception ex)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    MessageBox.Show("Failed to get Builder Actions: " + ex.Message, "Failed to Get Builder Actions", MessageBoxButton.OK, MessageBoxImage.Error);
                });
            }
        }

        private void LoadClient_ActionError(object sender, ObvilixActionErrorEventArgs e)
        {
            MessageBox.Show("Failed to get Builder Actions: " + e.ErrorMessage, "Failed to Get Builder Actions", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        private void LoadClient_ActionProgress(object sender, ObvilixActionProgressEventArgs e)
        {
            var action = e.Result as BuilderAction;

            if (action == null)
                return;

            Application.Current.Dispatcher.Invoke(() =>
            {
                this.Items.Add(
                    action);

                if (action.UniqueID.ToString() == Action)
                {
                    SelectedAction = action;
                }
            });
        }
    }
}
