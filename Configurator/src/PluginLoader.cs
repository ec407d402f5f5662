/*
 * Finds plugins by scanning the application's base directory for assemblies whose names match a
 * pattern. It creates every concrete IConfiguratorCommandLine type through its parameterless
 * constructor. Instances go into one static dictionary keyed by lowercased CommandLineParameter,
 * and the first registration of a key wins. Both Get overloads read that dictionary, so
 * LoadAllPlugins must run before them. Errors are logged per type and per file, so one failing
 * plugin does not stop the rest.
 */
using EvviBex.Plugins.Base;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Configurator
{
    public static class PluginLoader
    {
        /// <summary>
        /// Shared for the whole process and never cleared, so loading again keeps the instances
        /// already registered.
        /// </summary>
        private static IDictionary<string, IConfiguratorCommandLine> RegisteredPlugins = new Dictionary<string, IConfiguratorCommandLine>();

        /// <summary>
        /// Tries the exact key first and then its lowercase form, so "Foo" finds "foo"; null, empty
        /// or unknown input returns null.
        /// </summary>
        public static IConfiguratorCommandLine? Get(string commandLine)
        {
            if (string.IsNullOrEmpty(commandLine))
            {
                return null;
            }

            if (RegisteredPlugins.ContainsKey(commandLine))
            {
                return RegisteredPlugins[commandLine];
            }
            //Try lower case as well
            else if (RegisteredPlugins.ContainsKey(commandLine.ToLower()))
            {
                return RegisteredPlugins[commandLine.ToLower()];
            }

            return null;
        }

        public static IEnumerable<IConfiguratorCommandLine> Get()
        {
            // Returns the dictionary's live value collection in the dictionary's own order.
            return RegisteredPlugins.Values;
        }

        public static void LoadAllPlugins(ILogger logger)
        {
            // Directory.GetFiles without a search option looks only in the top directory.
            string[] fileNames = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "EvviBex.Plugins.*.dll");

            foreach (var f in fileNames)
            {
                LoadPluginsFromFile(f, logger);
            }

            logger.LogInformation($"LoadPluginsFromFile() - Finished loading {RegisteredPlugins.Count} Configurator plugins");
        }

        public static void LoadPluginsFromFile(string fileName, ILogger logger)
        {
            try
            {
                if (File.Exists(fileName) == false)
                {
                    return;
                }

                // If GetTypes throws, the outer catch skips the whole file.
                var assembly = Assembly.LoadFrom(fileName);

                foreach (Type type in assembly.GetTypes())
                {
                    try
                    {
                        // The IsAbstract test also excludes interfaces, including
                        // IConfiguratorCommandLine itself.
                        if (typeof(IConfiguratorCommandLine).IsAssignableFrom(type) && !type.IsAbstract)
                        {
                            // If a type has no public parameterless constructor, GetConstructor
                            // returns null and Invoke throws; the inner catch logs this and moves
                            // on to the next type.
                            var plugin = type.GetConstructor(Type.EmptyTypes).Invoke(new object[] { }) as IConfiguratorCommandLine;
                            if (plugin != null && RegisteredPlugins.ContainsKey(plugin.CommandLineParameter) == false)
                            {
                                // The lowercase key matches the lowercased mode value that App
                                // passes to Get.
                                RegisteredPlugins.Add(plugin.CommandLineParameter.ToLower(), plugin);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.LogError(ex, "LoadPluginsFromFile()");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "LoadPluginFromFile()");
            }
        }
    }
}
