/*
 * This control edits the list of named input parameters held by the Input dependency property. The
 * Add command appends a string-typed parameter named from InputName, and the Remove command
 * deletes SelectedItem from Input.Values. InputName and SelectedItem are plain properties that
 * raise PropertyChanged, while Input and Predecessors are dependency properties. Input must be set
 * before either command runs, because both use Input.Values directly.
 */
using BuilderGraph = Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using Obvilix.Windows.Input;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls
{
    /// <summary>
    /// Interaction logic for KeyValueListInputParameterControl.xaml
    /// </summary>
    public partial class KeyValueListInputParameterControl : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {



        public KeyValueListInputParameterControl()
        {
            InitializeComponent();
            // Pointing these elements' DataContext at the control makes their bindings resolve
            // against its own properties instead of an inherited data context.
            RootGrid.DataContext = this;
            ListBox.DataContext = this;
            txt_Name.DataContext = this;
            btn_Add.DataContext = this;
            Add = new Command(add, true);
            Remove = new Command(remove, true);
            // A ContextMenu is not part of the control's visual tree. Sharing the control's name
            // scope lets ElementName lookups inside the menu find this control's named elements.
            NameScope.SetNameScope(ContextMenu, NameScope.GetNameScope(this));
        }

        public Command Add { get; set; }
        public Command Remove { get; set; }

        private BuilderGraph.InputParameterBuilder _selectedItem { get; set; }
        public BuilderGraph.InputParameterBuilder SelectedItem
        {
            get => _selectedItem; set
            {
                _selectedItem = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedItem)));
            }
        }

        private string _inputName;

        public string InputName
        {
            get { return _inputName; }
            set { _inputName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(InputName)));
            }
        }

        /// <summary>
        /// Because BindsTwoWayByDefault is set, a binding declared without a Mode still writes
        /// changes back to its source.
        /// </summary>
        public static DependencyProperty PredecessorsProperty =
            DependencyProperty.Register(nameof(Predecessors), typeof(ObservableCollection<GBNode>), typeof(KeyValueListInputParameterControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));


        public ObservableCollection<GBNode> Predecessors
        {
            get { return (ObservableCollection<GBNode>)GetValue(PredecessorsProperty); }
            set { SetValue(PredecessorsProperty, value); }
        }

        private void remove()
        {
            // With nothing selected, Remove does nothing.
            if (SelectedItem == null)
                return;
            this.Input.Values.Remove(SelectedItem);
        }

        private void add()
        {
            // A null or empty name is ignored. A name that already exists is still added again,
            // since existing entries are not checked.
            if (string.IsNullOrEmpty(InputName))
                return;
            // Each new entry is typed as string and gets a fresh constant value provider.
            // InputName is left unchanged, so the typed text stays after adding.
            this.Input.Values.Add(new BuilderGraph.InputParameterBuilder()
            {
                Name = InputName,
                Type = typeof(string),
                ValueProvider = new BuilderGraph.ConstantParameterValueProvider()
            });
        }

        /// <summary>
        /// Input defaults to null, so it has to come from a binding or an assignment before use.
        /// </summary>
        public static DependencyProperty InputProperty = DependencyProperty.Register(nameof(Input), typeof(BuilderGraph.BuilderInputParameterListValueProvider), typeof(KeyValueListInputParameterControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));    

        public BuilderGraph.BuilderInputParameterListValueProvider Input
        {
            get => (BuilderGraph.BuilderInputParameterListValueProvider)GetValue(InputProperty);
            set => SetValue(InputProperty, value);
        }



        public event PropertyChangedEventHandler PropertyChanged;
    }
}
