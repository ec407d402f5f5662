/*
 * Holds one node of the console tree: display text, description, id, node type, depth, an optional
 * icon resource and parent ids, plus a mutable Children list that the builders fill. Instances
 * come only from the static CreateNode overloads, because the constructor is protected and every
 * setter except Level's is private.
 */
using System;
using System.Collections.Generic;
using CommunityToolkit.Diagnostics;

namespace Obvilix.Core.ConsoleExtension.Node
{
    internal class NodeRegistration : INodeRegistration
    {
        /// <summary>
        /// Protected, so outside code has to use CreateNode; a derived class can still construct
        /// one and set Level.
        /// </summary>
        protected NodeRegistration()
        {}

        /// <summary>
        /// Created empty for each instance and never replaced; NodeBuilder and SubNodeBuilder
        /// append to it only after the child's own subtree has been configured.
        /// </summary>
        public List<INodeRegistration> Children { get; } = new List<INodeRegistration>();

        public string DisplayName { get; private set; }

        public string Description { get; private set; }

        public Guid Id { get; private set; }

        /// <summary>
        /// IconResourceName and IconResourceType stay null unless an icon overload of CreateNode
        /// was used.
        /// </summary>
        public string? IconResourceName { get; private set; }

        public Type? IconResourceType { get; private set; }

        public int Level { get; protected set;  }

        /// <summary>
        /// Null unless a parentNodes overload was used; the array reference is stored as given.
        /// </summary>
        public Guid[]? ParentNodes { get; private set; }

        public Type NodeType { get; private set; }

        /// <summary>
        /// Every overload throws if displayName or description is null or whitespace or nodeType is
        /// null, before any instance exists. Level, icon and parent arguments are stored unchecked,
        /// so the builders validate the icon arguments themselves.
        /// </summary>
        internal static NodeRegistration CreateNode(string displayName, string description, Guid id, Type nodeType, int level)
        {
            Guard.IsNotNullOrWhiteSpace(displayName);
            Guard.IsNotNullOrWhiteSpace(description);
            Guard.IsNotNull(nodeType);
            
            return new NodeRegistration
            {
                DisplayName = displayName,
                Description = description,
                Id = id,
                NodeType = nodeType,
                Level = level
            };
        }

        internal static NodeRegistration CreateNode(string displayName, string description, Guid id, Type nodeType, int level, Type iconResourceType, string iconResourceName)
        {
            Guard.IsNotNullOrWhiteSpace(displayName);
            Guard.IsNotNullOrWhiteSpace(description);
            Guard.IsNotNull(nodeType);
            return new NodeRegistration
            {
                DisplayName = displayName,
                Description = description,
                Id = id,
                NodeType = nodeType,
                Level = level,
                IconResourceName = iconResourceName,
                IconResourceType = iconResourceType
            };
        }

        internal static NodeRegistration CreateNode(string displayName, string description, Guid id, Type nodeType, int level, Guid[] parentNodes)
        {
            Guard.IsNotNullOrWhiteSpace(displayName);
            Guard.IsNotNullOrWhiteSpace(description);
            Guard.IsNotNull(nodeType);

            return new NodeRegistration
            {
                DisplayName = displayName,
                Description = description,
                Id = id,
                NodeType = nodeType,
                ParentNodes = parentNodes,
                Level = level
            };
        }

        internal static NodeRegistration CreateNode(string displayName, string description, Guid id, Type nodeType, int level, Guid[] parentNodes, Type iconResourceType, string iconResourceName)
        {
            Guard.IsNotNullOrWhiteSpace(displayName);
            Guard.IsNotNullOrWhiteSpace(description);
            Guard.IsNotNull(nodeType);
            return new NodeRegistration
            {
                DisplayName = displayName,
                Description = description,
                Id = id,
                NodeType = nodeType,
                ParentNodes = parentNodes,
                Level = level,
                IconResourceName = iconResourceName,
                IconResourceType = iconResourceType
            };
        }
    }
}
