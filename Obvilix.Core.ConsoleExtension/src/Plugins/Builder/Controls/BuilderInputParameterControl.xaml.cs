using GraphX.Controls;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls
{
    /// <summary>
    /// Interaction logic for BuilderInputParameterControl.xaml
    /// </summary>
    public partial class BuilderInputParameterControl : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        public static readonly DependencyProperty SelectedInputParameterProperty = DependencyProperty.Register("SelectedInputParameter", typeof(InputParameterBuilder), typeof(BuilderInputParameterControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedInputParameterChanged));
        
        public static readonly DependencyProperty PredecessorsProperty = DependencyProperty.Register("Predecessors", typeof(ObservableCollection<GBNode>), typeof(BuilderInputParameterControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        private static void OnSelectedInputParameterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as BuilderInputParameterControl;

            if (control == null)
                return;

            var newValue = e.NewValue as InputParameterBuilder;

            if (newValue == null)
                return;

            if (newValue.ValueProvider != null)
            {
                for (int i = 0; i < control.AvailableInputParameters.Count; i++)
                {
                    if (newValue.ValueProvider.GetType() == control.AvailableInputParameters[i].GetType())
                    {
                        control.cbo_AvailableInputParameters.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
                control.cbo_AvailableInputParameters.SelectedIndex = -1;

            control.BuilderInputParameterTemplateSelector.Type = newValue.Type;
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private BuilderInputParameterTemplateSelector _builderInputParameterTemplateSelector = null;

        public InputParameterBuilder SelectedInputParameter
        {
            get { return (InputParameterBuilder)GetValue(SelectedInputParameterProperty); }
            set
            {
                SetValue(SelectedInputParameterProperty, value);

                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("SelectedInputParameter"));
            }
        }

        public ObservableCollection<GBNode> Predecessors
        {
            get { return (ObservableCollection<GBNode>)GetValue(PredecessorsProperty); }
            set { SetValue(PredecessorsProperty, value); }
        }

        public GBNode SelectedPredecessor { get; set; }

        public ObservableCollection<IInputValueProvider> AvailableInputParameters { get; set; }

        public BuilderInputParameterControl()
        {
            InitializeComponent();

            this.BuilderInputParameterControlGrid.DataContext = this;
            this.cbo_AvailableInputParameters.DataContext = this;

            BuilderInputParameterTemplateSelector = new BuilderInputParameterTemplateSelector();

            this.AvailableInputParameters = new ObservableCollection<IInputValueProvider>()
            {
                new ConstantParameterValueProvider() { Name = "Constant"},
                new OutputParameterMappingValueProvider() { Name = "Parameter Mapping" }
            };
        }

        public BuilderInputParameterTemplateSelector BuilderInputParameterTemplateSelector
        {
            get { return _builderInputParameterTemplateSelector; }
            set
            {
                _builderInputParameterTemplateSelector = value;

                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("BuilderInputParameterTemplateSelector"));
            }
        }

        private void AvailableInputParameters_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var newValueProvider = cbo_AvailableInputParameters.SelectedValue as IInputValueProvider;

            if (SelectedInputParameter == null)
                return;
            
            if (newValueProvider == null)
            {
                SelectedInputParameter.ValueProvider = null;
                return;
            }

            if (SelectedInputParameter.ValueProvider == null || SelectedInputParameter.ValueProvider.GetType() != newValueProvider.GetType())
                SelectedInputParameter.ValueProvider = newValueProvider.Copy();
        }
    }
}
