/*
 * Builds the tree of console node registrations and wires each node type into a dependency
 * injection collection. A constructor creates the root NodeRegistration and registers it as a
 * singleton INodeRegistration. It registers the node type as transient, then builds a provider and
 * passes the node's id and type to INodeLoader.Register. AddNode and AddNodeWithIcon repeat those
 * steps for children and attach each one to the root's Children. A child's optional configure
 * callback receives a SubNodeBuilder one level deeper, which is how grandchildren are attached.
 * INodeLoader must already be in the collection before any constructor runs, or GetRequiredService
 * throws.
 */
using System;
using CommunityToolkit.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.Core.ConsoleExtension.Node
{
    internal class NodeBuilder : INodeBuilder
    {
        /// <summary>
        /// _level is never assigned, so it holds 0: the root and every node added directly by
        /// AddNode or AddNodeWithIcon get Level 0, and their SubNodeBuilder starts at 1.
        /// </summary>
        private readonly int _level;
        private readonly INodeRegistration _rootNode;
        private readonly IServiceCollection _services;

        /// <summary>
        /// Only displayName, services and nodeType are guarded here; a null or blank description is
        /// rejected inside NodeRegistration.CreateNode, which runs before anything is added to the
        /// collection.
        /// </summary>
        public NodeBuilder(string displayName, string description, Guid id, Type nodeType, IServiceCollection services)
        {
            Guard.IsNotNullOrWhiteSpace(displayName);
            Guard.IsNotNull(services);
            Guard.IsNotNull(nodeType);
            
            // IsAssignableFrom accepts any class or interface implementing IConsoleNode; other
            // types throw ArgumentException before the collection is touched.
            if(!typeof(IConsoleNode).IsAssignableFrom(nodeType))
                throw new ArgumentException($"{nodeType} does not implement {nameof(IConsoleNode)}", nameof(nodeType));

            _services = services;

            _rootNode = NodeRegistration.CreateNode(displayName, description, id, nodeType, _level);

            // The generic argument is the field's static type INodeRegistration, so each root
            // built this way adds another INodeRegistration entry; resolving
            // IEnumerable<INodeRegistration> yields them all, while a single resolve returns the
            // last one added.
            _services.AddSingleton(_rootNode);
            _services.AddTransient(nodeType);

            // The provider reflects the collection as it stands at this point, including the
            // transient registration just made for nodeType.
            var provider = _services.BuildServiceProvider();
            var loader = provider.GetRequiredService<INodeLoader>();
            loader.Register(id, nodeType);
        }

        /// <summary>
        /// parentNodes is passed through without checks and stored as ParentNodes, so null is
        /// accepted.
        /// </summary>
        public NodeBuilder(string displayName, string description, Guid id, Type nodeType, Guid[] parentNodes, IServiceCollection services)
        {
            Guard.IsNotNullOrWhiteSpace(displayName);
            Guard.IsNotNull(services);
            Guard.IsNotNull(nodeType);

            if (!typeof(IConsoleNode).IsAssignableFrom(nodeType))
                throw new ArgumentException($"{nodeType} does not implement {nameof(IConsoleNode)}", nameof(nodeType));

            _services = services;

            _rootNode = NodeRegistration.CreateNode(displayName, description, id, nodeType, _level, parentNodes);

            _services.AddSingleton(_rootNode);
            _services.AddTransient(nodeType);

            var provider = _services.BuildServiceProvider();
            var loader = provider.GetRequiredService<INodeLoader>();
            loader.Register(id, nodeType);
        }

        /// <summary>
        /// The icon overloads also require a non-null iconResourceType and a non-blank
        /// iconResourceName, checks that NodeRegistration.CreateNode does not make itself.
        /// </summary>
        public NodeBuilder(string displayName, string description, Guid id, Type nodeType, Type iconResourceType, string iconResourceName, IServiceCollection services)
        {
            Guard.IsNotNullOrWhiteSpace(displayName);
            Guard.IsNotNull(services);
            Guard.IsNotNull(nodeType);
            Guard.IsNotNull(iconResourceType);
            Guard.IsNotNullOrWhiteSpace(iconResourceName);
            
            if(!typeof(IConsoleNode).IsAssignableFrom(nodeType))
                throw new ArgumentException($"{nodeType} does not implement {nameof(IConsoleNode)}", nameof(nodeType));

            _services = services;

            _rootNode = NodeRegistration.CreateNode(displayName, description, id, nodeType, _level, iconResourceType, iconResourceName);

            _services.AddSingleton(_rootNode);
            _services.AddTransient(nodeType);

            var provider = _services.BuildServiceProvider();
            var loader = provider.GetRequiredService<INodeLoader>();
            loader.Register(id, nodeType);

        }

        public NodeBuilder(string displayName, string description, Guid id, Type nodeType, Type iconResourceType, string iconResourceName, Guid[] parentNodes, IServiceCollection services)
        {
            Guard.IsNotNullOrWhiteSpace(displayName);
            Guard.IsNotNull(services);
            Guard.IsNotNull(nodeType);
            Guard.IsNotNull(iconResourceType);
            Guard.IsNotNullOrWhiteSpace(iconResourceName);
            
            if(!typeof(IConsoleNode).IsAssignableFrom(nodeType))
                throw new ArgumentException($"{nodeType} does not implement {nameof(IConsoleNode)}", nameof(nodeType));

            _services = services;

            _rootNode = NodeRegistration.CreateNode(displayName, description, id, nodeType, _level, parentNodes, iconResourceType, iconResourceName);

            _services.AddSingleton(_rootNode);
            _services.AddTransient(nodeType);

            var provider = _services.BuildServiceProvider();
            var loader = provider.GetRequiredService<INodeLoader>();
            loader.Register(id, nodeType);
        }

        /// <summary>
        /// Creates a child registration at level 0 and returns this builder, so calls chain:
        /// builder.AddNode(a…).AddNode(b…) appends a and then b as siblings under the root.
        /// </summary>
        public INodeBuilder AddNode(string displayName, string description, Guid id, Type nodeType, Action<ISubNodeBuilder>? configure = null)
        {
            Guard.IsNotNullOrWhiteSpace(displayName);
            Guard.IsNotNull(nodeType);
            
            if(!typeof(IConsoleNode).IsAssignableFrom(nodeType))
                throw new ArgumentException($"{nodeType} does not implement {nameof(IConsoleNode)}", nameof(nodeType));

            var registration = NodeRegistration.CreateNode(displayName, description, id, nodeType, _level);

            // configure runs before this child's own type is added as transient and registered
            // with the loader, so every descendant's type and id reach the collection and loader
            // first.
            AddRegistration(registration, configure);

            _services.AddTransient(nodeType);

            // A new provider is built for every added node, each one covering the registrations
            // made so far.
            var provider = _services.BuildServiceProvider();
            var loader = provider.GetRequiredService<INodeLoader>();
            loader.Register(id, nodeType);

            return this; // Return the current instance for method chaining
        }

        public INodeBuilder AddNodeWithIcon(string displayName, string description, Guid id, Type nodeType, Type iconResourceType, string iconResourceName, Action<ISubNodeBuilder>? configure = null)
        {
            Guard.IsNotNullOrWhiteSpace(displayName);
            Guard.IsNotNull(nodeType);
            Guard.IsNotNull(iconResourceType);
            Guard.IsNotNullOrWhiteSpace(iconResourceName);
            
            if(!typeof(IConsoleNode).IsAssignableFrom(nodeType))
                throw new ArgumentException($"{nodeType} does not implement {nameof(IConsoleNode)}", nameof(nodeType));

            var registration = NodeRegistration.CreateNode(displayName, description, id, nodeType, _level, iconResourceType, iconResourceName);

            AddRegistration(registration, configure);

            _services.AddTransient(nodeType);

            var provider = _services.BuildServiceProvider();
            var loader = provider.GetRequiredService<INodeLoader>();
            loader.Register(id, nodeType);

            return this; 
        }

        /// <summary>
        /// Takes the concrete NodeRegistration because SubNodeBuilder's constructor needs it. The
        /// callback fills the new registration's Children before the registration is appended to
        /// the root, so the root only ever receives a finished subtree. With a null callback the
        /// child is simply appended. Example: AddNode(child, c =&gt; c.AddNode(grand, g =&gt; { }))
        /// gives child Level 0 and grand Level 1.
        /// </summary>
        private void AddRegistration(NodeRegistration registration, Action<ISubNodeBuilder>? configure)
        {
            configure?.Invoke(new SubNodeBuilder(registration, _level + 1, _services));

            _rootNode.Children.Add(registration);
        }
    }
}
