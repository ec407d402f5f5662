/*
 * Node is a bindable item that holds a title, an arbitrary value and two boolean flags. Each of
 * its four property setters raises PropertyChanged, so WPF bindings refresh when any of them is
 * set. GraphNodeControl only loads its XAML.
 */
using System.ComponentModel;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls
{
    public class Node : INotifyPropertyChanged
    {
        public Node(string title)
        {
            Title = title;
            // With no separate value, the title doubles as the value, so new Node("A") has Value
            // "A".
            Value = Title;
        }
        public Node(string title, object value)
        {
            Title = title;
            Value = value;
        }

        private bool _allNode;

        public bool AllNode
        {
            get { return _allNode; }
            set
            {
                // The event is raised even when the new value equals the old one.
                _allNode = value; 
                NotifyPropertyChanged("AllNode");
            }
        }

        private string _title;

        public string Title
        {
            get { return _title; }
            set { _title = value; NotifyPropertyChanged("Title"); }
        }

        private bool _isSelected;

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                NotifyPropertyChanged("IsSelected");
            }
        }

        private object _value;

        public object Value { get { return _value; } set { _value = value; NotifyPropertyChanged("Value"); } } 

        protected void NotifyPropertyChanged(string propertyName)
        {
            // Reading the event field and testing it for null avoids a NullReferenceException when
            // nothing has subscribed. Constructor assignments reach this point before any handler
            // can exist, so they notify nobody.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Interaction logic for GraphNodeControl.xaml
    /// </summary>
    public partial class GraphNodeControl : UserControl
    {
        public GraphNodeControl()
        {
            InitializeComponent();
        }
    }

}
