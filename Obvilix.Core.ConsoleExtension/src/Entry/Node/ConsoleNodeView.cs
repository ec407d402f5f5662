/*
 * Describes the extension's node view to the admin console. It accepts configuration and
 * initialization without any checks, and it names ConsoleNodeController and the standard Overview
 * as its controller and view types.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Xml;
using Microsoft.ConfigurationManagement.AdminConsole;
using Microsoft.ConfigurationManagement.AdminConsole.Schema;
using Microsoft.EnterpriseManagement.UI.WpfViews;

namespace Obvilix.Core.ConsoleExtension.Entry.Node
{
    public class ConsoleNodeView : IConsoleView2
    {
        private static ConcurrentDictionary<string, Assembly> AssemblyCache = new ConcurrentDictionary<string, Assembly>();

        /// <summary>
        /// Runs once, the first time the type is used, so these resolve handlers are added only
        /// once per AppDomain. They use this class's own cache, which is separate from the menu
        /// item's cache.
        /// </summary>
        static ConsoleNodeView()
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;

            currentDomain.AssemblyResolve += LoadFromSameFolder;
            currentDomain.ReflectionOnlyAssemblyResolve += LoadFromSameFolder;
            currentDomain.TypeResolve += LoadFromSameFolder;
        }

        public bool TryConfigure(ref XmlElement persistedConfigurationData)
        {
            return true;
        }


        public Type TypeOfViewController => typeof(ConsoleNodeController);
        public Type TypeOfView => typeof(Overview);

        public bool TryInitialize(ScopeNode scopeNode, AssemblyDescription resourceAssembly, ViewAssemblyDescription viewDetail)
        {
            return true;
        }

        /// <summary>
        /// Uses the same lookup as the menu item's resolver: it loads the file named after the
        /// requested simple name plus .dll from beside the executing assembly, and caches both hits
        /// and misses (misses as null) by the full requested name.
        /// </summary>
        private static Assembly LoadFromSameFolder(object sender, ResolveEventArgs args)
        {
            if (AssemblyCache.ContainsKey(args.Name))
            {
                return AssemblyCache[args.Name];
            }

            string folderPath  = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string assemblyPath = Path.Combine(folderPath, new AssemblyName(args.Name).Name + ".dll");

            if (!File.Exists(assemblyPath))
            {
                while (!AssemblyCache.ContainsKey(args.Name))
                {
                    AssemblyCache.TryAdd(args.Name, null);
                }

                return AssemblyCache[args.Name];
            }

            Assembly assembly = Assembly.LoadFrom(assemblyPath);

            while (!AssemblyCache.ContainsKey(args.Name))
            {
                AssemblyCache.TryAdd(args.Name, assembly);
            }

            return AssemblyCache[args.Name];
        }
    }
}
