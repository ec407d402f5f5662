/*
 * Holds one console action's editable state as bindable properties and turns it into a
 * BuilderAction. Each public setter raises PropertyChanged so a bound view refreshes. The
 * constructor assigns a fresh Guid and an empty graph, so ToBuilderAction has an ID and a graph
 * unless a caller replaces them. Conversion copies the properties across, takes the category from
 * the caller and stamps the executing assembly's version.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.ViewModel
{
    public class ConsoleActionViewModel : INotifyPropertyChanged
    {
        private string _name;
        private bool _dangerous;
        private string _dangerousString;
        private string _selectedViewType;
        private string _resultInputParameterName;
        private Guid _uniqueId;
        private string _toolTipInfo;
        private Graph<GraphAction> _graph;

        public string Name
        {
            get => _name;
            set
            {
                // Stored and announced even when the value is unchanged, so every assignment
                // notifies listeners.
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        public bool Dangerous
        {
            get => _dangerous;
            set
            {
                _dangerous = value;
                OnPropertyChanged("Dangerous");
            }
        }

        public string DangerousString
        {
            get => _dangerousString;
            set
            {
                _dangerousString = value;
                OnPropertyChanged("DangerousString");
            }
        }

        public string SelectedViewType
        {
            get => _selectedViewType;
            set
            {
                _selectedViewType = value;
                OnPropertyChanged("SelectedViewType");
            }
        }

        public string ResultInputParameterName
        {
            get => _resultInputParameterName;
            set
            {
                _resultInputParameterName = value;
                // Raises the event directly rather than through OnPropertyChanged, so a subclass
                // override of OnPropertyChanged does not see changes to this property.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ResultInputParameterName"));
            }
        }

        public Guid UniqueID
        {
            get => _uniqueId;
            set
            {
                _uniqueId = value;
                OnPropertyChanged("UniqueID");
            }
        }

        public string ToolTipInfo
        {
            get => _toolTipInfo;
            set
            {
                _toolTipInfo = value;
                OnPropertyChanged("ToolTipInfo");
            }
        }

        private BuilderActionType _type { get; set; }

        public BuilderActionType Type
        {
            get => _type;
            set
            {
                _type = value;
                OnPropertyChanged("Type");
            }
        }

        public Graph<GraphAction> Graph
        {
            get => _graph;
            set
            {
                _graph = value;
                // Only replacing the whole graph notifies; edits made inside the graph raise
                // nothing here.
                OnPropertyChanged("Graph");
            }
        }

        public BuilderAction ToBuilderAction(string category)
        {
            // The version comes from the assembly that contains this class, not from the caller's
            // assembly. SelectedViewType is written to DisplayType.
            return new BuilderAction
            {
                BuilderVersion = Assembly.GetExecutingAssembly().GetName().Version,
                Name = Name,
                Graph = Graph,
                Dangerous = Dangerous,
                DangerousString = DangerousString,
                Category = category,
                UniqueID = UniqueID,
                DisplayType = SelectedViewType,
                ResultInputParameterName = ResultInputParameterName,
                Type = Type
            };
        }

        public ConsoleActionViewModel()
        {
            // Every new instance gets a new identity, so to keep an existing action's ID, assign
            // UniqueID after construction.
            UniqueID = Guid.NewGuid();
            Graph = new Graph<GraphAction>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscribers the null-conditional call does nothing; the method is virtual so
        /// subclasses can intercept notifications.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
