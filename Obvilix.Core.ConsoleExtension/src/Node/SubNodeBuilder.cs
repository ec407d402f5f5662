/*
 * Adds nodes beneath an existing registration at a fixed depth, using the same collection and
 * loader steps as NodeBuilder. Each added node gets another SubNodeBuilder one level deeper for
 * its configure callback, so nested callbacks build subtrees of any depth.
 */
using System;
using CommunityToolkit.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.Core.ConsoleExtension.Node
{
    internal class SubNodeBuilder : ISubNodeBuilder
    {
        private readonly int _level;
        private readonly NodeRegistration _parentNode;
        private readonly IServiceCollection _services;

        /// <summary>
        /// Only parentNode is guarded; services is kept as given and used by every later AddNode
        /// call.
        /// </summary>
        public SubNodeBuilder(NodeRegistration parentNode, int level, IServiceCollection services)
        {
            Guard.IsNotNull(parentNode);
            
            _parentNode = parentNode;
            
            _level = level;

            _services = services;

        }

        /// <summary>
        /// configure is required here, unlike in NodeBuilder, so a leaf needs a no-op such as _
        /// =&gt; { }. displayName and description are checked only inside CreateNode.
        /// </summary>
        public ISubNodeBuilder AddNode(string displayName, string description, Guid id, Type nodeType, Action<ISubNodeBuilder> configure)
        {
            Guard.IsNotNull(nodeType);
            Guard.IsNotNull(configure);
            
            var registration = NodeRegistration.CreateNode(displayName, description, id, nodeType, _level);

            AddRegistration(registration, configure);
            
            _services.AddTransient(nodeType);

            var provider = _services.BuildServiceProvider();
            var loader = provider.GetRequiredService<INodeLoader>();
            loader.Register(id, nodeType);

            return this;
        }

        public ISubNodeBuilder AddNodeWithIcon(string displayName, string description, Guid id, Type nodeType, Type iconResourceType, string iconResourceName, Action<ISubNodeBuilder> configure)
        {
            Guard.IsNotNull(nodeType);
            Guard.IsNotNull(configure);
            Guard.IsNotNull(iconResourceType);
            Guard.IsNotNullOrWhiteSpace(iconResourceName);

            var registration = NodeRegistration.CreateNode(displayName, description, id, nodeType, _level, iconResourceType, iconResourceName);

            AddRegistration(registration, configure);

            _services.AddTransient(nodeType);

            var provider = _services.BuildServiceProvider();
            var loader = provider.GetRequiredService<INodeLoader>();
            loader.Register(id, nodeType);

            return this;
        }

        /// <summary>
        /// The child builder gets _level + 1, so a builder at level 1 produces level-2
        /// grandchildren. The callback finishes before the registration joins _parentNode.Children.
        /// </summary>
        private void AddRegistration(NodeRegistration registration, Action<ISubNodeBuilder> configure)
        {
            configure(new SubNodeBuilder(registration, _level + 1, _services));

            _parentNode.Children.Add(registration);
        }
    }
}
