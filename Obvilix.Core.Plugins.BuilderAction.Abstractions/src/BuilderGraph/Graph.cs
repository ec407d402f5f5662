using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph {
    [DataContract]
    public class Graph<T> {
        [DataMember]
        public T Start { get; set; }

        [DataMember]
        public Dictionary<string, Node<T>> Nodes { get; set; }

        #region Constructors


        public Graph() : this(null) {
        }

        public Graph(Dictionary<string, Node<T>> nodeSet) {
            if (nodeSet == null) {
                Nodes = new Dictionary<string, Node<T>>();
            }
            else {
                Nodes = nodeSet;
            }
        }

        #endregion

        #region Methods

        public void AddNode(string name, Node<T> node) {
            Nodes.Add(name, node);
        }

        public void AddNode(string name, T value) {
            if (Nodes.ContainsKey(name)) {
                Nodes[name].Value = value;
            }
            else {
                Nodes.Add(name, new Node<T> { Value = value });
            }
        }

        public void AddDirectedEdge(string from, string to) {
            AddDirectedEdge(from, to, new Edge());
        }

        public void AddDirectedEdge(string from, string to, Edge edge) {
            Nodes[from].Neighbors.Add(to, edge);
        }

        public void AddUndirectedEdge(string from, string to) {
            AddDirectedEdge(from, to);
            AddDirectedEdge(to, from);
        }

        /// <summary>
        /// Determines whether the <see cref="Graph{T}"/> graph contains a specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>
        /// <c>true</c> if the graph contains the specified value; otherwise, <c>false</c>.
        /// </returns>
        public bool Contains(Node<T> value) {
            return Nodes.ContainsValue(value);
        }

        /// <summary>
        /// Determines whether the <see cref="Graph{T}"/> graph contains a node with the specified name.
        /// </summary>
        /// <param name="name">The node's name.</param>
        /// <returns>
        /// <c>true</c> if the graph contains a node with the given name; otherwise, <c>false</c>.
        /// </returns>
        public bool Contains(string name) {
            return Nodes.ContainsKey(name);
        }

        public Node<T> GetNodeWithName(string name) {
            return Nodes[name];
        }

        /// <summary>
        /// Removes the node with the specified name from the graph.
        /// </summary>
        /// <param name="name">The node's name.</param>
        /// <returns>true if the node is removed, false if the node is not found</returns>
        public bool Remove(string name) {
            if (!Nodes.ContainsKey(name)) {
                return false;
            }
            Nodes.Remove(name);

            return true;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the number of nodes contained in the <see cref="Graph{T}"/> graph.
        /// </summary>
        /// <value>
        /// The number of nodes contained in the graph.
        /// </value>
        [IgnoreDataMember]
        public int Count => Nodes.Count;
        #endregion
    }
}
