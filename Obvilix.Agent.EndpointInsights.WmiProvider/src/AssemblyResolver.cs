/*
 * Resolves assemblies the runtime cannot find by loading them from the agent's install folder, and
 * caches each outcome by requested name. It reads the install folder from the registry, falling
 * back to a Program Files path, and returns a cached result if there is one. Otherwise it probes
 * for a .dll and then an .exe, and caches even a miss.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Security;

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    internal static class AssemblyResolver
    {
        /// <summary>
        /// Keys are the full requested names; a null value records a failed probe, so later
        /// requests for that name return null without checking the disk.
        /// </summary>
        static readonly ConcurrentDictionary<string, Assembly> AssemblyCache = new ConcurrentDictionary<string, Assembly>();
        public static Assembly LoadFromAppFolder(object sender, ResolveEventArgs args)
        {
            var sAppPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Obvilix Software", "Obvilix Agent");
            using (var baseKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32))
            {
                if (baseKey != null)
                {
                    using (var subKey = baseKey.OpenSubKey("Software\\Obvilix Software\\Obvilix Agent"))
                    {
                        if (subKey != null)
                        {
                            sAppPath = subKey.GetValue("InstallDir", sAppPath)?.ToString();
                        }
                    }
                }
            }
            if (AssemblyCache.ContainsKey(args.Name))
            {
                return AssemblyCache[args.Name];
            }

            string dllpath = Path.Combine(sAppPath, new AssemblyName(args.Name).Name + ".dll");
            if (!File.Exists(dllpath))
            {
                dllpath = Path.Combine(sAppPath, new AssemblyName(args.Name).Name + ".exe");
            }

            if (!File.Exists(dllpath))
            {
                // TryAdd fails if another thread stored the name first; the loop ends once the key
                // exists, and the stored value is returned, so concurrent callers see one result.
                while (!AssemblyCache.ContainsKey(args.Name))
                {
                    AssemblyCache.TryAdd(args.Name, null);
                }

                return AssemblyCache[args.Name];
            }

            var assemblyFromPath = Assembly.LoadFrom(dllpath);

            while (!AssemblyCache.ContainsKey(args.Name))
            {
                AssemblyCache.TryAdd(args.Name, assemblyFromPath);
            }

            return AssemblyCache[args.Name];
        }
    }
}
