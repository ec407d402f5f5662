/*
 * Edits one builder graph node. The WPF control holds the node in the bindable Node dependency
 * property and copies the node's IsStartNode flag into the Delete command's CanExecute whenever
 * the node changes. Delete removes the selected input parameter from the node's InputParameters.
 * The flag is copied both in the static change callback and in the Node setter, because bindings
 * store the value through SetValue without calling the setter.
 */
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using Obvilix.Windows.Input;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls
{
    /// <summary>
    /// Interaction logic for ConfigureNodeControl.xaml
    /// </summary>
    public partial class ConfigureNodeControl : UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public static DependencyProperty NodeProperty =
            DependencyProperty.Register(
            "Node",
            typeof(GBNode),
            typeof(ConfigureNodeControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, new PropertyChangedCallback(OnPropertyChanged)));

        static void OnPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var view = dependencyObject as ConfigureNodeControl;
            var node = e.NewValue as GBNode;
            // Delete is created only after InitializeComponent returns, so a Node assigned from
            // XAML during initialization arrives while Delete is still null; this check skips the
            // copy in that case.
            if (node != null && view.Delete != null)
            {
                view.Delete.CanExecute = node.IsStartNode;
            }
            view.OnPropertyChanged("Node");
        }

        public GBNode Node
        {
            get { return GetValue(NodeProperty) as GBNode; }
            set {
                SetValue(NodeProperty, value);
                if (value != null)
                {
                    Delete.CanExecute = value.IsStartNode;
                }
                OnPropertyChanged("Node");
            }
        }

        public ConfigureNodeControl()
        {
            InitializeComponent();
            // Gives the element named Context the control's own name scope, so names declared in
            // the control's XAML resolve from within Context.
            NameScope.SetNameScope(Context, NameScope.GetNameScope(this));
            Delete = new Command(delete, true);
        }

        public InputParameterBuilder SelectedInputParameter { get; set; }

        public Command Delete { get; set; }

        private void delete()
        {
            // With no parameter selected, the command does nothing.
            if (SelectedInputParameter != null)
            {
                Node.InputParameters.Remove(SelectedInputParameter);
            }
        }
    }
}
