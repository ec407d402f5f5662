// Stand-in for GraphX (GraphX.Controls): the panel that shows a graph as vertex and edge controls. Written from Obvilix.Core.ConsoleExtension's
// GraphControl, whose GBGraphArea derives from it: LogicCore, VertexList, EdgesList, AddVertex/AddEdge,
// RemoveVertex/RemoveEdge, RemoveAllVertices/RemoveAllEdges, GenerateGraph, ShowAllEdgesArrows, SetVerticesDrag.
// The bool after the item in Add*/Remove* says whether the data graph (LogicCore.Graph) is changed too; the caller
// changes it itself otherwise. GenerateGraph lays vertices out in columns by their distance from the vertices without
// incoming edges, spaced by LogicCore.DefaultOverlapRemovalAlgorithmParams.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GraphX.PCL.Logic;
using QuickGraph;

namespace GraphX.Controls
{
    public class GraphArea<TVertex, TEdge, TGraph> : Canvas
        where TVertex : class
        where TEdge : class, IEdge<TVertex>
        where TGraph : class, IMutableBidirectionalGraph<TVertex, TEdge>
    {
        private readonly Dictionary<TVertex, VertexControl> _vertices = new Dictionary<TVertex, VertexControl>();
        private readonly Dictionary<TEdge, EdgeControl> _edges = new Dictionary<TEdge, EdgeControl>();
        private bool _showEdgeArrows = true;
        private bool _verticesDrag;
        private bool _dragUpdatesEdges;

        /// <summary>The data graph and layout settings.</summary>
        public LogicCore<TVertex, TEdge, TGraph> LogicCore { get; set; }

        /// <summary>The vertices shown, with their controls.</summary>
        public IReadOnlyDictionary<TVertex, VertexControl> VertexList => _vertices;

        /// <summary>The edges shown, with their controls.</summary>
        public IReadOnlyDictionary<TEdge, EdgeControl> EdgesList => _edges;

        public void AddVertex(TVertex vertex, VertexControl vertexControl, bool alsoUpdateDataGraph = true)
        {
            if (alsoUpdateDataGraph)
            {
                LogicCore?.Graph?.AddVertex(vertex);
            }

            if (_vertices.TryGetValue(vertex, out var previous))
            {
                Children.Remove(previous);
            }

            vertexControl.DragEnabled = _verticesDrag;
            vertexControl.DragUpdatesEdges = _dragUpdatesEdges;
            _vertices[vertex] = vertexControl;
            Children.Add(vertexControl);
        }

        public void AddEdge(TEdge edge, EdgeControl edgeControl, bool alsoUpdateDataGraph = true)
        {
            if (alsoUpdateDataGraph)
            {
                LogicCore?.Graph?.AddEdge(edge);
            }

            if (_edges.TryGetValue(edge, out var previous))
            {
                previous.Detach();
                Children.Remove(previous);
            }

            _edges[edge] = edgeControl;
            Children.Add(edgeControl);
        }

        public void RemoveVertex(TVertex vertex, bool alsoUpdateDataGraph = true)
        {
            if (alsoUpdateDataGraph)
            {
                LogicCore?.Graph?.RemoveVertex(vertex);
            }

            if (_vertices.TryGetValue(vertex, out var control))
            {
                _vertices.Remove(vertex);
                Children.Remove(control);
            }
        }

        public void RemoveEdge(TEdge edge, bool alsoUpdateDataGraph = true)
        {
            if (alsoUpdateDataGraph)
            {
                LogicCore?.Graph?.RemoveEdge(edge);
            }

            if (_edges.TryGetValue(edge, out var control))
            {
                _edges.Remove(edge);
                control.Detach();
                Children.Remove(control);
            }
        }

        public void RemoveAllVertices(bool alsoUpdateDataGraph = true)
        {
            foreach (var vertex in _vertices.Keys.ToList())
            {
                RemoveVertex(vertex, alsoUpdateDataGraph);
            }
        }

        public void RemoveAllEdges(bool alsoUpdateDataGraph = true)
        {
            foreach (var edge in _edges.Keys.ToList())
            {
                RemoveEdge(edge, alsoUpdateDataGraph);
            }
        }

        /// <summary>Shows <paramref name="graph"/>: makes it LogicCore.Graph, creates its controls and lays them out.</summary>
        /// <param name="generateAllEdges">Create controls for the edges too.</param>
        /// <param name="dataContextToDataItem">Make each control's DataContext its vertex or edge.</param>
        public void GenerateGraph(TGraph graph, bool generateAllEdges = true, bool dataContextToDataItem = true)
        {
            RemoveAllEdges(false);
            RemoveAllVertices(false);

            LogicCore = LogicCore ?? new LogicCore<TVertex, TEdge, TGraph>();
            LogicCore.Graph = graph;

            foreach (var vertex in graph.Vertices)
            {
                AddVertex(vertex, new VertexControl(vertex, true, dataContextToDataItem), false);
            }

            if (generateAllEdges)
            {
                foreach (var edge in graph.Edges)
                {
                    var control = new EdgeControl(_vertices[edge.Source], _vertices[edge.Target], edge, false, _showEdgeArrows);
                    if (!dataContextToDataItem)
                    {
                        control.DataContext = null;
                    }

                    AddEdge(edge, control, false);
                }
            }

            Layout(graph);
        }

        /// <summary>Shows or hides the arrow heads of all edges, now and of the edges GenerateGraph creates later.</summary>
        public void ShowAllEdgesArrows(bool isEnabled = true)
        {
            _showEdgeArrows = isEnabled;
            foreach (var control in _edges.Values)
            {
                control.ShowArrows = isEnabled;
            }
        }

        /// <summary>Lets the user drag the vertices with the mouse.</summary>
        /// <param name="updateEdgesOnMove">Redraw the edges while a vertex is dragged (else when it is dropped).</param>
        public void SetVerticesDrag(bool isEnabled, bool updateEdgesOnMove = false)
        {
            _verticesDrag = isEnabled;
            _dragUpdatesEdges = updateEdgesOnMove;
            foreach (var control in _vertices.Values)
            {
                control.DragEnabled = isEnabled;
                control.DragUpdatesEdges = updateEdgesOnMove;
            }
        }

        // Columns by breadth-first distance from the vertices without incoming edges (a vertex only reachable
        // through a cycle goes to the first column); within a column, one vertex under the other.
        private void Layout(TGraph graph)
        {
            var column = new Dictionary<TVertex, int>();
            var queue = new Queue<TVertex>();
            foreach (var vertex in graph.Vertices.Where(v => graph.IsInEdgesEmpty(v)))
            {
                column[vertex] = 0;
                queue.Enqueue(vertex);
            }

            while (queue.Count > 0)
            {
                var vertex = queue.Dequeue();
                foreach (var edge in graph.OutEdges(vertex))
                {
                    if (!column.ContainsKey(edge.Target))
                    {
                        column[edge.Target] = column[vertex] + 1;
                        queue.Enqueue(edge.Target);
                    }
                }
            }

            var gaps = LogicCore.DefaultOverlapRemovalAlgorithmParams ?? new OverlapRemovalParameters();
            var columns = graph.Vertices
                .GroupBy(v => column.TryGetValue(v, out var c) ? c : 0)
                .OrderBy(g => g.Key);

            var x = 0.0;
            foreach (var group in columns)
            {
                var y = 0.0;
                var width = 0.0;
                foreach (var vertex in group)
                {
                    var control = _vertices[vertex];
                    control.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                    control.SetPosition(new Point(x, y), true);
                    y += control.DesiredSize.Height + gaps.VerticalGap;
                    width = Math.Max(width, control.DesiredSize.Width);
                }

                x += width + gaps.HorizontalGap;
            }
        }
    }
}
