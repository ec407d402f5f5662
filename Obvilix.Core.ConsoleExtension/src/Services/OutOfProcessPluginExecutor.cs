/*
 * Runs a plugin by launching a separate Obvilix.ConsoleExtension.exe process instead of executing
 * the plugin in this process. Each public Start overload resolves the plugin through the loader,
 * by Guid, by generic type or by Type, and then hands off to the private Start. The private Start
 * first passes the plugin through the base class's license and permission gate, except for
 * ConfigurePlugin. It then writes any inputs to a randomly named file under a temp folder and
 * passes that file's path, with the plugin id, on the command line. The returned task finishes
 * once the process has been launched; it does not wait for the process to exit. Shutdown ends the
 * whole WPF application.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

using Obvilix.Analytics;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Plugin.Configure;
using Obvilix.Core.ConsoleExtension.Plugin.FirstRun;
using Obvilix.Core.ConsoleExtension.Services.Licensing;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.ConsoleExtension.Services
{
    internal class OutOfProcessPluginExecutor : PluginExecutorBase
    {
        /// <summary>
        /// Folder that holds the serialized input files handed to the child process. It is created
        /// lazily, on the first launch that has inputs.
        /// </summary>
        private readonly string _tempPath
            =  Path.Combine(Path.GetTempPath(), "Obvilix Software", "Console Extension");

        public OutOfProcessPluginExecutor(IPluginLoader loader, ILogger<OutOfProcessPluginExecutor> logger
            , IAnalyticsClient<OutOfProcessPluginExecutor> analyticsClient
            , IServiceScopeFactory serviceScopeFactory
            , IToolPermissionCache toolPermissionCache
            , IErrorHandlingExecutor executor
            , IUiDispatcher uiDispatcher)
            : base(loader, analyticsClient, logger, toolPermissionCache, serviceScopeFactory, executor, uiDispatcher)
        {
        }

        /// <summary>
        /// Ends the current WPF Application, not just this executor.
        /// </summary>
        public override void Shutdown()
        {
            Application.Current.Shutdown();
        }

        public override Task Start(Guid plugin, InputParameters inputs)
        {
            var plug = _loader.Get(plugin);
            return Start(plug.Plugin, plug.Id, inputs);
        }

        public override Task Start<T>(InputParameters inputs)
        {
            var plug = _loader.Get<T>();
            return Start(plug.Plugin, plug.Id, inputs);
        }

        public override Task Start(Type plugin, InputParameters inputs)
        {
            // Rejects non-plugin types before the loader is asked, so the caller gets an
            // ArgumentException that names the parameter.
            if (!typeof(IPlugin).IsAssignableFrom(plugin))
            {
                throw new ArgumentException("Type must be IPlugin", nameof(plugin));
            }
            var plug = _loader.Get(plugin);
            return Start(plug.Plugin, plug.Id, inputs);
        }

        private async Task Start(IPlugin plugin, Guid pluginId, InputParameters inputs)
        {
            // The scope is disposed in the finally block, so the logging scope closes even when
            // the gate returns early or throws.
            var logScope = _logger.BeginScope(nameof(Start));
            try
            {
                // ConfigurePlugin skips the license and permission gate, so it can run while no
                // valid license exists.
                if (plugin is not ConfigurePlugin)
                {
                    // Exceptions thrown by the gate are not caught by the inner try below; they
                    // propagate to the caller.
                    if (!await IsLicensedAndHasPermissions(plugin, pluginId, inputs))
                    {
                        return;
                    }
                }

                try
                {
                    // The id is quoted, and the input file path appended below is quoted as well,
                    // so paths with spaces survive as a single argument.
                    string args = $"--plugin \"{pluginId}\"";

                    if (inputs != null)
                    {
                        if (!Directory.Exists(_tempPath))
                        {
                            Directory.CreateDirectory(_tempPath);
                        }
                        var inputParametersFileName = Path.Combine(_tempPath, Path.GetRandomFileName());
                        // Picks new random names until one is not already in the folder, so an
                        // older input file is never overwritten.
                        while (File.Exists(inputParametersFileName))
                        {
                            inputParametersFileName = Path.Combine(_tempPath, Path.GetRandomFileName());
                        }
                        var timer = Stopwatch.StartNew();
                        inputs.Serialize(inputParametersFileName);
                        _logger.LogDebug("Start() - Serialization took {Ms}ms.", timer.Elapsed.TotalMilliseconds);
                        args += $" --inputFileName \"{inputParametersFileName}\"";
                    }

                    _analyticsClient.TrackEvent("Start Process", plugin.DisplayName, new Dictionary<string, string>());
                    // CodeBase is a file URI; its path is escaped, for example a space becomes
                    // %20. Unescaping before Path.GetDirectoryName gives a usable folder, where
                    // the executable is expected to sit beside this assembly.
                    string uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase).Path;
                    string path = Path.Combine(Path.GetDirectoryName(Uri.UnescapeDataString(uri)), "Obvilix.ConsoleExtension.exe");
                    _logger.LogDebug("StartProces() - Launching {Path}", path);

                    // Process.Start returns without waiting for the child process; the input file
                    // is left on disk for it to read.
                    Process.Start(path, args);
                }
                catch (Exception ex)
                {
                    // Launch and serialization failures are logged and swallowed, so the returned
                    // task still completes successfully.
                    _logger.LogError(ex, "Unable to start OutOfProcessPluginExecutor");
                }
            }
            finally
            {
                if (logScope is IDisposable d) d.Dispose();
            }
        }
    }
}
