/*
 * Builds and holds one process-wide generic host for the console extension. CreateDefaultProvider
 * builds the host once under a semaphore: it loads two optional appsettings.json files, registers
 * core services, registrars from matching plugin DLLs beside this assembly, and any caller
 * services, then hooks WPF and AppDomain exception handlers and an exit handler. After that it
 * runs database migrations with a 20-second wait and starts the host. ServiceProvider returns the
 * built host's services or triggers a default build, CreateServiceProvider adds caller services
 * but only before any build, and application exit disposes the host.
 */
using System.IO;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

using Obvilix.Analytics;
using Obvilix.Analytics.DependencyInjection;
using Obvilix.Analytics.Services;
using Obvilix.Core.Common.Entry;
using Obvilix.Core.ConsoleExtension.DependencyInjection;

using Serilog;

using System.Reflection;
using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Entry
{
    public static class StaticEntryPoint
    {
        /// <summary>
        /// Assigned right after Build, before migrations and Start, so every later call to
        /// CreateDefaultProvider or ServiceProvider reuses it.
        /// </summary>
        private static IHost _host;
        /// <summary>
        /// Binary semaphore (initial and maximum count 1) that serializes host construction. It is
        /// not reentrant: code running during the build, such as a configure delegate, must not
        /// read ServiceProvider while _host is still null, or it will block on this lock.
        /// </summary>
        private static readonly SemaphoreSlim _builderLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Filled from the Analytics:Uri configuration key during ConfigureServices, before the
        /// caller's configure delegate runs; null when the key is absent.
        /// </summary>
        private static string _customAnalyticsUrl;

        /// <summary>
        /// The first access fixes the host with the default delegate, which adds core options with
        /// analytics registrations. Callers that need extra services must call
        /// CreateServiceProvider before anything reads this property.
        /// </summary>
        public static IServiceProvider ServiceProvider => _host?.Services ?? CreateDefaultProvider(services =>
        {
            services.AddWithCoreOptions((a, options) =>
            {
                // Configure the analytics service collection.
                if (AnalyticsClient.Current == null)
                {
                    // Only configures the shared client when none exists yet, so an earlier
                    // configuration keeps its settings and the custom URL is used only on the
                    // first setup.
                    AnalyticsClient.Configure("00000000-0000-0000-0000-000000000000", options.Version.ToString(), _customAnalyticsUrl);
                }

                a.AddSingleton(AnalyticsClient.Current);
                a.ConfigureAnalytics(Guid.Parse("00000000-0000-0000-0000-000000000000"), options.Version.ToString(), "https://analytics.vendor.example");
            });
        });

        /// <summary>
        /// Throws once a host exists because registrations can no longer be added. If another
        /// thread builds between this check and the lock, CreateDefaultProvider returns that host
        /// and configure is never run.
        /// </summary>
        public static IServiceProvider CreateServiceProvider(Action<IServiceCollection> configure)
        {
            if (_host != null)
            {
                throw new InvalidOperationException("The application host has already been built. Call CreateServiceProvider prior to accessing ServiceProvider or calling CreateDefaultProvider.");
            }
            return CreateDefaultProvider(configure);
        }

        /// <summary>
        /// Runs every registered IDbMigrator, in resolution order, inside one scope on a
        /// thread-pool task while the calling thread blocks on an AutoResetEvent for up to 20
        /// seconds. The event is set on success and on failure; a stored failure is rethrown here
        /// with its original stack trace.
        /// </summary>
        private static void ApplyMigrations(IServiceProvider services)
        {
            var migrationSignal = new AutoResetEvent(false);
            Exception migrationError = null;

            // Task.Run gives the migrations no captured synchronization context, so their awaits
            // can finish while the caller, possibly the UI thread, is blocked in WaitOne.
            Task.Run(async () =>
            {
                try
                {
                    using (var scope = services.CreateScope())
                    {
                        var migrators = scope.ServiceProvider.GetServices<IDbMigrator>();
                        foreach (var migrator in migrators)
                        {
                            await migrator.ApplyMigrations();
                        }
                        migrationSignal.Set();
                    }
                }
                catch (Exception ex)
                {
                    Log.Logger.Error(ex, "Failed to apply migrations.");
                    // migrationError is written before Set, so once WaitOne returns true the
                    // caller sees the failure.
                    migrationError = ex;
                    migrationSignal.Set();
                    // This rethrow only faults the unobserved task; the caller learns of the error
                    // through migrationError.
                    throw;
                }
            });

            // Wait up to default 20 seconds for migrations to finish.
            if (!migrationSignal.WaitOne(20000))
            {
                // On timeout the migration task is not cancelled and keeps running in the
                // background while host creation fails.
                throw new TimeoutException("Timed out while trying to apply database migrations.");
            }

            if (migrationError != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(migrationError).Throw();
            }
        }

        /// <summary>
        /// Builds, migrates and starts the host on the first call only; later calls return the same
        /// services and ignore their configure delegate.
        /// </summary>
        private static IServiceProvider CreateDefaultProvider(Action<IServiceCollection> configure = null)
        {
            try
            {
                // Wait is inside the try so the finally releases the lock on every path, including
                // the early return of an existing host.
                _builderLock.Wait();

                // Return the existing host if this method is called again
                if (_host != null)
                {
                    return _host.Services;
                }

                _host = Host
                .CreateDefaultBuilder()
                .ConfigureAppConfiguration((hostingContext, configuration) =>
                {
                    // The file beside the assembly is added first and the per-user file under
                    // AppData\Obvilix Software\Console Extension second, so user values override
                    // matching keys. Both are optional and reload when changed.
                    var appsettingsFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "appsettings.json");
                    configuration.AddJsonFile(appsettingsFilePath, optional: true, reloadOnChange: true);

                    var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obvilix Software", "Console Extension");
                    var userAppsettingsFilePath = Path.Combine(path, "appsettings.json");
                    configuration.AddJsonFile(userAppsettingsFilePath, optional: true, reloadOnChange: true);
                }).ConfigureServices((hostContext, services) =>
                {
                    services.AddWithCoreOptions((serviceCollection, options) =>
                    {
                        // Binds the Scheduler and BackOffRateLimiter sections first and sets the
                        // database path afterwards, so configuration cannot move the SQLite file
                        // away from the per-user folder.
                        hostContext.Configuration.Bind("Scheduler", options);
                        hostContext.Configuration.Bind("BackOffRateLimiter", options.RateLimiterOptions);

                        var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obvilix Software", "Console Extension");
                        var file = Path.Combine(path, "ConsoleExtension.sqlite");

                        options.DatabasePath = file;
                        options.DatabaseDirectory = path;

                        // Use core service collection extensions to setup plugins and services
                        services.AddConsoleExtensionCore(options, hostContext.Configuration);
                    });

                    // Load additional service registrars from other dlls.
                    LoadAllServiceRegistrars(services, hostContext.Configuration);

                    // Read after registrars load and before configure runs, so the default
                    // ServiceProvider delegate can pass it to AnalyticsClient.Configure.
                    _customAnalyticsUrl = hostContext.Configuration.GetValue<string>("Analytics:Uri");

                    // Allow callers to add additional services
                    configure?.Invoke(services);
                })
                .Build();

                // Handlers are attached only on the first build, since later calls return early.
                // Application.Current must be non-null here, so the host can only be built inside
                // a running WPF application.
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                Application.Current.DispatcherUnhandledException += Current_DispatcherUnhandledException;
                // Invoke runs the subscription synchronously on the application's dispatcher
                // thread and blocks this thread until it is done.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    Application.Current.Exit += Current_Exit;
                });

                // Apply database migrations
                ApplyMigrations(_host.Services);

                // Start the hosted services that must always start when the host is created.
                _host.Start();

                // Reached only after migrations finished and hosted services started; any failure
                // before this is logged, rethrown and still releases the lock.
                return _host.Services;
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Failed to build service provider.");
                throw;
            }
            finally
            {
                _builderLock.Release();
            }
        }

        /// <summary>
        /// Disposes the host and its service provider when the WPF application exits.
        /// </summary>
        private static void Current_Exit(object sender, ExitEventArgs e)
        {
            _host.Dispose();
        }

        /// <summary>
        /// Handled is set before the await so the dispatcher keeps running instead of ending the
        /// application. ServiceProvider returns the existing host here, since handlers are attached
        /// only after it is built.
        /// </summary>
        private static async void Current_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            e.Handled = true;
            var tracker = ServiceProvider.GetService<IUnhandledExceptionTracker>();
            await tracker.TrackException(e.Exception, "Dispatcher unhandled exception occurred: ");
        }

        /// <summary>
        /// AppDomain unhandled exceptions cannot be marked handled; only Exception objects are
        /// tracked, and the async void handler returns at its first await, so the process may end
        /// before tracking completes.
        /// </summary>
        private static async void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e.ExceptionObject is Exception ex)
            {
                var tracker = ServiceProvider.GetService<IUnhandledExceptionTracker>();
                await tracker.TrackException(ex, "Unhandled exception occurred: ");
            }
        }

        /// <summary>
        /// Scans the directory of the executing assembly for files matching
        /// Obvilix.*.ConsoleExtension.dll and registers services from each, in the order
        /// Directory.GetFiles returns them. The Scope property pushed below tags every log line
        /// written during this method.
        /// </summary>
        private static void LoadAllServiceRegistrars(IServiceCollection serviceCollection, IConfiguration configuration)
        {
            // Set the scoped properties of the log for method duration
            using var _ = Serilog.Context.LogContext.PushProperty("Scope", new[] { $"{nameof(LoadAllServiceRegistrars)}()" });

            #region Logging
            {
                Log.Debug("Start");
            }
            #endregion

            #region Logic
            /*
            * Get the currently executing assembly.
            * Get the directory path.
            * Get all assebmlies in the path that match our pattern.
            */
            var path = Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().Location).Path));
            // UriBuilder plus UnescapeDataString turns the location into a plain path with escapes
            // such as %20 decoded; a blank result skips scanning.
            if (!string.IsNullOrWhiteSpace(path))
            {
                Log.Debug("Finding assemblies in path {Path}", path);
                // If the executing assembly's own file matches the pattern,
                // LoadServiceRegistrarsFromFile reuses the loaded assembly instead of loading it
                // again.
                var assemblies = Directory.GetFiles(path, "Obvilix.*.ConsoleExtension.dll");
                foreach (var assemblyPath in assemblies)
                {
                    // Load the service registrars of each assembly
                    LoadServiceRegistrarsFromFile(assemblyPath, serviceCollection, configuration);
                }
            }
            #endregion

            #region Logging
            {
                Log.Debug("End");
            }
            #endregion
        }

        /// <summary>
        /// Loads one assembly and calls RegisterServices on each concrete IServiceRegistrar that
        /// has a public parameterless constructor. Failures are logged and not rethrown: a load
        /// failure returns early, a failing type is skipped, and a failure listing types ends the
        /// scan for that file.
        /// </summary>
        private static void LoadServiceRegistrarsFromFile(string filePath, IServiceCollection serviceCollection, IConfiguration configuration)
        {
            Log.Logger.Debug("LoadServiceRegistrarsFromFile() - Loading assembly {FilePath}", filePath);

            Assembly assembly = null;
            try
            {
                /*
                * Check if the file exists.
                * Load the assembly from the file path.
                */
                if (!File.Exists(filePath))
                {
                    return;
                }

                Log.Logger.Debug("LoadServiceRegistrarsFromFile() - Executing assembly: {FilePath}", Assembly.GetExecutingAssembly().Location);
                // The case-insensitive comparison keeps the executing assembly from going through
                // Assembly.LoadFrom.
                if (string.Equals(filePath, Assembly.GetExecutingAssembly().Location, StringComparison.OrdinalIgnoreCase))
                {
                    Log.Logger.Debug("Loading the current executing assembly.");
                    assembly = Assembly.GetExecutingAssembly();
                }
                else
                {
                    assembly = Assembly.LoadFrom(filePath);
                }

                if (assembly == null)
                {
                    Log.Logger.Error("LoadServiceRegistrarsFromFile() - Assembly is null. This shouldn't happen.");
                    return;
                }
            }
            catch(Exception ex)
            {
                Log.Logger.Error(ex, "LoadServiceRegistrarsFromFile() -  Failed to load assembly {FilePath}: ", filePath);
                return;
            }

            try
            {
                /*
                * Get all the types in the assembly and loop through them.
                * Check if the type implements IServiceRegistrar.
                * Create an instance of the type via the default constructor.
                * Call the RegisterServices method.
                */
                foreach (var type in assembly.GetTypes())
                {
                    try
                    {
                        // IsAssignableFrom also matches the IServiceRegistrar interface itself;
                        // interfaces are abstract, so the IsAbstract check excludes it along with
                        // abstract classes.
                        if (typeof(IServiceRegistrar).IsAssignableFrom(type) && !type.IsAbstract)
                        {
                            Log.Logger.Debug("LoadServiceRegistrarsFromFile() - Found IServiceRegistrar {Type} in {FilePath}", type, filePath);
                            // Types without a public parameterless constructor give null here and
                            // are skipped without a log entry; Type.EmptyTypes serves as the empty
                            // argument array.
                            if (type.GetConstructor(Type.EmptyTypes)?.Invoke(Type.EmptyTypes) is IServiceRegistrar registrar)
                            {
                                registrar.RegisterServices(serviceCollection, configuration);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Logger.Error(ex, "LoadServiceRegistrarsFromFile() - Failed to register service: ");
                    }
                }
            }
            catch(ReflectionTypeLoadException rtle)
            {
                // GetTypes throws ReflectionTypeLoadException when any type fails to load, so no
                // registrar from this file is registered; the loader messages, plus fusion logs
                // for missing files, go into one log entry.
                var sb = new System.Text.StringBuilder();
                foreach (var ex in rtle.LoaderExceptions)
                {
                    sb.AppendLine(ex.Message);
                    if (ex is FileNotFoundException fnfex && !string.IsNullOrEmpty(fnfex.FusionLog))
                    {
                        sb.AppendLine(fnfex.FusionLog);
                    }
                    sb.AppendLine();
                }
                Log.Logger.Error(rtle,"LoadServiceRegistrarsFromFile() -  Failed to load types from assembly {FilePath}: {LoaderExceptions}", filePath, sb.ToString());
            }
            catch(Exception ex)
            {
                Log.Logger.Error(ex, "LoadServiceRegistrarsFromFile() -  Failed to get types from assembly {FilePath}: ", filePath);
            }

            Log.Logger.Debug("LoadServiceRegistrarsFromFile() - End", filePath);
        }
    }
}
