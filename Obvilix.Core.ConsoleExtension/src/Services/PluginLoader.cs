/*
 * Maps plugin ids to plugin types and back, and creates plugin instances from the IoC container on
 * request. Both maps are static, so a registration made through any instance, or through the
 * static RegisterPlugin, is visible to all of them. Register and RegisterPlugin fill both maps
 * together. The Get methods look up the id or the type and then ask the container for a new
 * service each call, returning the pair as a ConsolePlugin.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Plugin;
using System;
using System.Collections.Concurrent;

namespace Obvilix.Core.ConsoleExtension.Services
{
    internal class PluginLoader : IPluginLoader
    {
        private readonly IIocContainer _iocContainer;
        private readonly ILogger<PluginLoader> _logger;

        /// <summary>
        /// Id-to-type and type-to-id maps, shared process-wide and safe for concurrent
        /// registration.
        /// </summary>
        private static readonly ConcurrentDictionary<Guid, Type> _pluginsByGuid
            = new ConcurrentDictionary<Guid, Type>();

        private static readonly ConcurrentDictionary<Type, Guid> _pluginsByType
            = new ConcurrentDictionary<Type, Guid>();

        public PluginLoader(IIocContainer iocContainer, ILogger<PluginLoader> logger)
        {
            _iocContainer = iocContainer;
            _logger = logger;
        }

        public ConsolePlugin Get(Guid pluginId)
        {
            // An id that was never registered fails here, before the container is asked.
            if (!_pluginsByGuid.TryGetValue(pluginId, out Type type))
            {
                throw new ArgumentException($"Plugin with ID {pluginId} was not found. Make sure the plugin has been registered in the appropriate IServiceRegistrar implementation.", nameof(pluginId));
            }
            try
            {
                // Container failures are logged with the plugin id and rethrown unchanged.
                var service = (IPlugin)_iocContainer.GetService(type);
                return new ConsolePlugin { Id = pluginId, Plugin = service };
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Falied to load plugin {pluginId}.", pluginId);

                throw;
            }
        }

        /// <summary>
        /// The generic form delegates to the Type overload, so it also needs the plugin to be
        /// registered by type.
        /// </summary>
        public ConsolePlugin Get<T>() where T : IPlugin
        {
            return Get(typeof(T));
        }

        public ConsolePlugin Get(Type plugin)
        {
            // The type must match the registered type exactly; a base or derived type is not
            // found.
            if (!_pluginsByType.TryGetValue(plugin, out Guid guid))
            {
                throw new ArgumentException($"Plugin with type {plugin} was not found");
            }
            try
            {
                var service = (IPlugin)_iocContainer.GetService(plugin);
                return new ConsolePlugin { Id = guid, Plugin = service };
            }
            catch (Exception ex)
            {                
                _logger.LogError(ex, "Falied to load plugin {pluginName}.",plugin.Name);
                
                throw;
            }
        }

        public void Register<T>(Guid pluginId) where T : IPlugin
        {
            // No IPlugin check is needed, because the generic constraint enforces it.
            // Re-registering a Guid under a new type overwrites the id map, but the old type still
            // maps to that Guid in the reverse map.
            _pluginsByGuid[pluginId] = typeof(T);
            _pluginsByType[typeof(T)] = pluginId;
        }


        public void Register(Guid pluginId, Type pluginType)
        {
            RegisterPlugin(pluginId, pluginType);
        }

        /// <summary>
        /// Static, so plugins can be registered before any loader instance exists. Non-plugin types
        /// are rejected with an ArgumentException and nothing is stored.
        /// </summary>
        internal static void RegisterPlugin(Guid pluginId, Type pluginType)
        {
            if (typeof(IPlugin).IsAssignableFrom(pluginType))
            {
                _pluginsByGuid[pluginId] = pluginType;
                _pluginsByType[pluginType] = pluginId;
            }
            else
            {
                throw new ArgumentException("Type must be of type IPlugin", nameof(pluginType));
            }
        }
    }
}
