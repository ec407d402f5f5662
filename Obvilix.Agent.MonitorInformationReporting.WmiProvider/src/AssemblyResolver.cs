/*
 * Resolves assemblies the runtime cannot find by loading them from the agent's install folder. The
 * handler has the AssemblyResolve signature. On each call it reads the folder from the 32-bit
 * registry view, then tries a .dll and then an .exe named after the request. It caches the result
 * per requested name, including misses.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace Obvilix.Agent.MonitorInformationReporting.WmiProvider {
    internal static class AssemblyResolver {
        /// <summary>
        /// Keyed by the full display name in args.Name, so requests that differ only in version get
        /// separate entries. A null value marks a name that was not found.
        /// </summary>
        private static ConcurrentDictionary<string, Assembly> AssemblyCache = new ConcurrentDictionary<string, Assembly>();

        public static Assembly LoadFromAppFolder(object sender, ResolveEventArgs args) {

            // default to v5 install dir for now
            string appFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Obvilix Software", "Obvilix Agent");

            // attempt to get path from registry
            using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32)) {
                if (hklm != null) {
                    using (var key = hklm.OpenSubKey(@"Software\Obvilix Software\Obvilix Agent")) {
                        if (key != null) {
                            // A present InstallDir value replaces the default, which is passed as
                            // the fallback when the value is absent.
                            appFolder = key.GetValue("InstallDir", appFolder)?.ToString();
                        }
                    }
                }
            }

            // check if already loaded
            if (AssemblyCache.ContainsKey(args.Name)) {
                return AssemblyCache[args.Name];
            }

            // get dll or exe
            string path = Path.Combine(appFolder, new AssemblyName(args.Name).Name + ".dll");
            if (!File.Exists(path)) {
                path = Path.Combine(appFolder, new AssemblyName(args.Name).Name + ".exe");
            }

            // check if assembly exists
            if (!File.Exists(path)) {
                // exit
                while (!AssemblyCache.ContainsKey(args.Name)) {
                    AssemblyCache.TryAdd(args.Name, null);
                }
                return AssemblyCache[args.Name];
            }

            // load from file
            var assembly = Assembly.LoadFrom(path);

            // add to cache
            while (!AssemblyCache.ContainsKey(args.Name)) {
                AssemblyCache.TryAdd(args.Name, assembly);
            }

            return AssemblyCache[args.Name];
        }
    }
}
