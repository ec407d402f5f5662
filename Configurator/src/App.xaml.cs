/*
 * Starts the WPF app and routes it to one command-line plugin. It first sets up Serilog file
 * logging, connects it to Microsoft.Extensions.Logging, configures analytics and hooks unhandled
 * dispatcher exceptions. Startup then checks the kiosk license status and stops unless that status
 * is Valid or Inactive. Command-line arguments are parsed into a dictionary with lowercased keys,
 * and wizard nodes and plugins are loaded. The "mode" value then picks a plugin from PluginLoader,
 * which receives the whole dictionary. If the mode is missing or matches no plugin, a usage
 * message built from the loaded plugins is shown and the app shuts down.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using EvviBex.Plugins.Base;
using Obvilix.Analytics;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Obvilix.Core.LicenseManager;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.LicenseActivation;

namespace Configurator
{
    public partial class App
    {
        /// <summary>
        /// Lowercase because Process lowercases every parameter name, so "-Mode=x" and "-MODE=x"
        /// both end up under this key.
        /// </summary>
        private const string Mode = "mode";

        /// <summary>
        /// Assigned before the dispatcher exception handler is attached, so the handler always sees
        /// a non-null logger.
        /// </summary>
        private ILogger<App>? _logger;

        /// <summary>
        /// WPF does not await this method, and the code after the license await resumes on the
        /// captured UI context.
        /// </summary>
        protected override async void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            var services = new ServiceCollection();

            // Static Serilog logger at Information level that rolls to a new file once the current
            // one reaches 1048576 bytes (1 MiB); AddSerilog below writes through it.
            Log.Logger = new LoggerConfiguration()
                          .Enrich.FromLogContext()
                          .MinimumLevel.ControlledBy(new LoggingLevelSwitch(LogEventLevel.Information))
                          .WriteTo.File(@"C:\ProgramData\ExampleVendor\Logs\Configurator.log",
                                        outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                                        fileSizeLimitBytes: 1048576,
                                        rollOnFileSizeLimit: true)
                          .CreateLogger();

            services.AddLogging(configure =>
            {
                configure.AddSerilog();
                configure.SetMinimumLevel(Microsoft.Extensions.Logging.LogLevel.Information);
            });

            var serviceProvider = services.BuildServiceProvider();

            _logger = serviceProvider.GetRequiredService<ILogger<App>>();

            AnalyticsClient.Configure("YOUR_ANALYTICS_APP_ID", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), "https://analytics.telemetry.example");

            // Attached after _logger is set, because the handler writes to it.
            Current.DispatcherUnhandledException += Current_DispatcherUnhandledException;

            var lMgr = new LicenseManager(new ConfiguratorLicenseFileProvider(), _logger);
            var grp = await lMgr.GetLicenseStatusAsync(LicenseType.Kiosk, ApplicationGUIDs.EvviBex);

            // Default used when the group has no kiosk entry, so a missing entry fails the check
            // below.
            var status = ObvilixLicenseFileStatus.NotActivated;

            // Only the first entry of kiosk type is taken; any later ones are ignored.
            foreach (var s in grp)
            {
                if (s.LicenseType == LicenseType.Kiosk)
                {
                    status = s.Status;
                    break;
                }
            }

            // Any other status, such as the NotActivated default, is logged and ends startup.
            if (status != ObvilixLicenseFileStatus.Valid && status != ObvilixLicenseFileStatus.Inactive)
            {
                _logger.LogError("ExampleVendor Kiosk license not found: " + status.ToString());
                // Shutdown only asks the app to exit, so the return is what stops the rest of
                // startup.
                Shutdown();
                return;
            }

            try
            {
                _logger.LogDebug("OnStartup() " + string.Join(" ", e.Args));
                // Example: {"-Mode=Foo", "-Path=C:\a=b"} becomes {"mode":"Foo", "path":"C:\a=b"}.
                var arguments = Process(e.Args);

                // Plugins must be loaded before the mode check, because both the lookup and the
                // usage text read the loaded plugins.
                WizardNodeLoader.LoadAllWizardNodes(_logger);
                PluginLoader.LoadAllPlugins(_logger);

                if (arguments.ContainsKey(Mode) == false)
                {
                    DisplayUsagePrompt();
                    _logger.LogError("Required arguments not supplied. {UsageString}", GetUsageString());
                    return;
                }

                // Lowercased to match PluginLoader, which registers its keys in lowercase.
                var plugin = PluginLoader.Get(arguments[Mode].ToLower());
                _logger.LogInformation("Configurator plugin is: " + plugin?.GetType().ToString());

                if (plugin != null)
                {
                    // The plugin also gets the "mode" entry, and returning without Shutdown leaves
                    // the app running for the plugin.
                    plugin.Load(arguments);
                    return;
                }

                DisplayUsagePrompt();
            }
            catch (Exception ex)
            {
                // A failure in parsing, loading or the plugin's Load is logged and tracked, and
                // then the app shuts down.
                _logger.LogError(ex, "OnStartup()");
                AnalyticsClient.Current.TrackException(ex);
                Shutdown();
            }
        }

        /// <summary>
        /// Logs and tracks the exception without changing e.Handled.
        /// </summary>
        private void Current_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            _logger.LogError(e.Exception, "Current_DispatcherUnhandledException()");
            AnalyticsClient.Current.TrackException(e.Exception);
        }

        /// <summary>
        /// MessageBox.Show blocks until the user dismisses it, and only then does Shutdown run.
        /// </summary>
        private void DisplayUsagePrompt()
        {
            MessageBox.Show(GetUsageString());
            Shutdown();
        }

        /// <summary>
        /// Example: a plugin with parameter "foo" and arguments "-Path=&lt;dir&gt;" adds a
        /// tab-indented line "foo -Path=&lt;dir&gt;". Plugins without arguments add just their
        /// parameter, in the order the dictionary enumerates them.
        /// </summary>
        private string GetUsageString()
        {
            var usage = $"Usage: Configurator.exe -Mode=<Option> (-<Parameter>=<ParameterOption>){Environment.NewLine}Options:";

            foreach (var plugin in PluginLoader.Get())
            {
                usage = $"{usage}{Environment.NewLine}\t{plugin.CommandLineParameter}";
                if (string.IsNullOrEmpty(plugin.CommandLineArguments) == false)
                {
                    usage = usage + " " + plugin.CommandLineArguments;
                }
            }

            return usage;
        }

        /// <summary>
        /// A null or empty array gives an empty dictionary. A repeated name keeps its last value,
        /// and a token with no '=' is stored as a "true" switch.
        /// </summary>
        public IDictionary<string, string> Process(string[] args)
        {
            var ret = new Dictionary<string, string>();

            if (args == null || args.Length == 0)
            {
                return ret;
            }

            foreach (var arg in args)
            {
                // Only one leading dash is removed, so "--x=1" produces the key "-x".
                var s = arg.StartsWith("-") ? arg.Substring(1, arg.Length - 1) : arg;

                if (s.Contains("="))
                {
                    // A count of 2 splits at the first '=' only, so the value keeps any later '='
                    // characters.
                    var split = s.Split(new[] { '=' }, 2);

                    // Names are lowercased but values keep their case.
                    var parameter = split[0].ToLower();

                    var option = split[1];

                    ret[parameter] = option;
                }
                else
                {
                    //This supports switches although we really don't use it
                    ret[s.ToLower()] = "true";
                }
            }

            return ret;
        }

        internal class ConfiguratorLicenseFileProvider : LicenseFileProviderBase
        {
            /// <summary>
            /// Fixed directory path given to the base license provider.
            /// </summary>
            public override string LicenseDirectory => @"C:\ProgramData\Obvilix Software\Licenses";
        }
    }
}
