using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using GraphX.Controls;
using GraphX.PCL.Common.Interfaces;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using QuickGraph;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder
{
    /// <summary>
    /// A node of the builder graph editor: one plug-in action with its input and output parameters.
    /// </summary>
    public class GBNode : ISelectable, INotifyPropertyChanged
    {
        private string _pluginName;
        private string _actionName;
        private string _nodeName;
        private bool _showResults;
        private bool _isStartNode;
        private bool _isSelected;
        private bool _isHighlighted;
        private bool _isSourceOfNewEdge;
        private ObservableCollection<InputParameterBuilder> _inputParameters = new ObservableCollection<InputParameterBuilder>();
        private ObservableCollection<InputParameterBuilder> _outputParameters = new ObservableCollection<InputParameterBuilder>();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when the user asks to delete the node (from its context menu).
        /// </summary>
        public event EventHandler RequestDelete;

        public Guid UniqueId { get; set; } = Guid.NewGuid();

        public string PluginName { get => _pluginName; set => Set(ref _pluginName, value); }

        public string ActionName { get => _actionName; set => Set(ref _actionName, value); }

        public string NodeName { get => _nodeName; set => Set(ref _nodeName, value); }

        public bool ShowResults { get => _showResults; set => Set(ref _showResults, value); }

        public bool IsStartNode { get => _isStartNode; set => Set(ref _isStartNode, value); }

        public bool IsSelected { get => _isSelected; set => Set(ref _isSelected, value); }

        public bool IsHighlighted { get => _isHighlighted; set => Set(ref _isHighlighted, value); }

        public bool IsSourceOfNewEdge { get => _isSourceOfNewEdge; set => Set(ref _isSourceOfNewEdge, value); }

        public ObservableCollection<InputParameterBuilder> InputParameters { get => _inputParameters; set => Set(ref _inputParameters, value); }

        public ObservableCollection<InputParameterBuilder> OutputParameters { get => _outputParameters; set => Set(ref _outputParameters, value); }

        public void Delete() => RequestDelete?.Invoke(this, EventArgs.Empty);

        public override string ToString() => string.IsNullOrEmpty(NodeName) ? $"{PluginName}.{ActionName}" : NodeName;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = "")
        {
            field = value;
            OnPropertyChanged(propertyName);
        }
    }

    /// <summary>
    /// An edge of the builder graph: the condition under which the target runs and the target's input
    /// parameters mapped from earlier outputs.
    /// </summary>
    public class GBEdge : Edge<GBNode>, ISelectable, INotifyPropertyChanged
    {
        private readonly ILogger _logger;
        private IPredicate _condition;
        private bool _isSelected;
        private bool _isHighlighted;
        private ObservableCollection<InputParameterBuilder> _inputParameters = new ObservableCollection<InputParameterBuilder>();
        private ObservableCollection<GBNode> _nodes;

        public GBEdge(GBNode source, GBNode target, ILogger logger, int weight) : base(source, target)
        {
            _logger = logger;
            Weight = weight;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when the user asks to delete the edge.
        /// </summary>
        public event EventHandler RequestDelete;

        public int Weight { get; }

        public IPredicate Condition { get => _condition; set => Set(ref _condition, value); }

        public bool IsSelected { get => _isSelected; set => Set(ref _isSelected, value); }

        public bool IsHighlighted { get => _isHighlighted; set => Set(ref _isHighlighted, value); }

        public ObservableCollection<InputParameterBuilder> InputParameters { get => _inputParameters; set => Set(ref _inputParameters, value); }

        /// <summary>
        /// All nodes of the graph (the outputs an input parameter can be mapped from).
        /// </summary>
        public ObservableCollection<GBNode> Nodes { get => _nodes; set => Set(ref _nodes, value); }

        public void Delete() => RequestDelete?.Invoke(this, EventArgs.Empty);

        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = "")
        {
            field = value;
            _logger?.LogTrace("GBEdge {PropertyName} changed", propertyName);
            OnPropertyChanged(propertyName);
        }
    }

    /// <summary>
    /// The builder graph with its start node.
    /// </summary>
    public class GBGraph : BidirectionalGraph<GBNode, GBEdge>
    {
        public GBGraph(bool allowParallelEdges) : base(allowParallelEdges)
        {
        }

        public GBNode Start { get; set; }
    }

    /// <summary>
    /// Layout settings of the builder graph.
    /// </summary>
    public class LogicCore : GraphX.PCL.Logic.LogicCore<GBNode, GBEdge, GBGraph>
    {
    }

    /// <summary>
    /// The drawing area of the builder graph.
    /// </summary>
    public class GBGraphArea : GraphArea<GBNode, GBEdge, GBGraph>
    {
        public GBNode Start { get; set; }
    }

    /// <summary>
    /// Something items can be dragged from (the plug-in tree).
    /// </summary>
    public interface IDragSource
    {
        Type DataType { get; }

        void Remove(object obj);
    }

    /// <summary>
    /// Something items can be dropped on (the graph).
    /// </summary>
    public interface IDropTarget
    {
        Type DataType { get; }

        void DropObject(object obj, System.Windows.Point p, int index = -1);
    }
}
