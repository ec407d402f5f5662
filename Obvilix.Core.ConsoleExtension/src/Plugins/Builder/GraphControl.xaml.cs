using GraphX.Controls;
using GraphX.PCL.Common.Enums;
using GraphX.PCL.Common.Interfaces;
using Microsoft.Extensions.Logging;
using QuickGraph;
using Obvilix.Core.ConsoleExtension.Plugins.Builder.ViewModel;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using Obvilix.Windows.Input;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Linq;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder
{
	/// <summary>
	/// Interaction logic for GraphControl.xaml
	/// </summary>
	public partial class GraphControl : UserControl, IDropTarget, INotifyPropertyChanged
	{
		/// <summary>
		/// The logger
		/// </summary>
		private readonly ILogger<GraphControl> _logger;

		/// <summary>
		/// Gets or sets the start.
		/// </summary>
		/// <value>The start.</value>
		public ObvilixActionViewModel Start { get; set; }

        /// <summary>
        /// Gets or sets the start node.
        /// </summary>
        /// <value>The start node.</value>
        public GBNode StartNode { get; set; }

        /// <summary>
        /// Gets or sets all nodes.
        /// </summary>
        /// <value>All nodes.</value>
        public ObservableCollection<GBNode> AllNodes { get; set;}

		/// <summary>
		/// Gets or sets the selected item.
		/// </summary>
		/// <value>The selected item.</value>
		public object SelectedItem
		{
			get { return GetValue(SelectedItemProperty); }
			set { SetValue(SelectedItemProperty, value); }
		}

		/// <summary>
		/// The selected item property
		/// </summary>
		public static DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(GraphControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Gets or sets the selected user interface element.
		/// </summary>
		/// <value>The selected user interface element.</value>
		public UIElement SelectedUIElement { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [new edge].
		/// </summary>
		/// <value><c>true</c> if [new edge]; otherwise, <c>false</c>.</value>
		bool NewEdge { get; set; }

		/// <summary>
		/// Gets or sets the source.
		/// </summary>
		/// <value>The source.</value>
		GBNode Source { get; set; }

		/// <summary>
		/// Gets or sets the source vc.
		/// </summary>
		/// <value>The source vc.</value>
		VertexControl SourceVC { get; set; }

		/// <summary>
		/// Gets or sets the source point.
		/// </summary>
		/// <value>The source point.</value>
		Point SourcePoint { get; set; }

		/// <summary>
		/// Gets or sets the delete.
		/// </summary>
		/// <value>The delete.</value>
		public Command Delete { get; set; }

		/// <summary>
		/// Gets the type of the data.
		/// </summary>
		/// <value>The type of the data.</value>
		public Type DataType
		{
			get
			{
				return typeof(ObvilixActionViewModel);
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GraphControl"/> class.
		/// </summary>
		public GraphControl()
		{
            this.InitializeComponent();
			this.DataContext = this;
			this.Delete = new Command(DeleteCommand, true);

			gg_Area.LogicCore = new LogicCore()
			{
				//(This item and the next 2 items are not mandatory to be set)
				DefaultLayoutAlgorithm = LayoutAlgorithmTypeEnum.LinLog,
				DefaultOverlapRemovalAlgorithm = OverlapRemovalAlgorithmTypeEnum.FSA,
				DefaultEdgeRoutingAlgorithm = EdgeRoutingAlgorithmTypeEnum.None,
				EdgeCurvingEnabled = false,
				EnableParallelEdges = true,
				ParallelEdgeDistance = 40
			};
			gg_Area.LogicCore.DefaultOverlapRemovalAlgorithmParams.HorizontalGap = 50;
			gg_Area.LogicCore.DefaultOverlapRemovalAlgorithmParams.VerticalGap = 50;
			gg_Area.ShowAllEdgesArrows(true);
			gg_Area.SetVerticesDrag(true, true);
			AllNodes = new ObservableCollection<GBNode>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GraphControl"/> class.
		/// </summary>
		/// <param name="logger">The logger.</param>
		public GraphControl(ILogger<GraphControl> logger) : this()
		{
			_logger = logger;
		}
		/// <summary>
		/// Gets the first outgoing edge.
		/// </summary>
		/// <param name="from">From.</param>
		/// <returns>GBEdge.</returns>
		public GBEdge GetFirstOutgoingEdge(GBNode from = null)
		{
			GBNode source = from ?? this.StartNode;
			if (source == null && this.gg_Area != null)
			{
				source = this.gg_Area.Start;
			}

			if (source == null || this.gg_Area == null || this.gg_Area.EdgesList == null)
			{
				return null;
			}

			foreach (var pair in this.gg_Area.EdgesList)
			{
				var edge = pair.Key;
				if (edge != null && edge.Source == source)
				{
					return edge;
				}
			}

			return null;
		}

		/// <summary>
		/// Gets the outgoing edges.
		/// </summary>
		/// <param name="from">From.</param>
		/// <returns>IEnumerable&lt;GBEdge&gt;.</returns>
		public IEnumerable<GBEdge> GetOutgoingEdges(GBNode from)
		{
			if (from == null || this.gg_Area == null)
			{
				yield break;
			}

			if (this.gg_Area.EdgesList == null)
			{
				yield break;
			}

			foreach (var pair in this.gg_Area.EdgesList)
			{
				var edge = pair.Key;
				if (edge == null)
				{
					continue;
				}

				if (edge.Source == from)
				{
					yield return edge;
				}
			}
		}

        /// <summary>
        /// Deletes the item.
        /// </summary>
        /// <param name="item">The item.</param>
        private void DeleteItem(object item)
        {
            try
            {
                if (item == null)
                {
                    return;
                }
                if (item is GBNode)
                {
                    GBNode currentNode = item as GBNode;
                    if (currentNode == this.gg_Area.Start)
                    {
                        return;
                    }
                    currentNode.PropertyChanged -= Node_PropertyChanged;
                    this.gg_Area.RemoveVertex(item as GBNode, false);
                    AllNodes.Remove(item as GBNode);
                    HashSet<GBEdge> edges = new HashSet<GBEdge>();
                    foreach (KeyValuePair<GBEdge, EdgeControl> pair in this.gg_Area.EdgesList)
                    {
                        edges.Add(pair.Key);
                    }
                    foreach (GBEdge gbEdge in edges)
                    {
                        if (gbEdge.Source == currentNode || gbEdge.Target == currentNode)
                        {
                            gbEdge.PropertyChanged -= Edge_PropertyChanged;
                            this.gg_Area.RemoveEdge(gbEdge, false);
                        }

                    }

                }
                if (item is GBEdge)
                {
                    GBEdge edge = item as GBEdge;
                    edge.PropertyChanged -= Edge_PropertyChanged;
                    this.gg_Area.RemoveEdge(edge, false);
                }
                this.SelectedItem = null;
                OnPropertyChanged("Save");
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "delete()");
            }
        }

        /// <summary>
        /// Deletes the command.
        /// </summary>
        private void DeleteCommand()
		{
			try
			{
				if (this.SelectedItem == null || this.SelectedUIElement == null)
				{
					return;
				}
                if (this.SelectedItem is GBNode)
                {
                    GBNode currentNode = this.SelectedItem as GBNode;
                    if (currentNode == this.gg_Area.Start)
                    {
                        return;
                    }
                    currentNode.PropertyChanged -= Node_PropertyChanged;
                    this.gg_Area.RemoveVertex(this.SelectedItem as GBNode, false);
                    AllNodes.Remove(this.SelectedItem as GBNode);
                    HashSet<GBEdge> edges = new HashSet<GBEdge>();
                    foreach (KeyValuePair<GBEdge, EdgeControl> pair in this.gg_Area.EdgesList)
                    {
                        edges.Add(pair.Key);
                    }
                    foreach(GBEdge gbEdge in edges)
                    {
                        if(gbEdge.Source == currentNode || gbEdge.Target == currentNode)
                        {
                            gbEdge.PropertyChanged -= Edge_PropertyChanged;
                            this.gg_Area.RemoveEdge(gbEdge, false);
                        }
                        
                    }
                }
                if (this.SelectedItem is GBEdge)
                {
                    GBEdge edge = this.SelectedItem as GBEdge;
                    edge.PropertyChanged -= Edge_PropertyChanged;
                    this.gg_Area.RemoveEdge(edge, false);
                }
                this.SelectedItem = null;
                OnPropertyChanged("Save");
			}
			catch (Exception ex)
			{
				_logger?.LogError(ex, "delete()");
			}
		}

		/// <summary>
		/// Handles the MouseMove event of the Control control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
		private void Control_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.NewEdge)
			{
				var line = new Line()
				{
					Stroke = SystemColors.WindowFrameBrush,
					X1 = this.SourcePoint.X,
					Y1 = this.SourcePoint.Y,
					X2 = e.GetPosition(this.Canvas).X,
					Y2 = e.GetPosition(this.Canvas).Y,
					IsHitTestVisible = false
				};
				if (Canvas.Children.Count > 1)
				{
					this.Canvas.Children.RemoveAt(1);
				}
				this.Canvas.Children.Add(line);
			}
		}

		/// <summary>
		/// Handles the MouseDown event of the Border control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
		private void Border_MouseDown(object sender, MouseButtonEventArgs e)
		{
			ISelectable node = this.SelectedItem as ISelectable;
			if (node != null)
			{
				node.IsHighlighted = false;
				node.IsSelected = false;
				this.SelectedItem = null;
			}

			if (this.NewEdge == false)
			{
				//Beginnig of a new edge is pulling on border
				NewEdge = true;
				FrameworkElement sendAsFrameworkElement = sender as FrameworkElement;
				if (sendAsFrameworkElement == null)
				{
					return;
				}
				VertexControl parent = sendAsFrameworkElement.TemplatedParent as VertexControl;
				if (parent == null)
				{
					return;
				}
				GBNode vm = sendAsFrameworkElement.DataContext as GBNode;
				if (vm == null)
				{
					return;
				}
				vm.IsSourceOfNewEdge = true;
				Source = vm;
				SourceVC = parent;
				SourcePoint = e.GetPosition(Canvas);
				e.Handled = true;
			}
			else
			{
				//New edge already started, pulling on border finished
				FrameworkElement sendAsFrameworkElement = sender as FrameworkElement;
				if (sendAsFrameworkElement == null)
				{
					return;
				}
				GBNode vm = sendAsFrameworkElement.DataContext as GBNode;
				if (vm == null)
				{
					return;
				}
				if (vm.Equals(Source))
				{
					//Release Mouse
					this.NewEdge = false;
					vm.IsSourceOfNewEdge = false;
					if (Canvas.Children.Count > 1)
					{
						Canvas.Children.RemoveAt(1);
					}
					e.Handled = true;
				}
			}
		}

        /// <summary>
        /// Handles the NodeDown event of the Node control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
        private void Node_MouseDown(object sender, MouseButtonEventArgs e)
        {
            _logger?.LogDebug($"Node_MouseDown() - Sender: {sender}");
            if (NewEdge == false)
            {
                //Mark currently selected item as not selected;
                ISelectable node = this.SelectedItem as ISelectable;
                if (node != null)
                {
                    node.IsSelected = false;
                }


                //Mark new item as selected
                FrameworkElement sendAsFrameworkElement = sender as FrameworkElement;
                if (sendAsFrameworkElement == null)
                {
                    return;
                }
                node = sendAsFrameworkElement.DataContext as ISelectable;
                node.IsSelected = true;
                SelectedItem = node;
                SelectedUIElement = sendAsFrameworkElement;
            }
        }

		/// <summary>
		/// Handles the MouseUp event of the Node control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
		private void Node_MouseUp(object sender, MouseButtonEventArgs e)
		{
			if (NewEdge)
			{
				if (Canvas.Children.Count > 1)
				{
					Canvas.Children.RemoveAt(1);
				}

				FrameworkElement sendAsFrameworkElement = sender as FrameworkElement;
				if (sendAsFrameworkElement == null)
				{
					return;
				}
				VertexControl parent = sendAsFrameworkElement.TemplatedParent as VertexControl;
				if (parent == null)
				{
					return;
				}
				GBNode vm = sendAsFrameworkElement.DataContext as GBNode;
				if (vm == null)
				{
					return;
				}
				//Release Mouse
				NewEdge = false;
				GBEdge newEdge = new GBEdge(Source, vm, _logger, 1);
                newEdge.RequestDelete += Edge_RequestDelete;
                newEdge.Nodes = AllNodes;
                newEdge.PropertyChanged += Edge_PropertyChanged;
                //Mark new node as not selected
                vm.IsSelected = false;
				this.Source.IsSourceOfNewEdge = false;
				this.SelectedItem = newEdge;
				newEdge.IsSelected = true;
				EdgeControl newEdgeCtrl = new EdgeControl(SourceVC, parent, newEdge, false, true);
				if (!gg_Area.EdgesList.ContainsKey(newEdge))
				{
					gg_Area.AddEdge(newEdge, newEdgeCtrl, false);
                    SelectEdgeParameterMapping(newEdge, this.gg_Area.Start);
                    SelectEdgeParameterMapping(newEdge, this.Source);
                    OnPropertyChanged("Save");
				}
			}
		}

        /// <summary>
        /// Selects the edge parameter mapping.
        /// </summary>
        /// <param name="edge">The edge.</param>
        /// <param name="sourceNode">The source node.</param>
        private void SelectEdgeParameterMapping(GBEdge edge, GBNode sourceNode)
        {
            if(sourceNode == null || sourceNode.OutputParameters == null || sourceNode.OutputParameters.Count == 0)
            {
                return;
            }
            foreach(var input in edge.InputParameters)
            {
                if(input.ValueProvider.GetType() != typeof(OutputParameterMappingValueProvider))
                {
                    foreach (var output in sourceNode.OutputParameters)
                    {
                        if (input.Type == output.Type && input.Name == output.Name)
                        {
                            input.ValueProvider = new OutputParameterMappingValueProvider()
                            {
                                SourceNode = sourceNode.UniqueId,
                                OutputParameterName = output.Name
                            };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Edges the request delete.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void Edge_RequestDelete(object sender, EventArgs e)
        {
            DeleteItem(sender);
        }

        /// <summary>
        /// Handles the MouseEnter event of the Node control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void Node_MouseEnter(object sender, MouseEventArgs e)
        {
            FrameworkElement sendAsFrameworkElement = sender as FrameworkElement;
            if (sendAsFrameworkElement == null)
            {
                return;
            }
            ISelectable node = sendAsFrameworkElement.DataContext as ISelectable;
            if (node == null)
            {
                return;
            }

            if (NewEdge)
            {
                //If drawing an edge, always select the node
                node.IsSelected = true;
            }
            else
            {
                node.IsHighlighted = true;
            }
        }

		/// <summary>
		/// Handles the MouseLeave event of the Node control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
		private void Node_MouseLeave(object sender, MouseEventArgs e)
		{
			FrameworkElement sendAsFrameworkElement = sender as FrameworkElement;
			if (sendAsFrameworkElement == null)
			{
				return;
			}
			ISelectable node = sendAsFrameworkElement.DataContext as ISelectable;
			if (node == null)
			{
				return;
			}

			if (NewEdge)
			{
				node.IsSelected = false;
				node.IsHighlighted = false;
			}
			else
			{
				node.IsHighlighted = false;
			}
		}

		/// <summary>
		/// Handles the EdgeDown event of the Edge control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
		private void Edge_MouseDown(object sender, MouseButtonEventArgs e)
		{
			//Mark currently selected item as not selected;
			ISelectable node = this.SelectedItem as ISelectable;
			if (node != null)
			{
				node.IsSelected = false;
			}

			//Mark new item as selected
			FrameworkElement sendAsFrameworkElement = sender as FrameworkElement;
			if (sendAsFrameworkElement == null)
			{
				return;
			}
			node = sendAsFrameworkElement.DataContext as ISelectable;
			node.IsSelected = true;
			SelectedItem = node;
			SelectedUIElement = sendAsFrameworkElement;
		}

        /// <summary>
        /// Handles the Click event of the Delete control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void Delete_Click(object sender, RoutedEventArgs e)
        {
            DeleteCommand();
        }

		/// <summary>
		/// Called when [object dropped].
		/// </summary>
		/// <param name="obj">The object.</param>
		/// <param name="p">The p.</param>
		/// <param name="index">The index.</param>
		public void DropObject(object obj, Point p, int index = -1)
		{
			if (obj != null && obj is ObvilixActionViewModel)
			{
				ObvilixActionViewModel act = obj as ObvilixActionViewModel;
				GBNode node = new GBNode()
				{
					PluginName = act.PluginName,
					ActionName = act.Name,
					ShowResults = true
				};
                node.RequestDelete += Node_RequestDelete;
                foreach (InputParameterBuilder input in act.InputParameters)
				{
					node.InputParameters.Add(input.Copy());
				}
				foreach (InputParameterBuilder output in act.OutputParameters)
				{
					node.OutputParameters.Add(output.Copy());
				}
                node.PropertyChanged += Node_PropertyChanged;
                gg_Area.LogicCore.Graph.AddVertex(node);
				VertexControl control = new VertexControl(node, true, true);
				Point newPoint = TranslatePoint(p, Canvas);
				control.SetPosition(newPoint, true);
				gg_Area.AddVertex(node, control, false);
                this.AllNodes.Add(node);
				gg_Area.UpdateLayout();
				Zoom.ZoomToFill();
                OnPropertyChanged("Save");
			}
		}

        /// <summary>
        /// Nodes the request delete.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void Node_RequestDelete(object sender, EventArgs e)
        {
            DeleteItem(sender);
        }

        /// <summary>
        /// Handles the KeyDown event of the UserControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void UserControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                DeleteCommand();
            }
        }

        /// <summary>
        /// Handles the MouseDown event of the UserControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.Focus();
        }


		/// <summary>
		/// Handles the MouseUp event of the UserControl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
		private void UserControl_MouseUp(object sender, MouseButtonEventArgs e)
		{
			if (NewEdge)
			{
				if (Canvas.Children.Count > 1)
				{
					Canvas.Children.RemoveAt(1);
				}
				NewEdge = false;
				this.Source.IsSourceOfNewEdge = false;
			}
		}

		/// <summary>
		/// Handles the MouseUp event of the Border control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
		private void Border_MouseUp(object sender, MouseButtonEventArgs e)
		{
			if (NewEdge)
			{
				if (Canvas.Children.Count > 1)
				{
					Canvas.Children.RemoveAt(1);
				}
				NewEdge = false;
				this.Source.IsSourceOfNewEdge = false;
				this.SelectedItem = null;
			}
		}

        /// <summary>
        /// Saves this instance.
        /// </summary>
        /// <returns>Graph&lt;GraphAction&gt;.</returns>
        public Graph<GraphAction> Save()
        {
            try
            {
                var graph = new Graph<GraphAction>();
                foreach (var node in this.gg_Area.VertexList.Keys)
                {
                    var graphNode = new GraphAction()
                    {
                        UniqueID = node.UniqueId,
                        Action = node.ActionName,
                        Plugin = node.PluginName,
                        DisplayName = node.NodeName,
                        ShowResults = node.ShowResults
                    };

                    foreach (var input in node.InputParameters)
                    {
                        graphNode.InputParameters.Add(input);
                    }

                    foreach (var output in node.OutputParameters)
                    {
                        graphNode.OutputParameters.Add(output);
                    }

                    if (this.gg_Area.VertexList.TryGetValue(node, out var vc))
                    {
                        var position = vc.GetPosition(false, false);
                        graphNode.X = position.X;
                        graphNode.Y = position.Y;
                    }

                    graph.AddNode(graphNode.UniqueID.ToString(), new Node<GraphAction>() { Value = graphNode, Neighbors = new Dictionary<string, Edge>() });
                }

                _logger?.LogDebug("Save() - Setting start node to " + gg_Area.Start.PluginName + ":" + gg_Area.Start.ActionName);
                graph.Start = graph.Nodes[this.gg_Area.Start.UniqueId.ToString()].Value;
                foreach (var edge in this.gg_Area.EdgesList.Keys)
                {
                    var graphEdge = new Edge()
                    {
                        Condition = edge.Condition
                    };
                    if (edge.InputParameters != null)
                    {
                        graphEdge.InputParameters = edge.InputParameters;
                    }
                    graph.Nodes[edge.Source.UniqueId.ToString()].Neighbors.Add(edge.Target.UniqueId.ToString(), graphEdge);
                }
                return graph;          
            }
            catch(Exception ex)
            {
                _logger?.LogError(ex, "Save()");
                throw ex;
            }            
        }

		/// <summary>
		/// Clears this instance.
		/// </summary>
		public void Clear()
		{
			this.gg_Area.RemoveAllEdges(false);
			this.gg_Area.RemoveAllVertices(false);
            AllNodes.Clear();
            this.SelectedItem = null;
		}

        /// <summary>
        /// Loads the specified graph.
        /// </summary>
        /// <param name="graph">The graph.</param>
        public void Load(Graph<GraphAction> graph)
        {
            Clear();
            GBGraph newGraph = new GBGraph(true);

            Dictionary<string, GBNode> nodes = new Dictionary<string, GBNode>();
            if (graph != null)
            {
                foreach (var graphNode in graph.Nodes.Values)
                {
                    GBNode newNode = new GBNode()
                    {
                        PluginName = graphNode.Value.Plugin,
                        ActionName = graphNode.Value.Action,
                        UniqueId = graphNode.Value.UniqueID,
                        NodeName = graphNode.Value.DisplayName,
                        ShowResults = graphNode.Value.ShowResults
                    };
                    newNode.RequestDelete += Node_RequestDelete;
                    if (graphNode?.Value?.InputParameters != null)
                    {
                        newNode.InputParameters = new ObservableCollection<InputParameterBuilder>(graphNode?.Value?.InputParameters);
                    }

                    if (graphNode?.Value?.OutputParameters != null)
                    {
                        newNode.OutputParameters = new ObservableCollection<InputParameterBuilder>(graphNode?.Value?.OutputParameters);
                    }

                    nodes.Add(newNode.UniqueId.ToString(), newNode);
                    newNode.PropertyChanged += Node_PropertyChanged;
                    newGraph.AddVertex(newNode);
                    AllNodes.Add(newNode);
                }

                foreach (var node in graph.Nodes.Values)
                {
                    if (node?.Neighbors?.Keys != null)
                    {
                        foreach (var target in node.Neighbors.Keys)
                        {
                            GBEdge newEdge = new GBEdge(nodes[node.Value.UniqueID.ToString()], nodes[target], _logger, 1);
                            newEdge.RequestDelete += Edge_RequestDelete;
                            newEdge.Nodes = AllNodes;
                            newEdge.InputParameters.Clear();
                            if (node.Neighbors[target].InputParameters != null)
                            {
                                newEdge.InputParameters = new ObservableCollection<InputParameterBuilder>(node.Neighbors[target].InputParameters);
                            }
                            newEdge.Condition = node.Neighbors[target].Condition;
                            newEdge.PropertyChanged += Edge_PropertyChanged;
                            newGraph.AddEdge(newEdge);
                        }
                    }
                }

                //Set the start node, if valid
                if(graph.Start != null)
                {
                    _logger?.LogDebug($"Graph.Start = {graph.Start?.ToString()}");
                    newGraph.Start = nodes[graph.Start.UniqueID.ToString()];
                    StartNode = nodes[graph.Start.UniqueID.ToString()];
                    StartNode.IsStartNode = true;
                }
                
            }

            // Only use the plugin start action if there is no other start node.
            if (newGraph.Start == null && this.Start != null)
            {
                GBNode newNode = new GBNode()
                {
                    PluginName = Start.PluginName,
                    ActionName = Start.Name,
                    ShowResults = false,
                    IsStartNode = true
                };
                newNode.RequestDelete += Node_RequestDelete;
                newGraph.AddVertex(newNode);
                AllNodes.Add(newNode);
                newGraph.Start = newNode;
                StartNode = newNode;
            }

            gg_Area.GenerateGraph(newGraph, true, true);
            gg_Area.Start = newGraph.Start;

            if (graph != null)
            {
                foreach (var node in graph.Nodes)
                {
                    GraphAction action = node.Value.Value;
                    if (action.X.HasValue)
                    {
                        if (action.Y.HasValue)
                        {
                            GBNode actionNode = nodes[action.UniqueID.ToString()];
                            if (gg_Area.VertexList.TryGetValue(actionNode, out var vc))
                            {
                                vc.SetPosition(new Point(action.X.Value, action.Y.Value), true);
                            }
                        }
                    }
                }
            }
            gg_Area.UpdateLayout();
        }

        /// <summary>
        /// Called when [node property changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void Node_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _logger?.LogDebug($"Node_PropertyChanged() - {e.PropertyName}");
            if (e.PropertyName == "IsSelected" 
                || e.PropertyName == "IsSourceOfNewEdge" 
                || e.PropertyName == "IsStartNode"
                || e.PropertyName == "IsHighlighted")
            {
                return;
            }

            OnPropertyChanged("Save");
        }

        /// <summary>
        /// Called when [edge property changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void Edge_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _logger?.LogDebug($"Edge_PropertyChanged() - {e.PropertyName}");
            if (e.PropertyName == "IsSelected"                                    
                || e.PropertyName == "SelectedInputParameter"
                || e.PropertyName == "SelectedAvailableInputParameter"
                || e.PropertyName == "SelectedConditionIsLeaf"
                || e.PropertyName == "SelectedConditionNotNull"
                || e.PropertyName == "IsHighlighted"
                )
            {
                return;
            }
            OnPropertyChanged("Save");
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the <see cref="E:PropertyChanged" /> event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Handles the MouseEnter event of the Edge control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void Edge_MouseEnter(object sender, MouseEventArgs e)
        {
            if (NewEdge == false)
            {
                FrameworkElement sendAsFrameworkElement = sender as FrameworkElement;
                if (sendAsFrameworkElement == null)
                {
                    return;
                }
                ISelectable edge = sendAsFrameworkElement.DataContext as ISelectable;
                if (edge == null)
                {
                    return;
                }
                edge.IsHighlighted = true;                
            }
        }

		/// <summary>
		/// Handles the MouseLeave event of the Edge control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
		private void Edge_MouseLeave(object sender, MouseEventArgs e)
		{
			FrameworkElement sendAsFrameworkElement = sender as FrameworkElement;
			if (sendAsFrameworkElement == null)
			{
				return;
			}
			ISelectable edge = sendAsFrameworkElement.DataContext as ISelectable;
			if (edge == null)
			{
				return;
			}
			edge.IsHighlighted = false;
		}
    }
}
