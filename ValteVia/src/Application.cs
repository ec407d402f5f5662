/*
 * Sets up file logging, checks the enterprise license at startup and then either sends one toast
 * notification from the command-line arguments or opens the main window. The constructor must run
 * first, because it builds the logger that the startup handler passes to the license check. The
 * startup handler then stores the license result in Enterprise. That value decides which notifier
 * call the arguments reach, or which window controls stay enabled.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Core.LicenseManager;
using Obvilix.Core.Licensing.DataStructures;
using Serilog;
using Serilog.Extensions.Logging;

namespace ValteVia
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public static string[] ToastArgs { get; private set; }
        /// <summary>
        /// Stays false unless an enterprise status entry that is neither expired nor invalid is
        /// found during startup.
        /// </summary>
        public bool Enterprise { get; private set; }

        private Microsoft.Extensions.Logging.ILogger _logger;
        public App()
        {
            ServiceCollection lm_services = new ServiceCollection();
            var log_folder = $@"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}\RalriLor\Logs";
            // Writes at Debug level and above to one file under the roaming application data
            // folder, mapping Error to type 3, Warning to 2 and all else to 1. The file rolls over
            // at 1,048,576 bytes and at most 31 files are kept.
            Log.Logger = new Serilog.LoggerConfiguration()
                 .ReadFrom.AppSettings()
                 .Enrich.FromLogContext()
                 .MinimumLevel.ControlledBy(new Serilog.Core.LoggingLevelSwitch(Serilog.Events.LogEventLevel.Debug))
                 .WriteTo.File(new Serilog.Templates.ExpressionTemplate("<![LOG[{@m}{@x}]LOG]!><time=\"{@t:HH:mm:ss.ffffff}\" date=\"{@t:M-d-yyyy}\" component=\"{SourceContext}\" context=\"\" type=\"{#if @l='Error'}3{#else if @l='Warning'}2{#else}1{#end}\" thread=\"\" file=\"\">\n"), @$"{log_folder}\Obvilix.ValteVia.log", Serilog.Events.LogEventLevel.Verbose, 1048576, null, false, false, null, Serilog.RollingInterval.Infinite, true, 31, null, null, null)
                 .CreateLogger();

            lm_services.AddLogging(configure =>
            {
                configure.AddSerilog();
                // Events sent through the Microsoft logging abstraction are cut at Information,
                // even though the Serilog logger itself accepts Debug.
                configure.SetMinimumLevel(LogLevel.Information);
            });

            using var lm_serviceprovider = lm_services.BuildServiceProvider();
            // The provider is disposed when the constructor returns, but the resolved logger is
            // kept in _logger for the license check.
            _logger = lm_serviceprovider.GetRequiredService<ILogger<LicenseManager>>();
        }
        private async void Application_Startup(object sender, StartupEventArgs e)
        {
            //Check Licensing
            LicenseManager license_retriever = new LicenseManager(new ProgramDataLicenseFileProvider(), _logger);            
            var license_status = await license_retriever.GetLicenseStatusAsync(LicenseType.Enterprise, ApplicationGUIDs.EvviBex);            
            // Each enterprise entry overwrites Enterprise, so the last one decides the result;
            // with no entries the value stays false.
            foreach (var ls in license_status.Where(s => s.LicenseType == LicenseType.Enterprise))
            {
                if (ls.Status == ObvilixLicenseFileStatus.Expired)
                {
                    Log.Debug("Obvilix license is expired");
                    Enterprise = false;
                }
                else if (ls.Status == ObvilixLicenseFileStatus.Invalid)
                {
                    Log.Debug("Obvilix license is invalid");
                    Enterprise = false;
                }
                else
                {
                    Enterprise = true;
                }
            }

            ObvilixNotifier notifier = new ObvilixNotifier();
            // Any argument runs the app without a window: it sends at most one toast and then
            // exits.
            if (e.Args.Length > 0)
            {
                // "/?" sends nothing and only reaches Shutdown.
                if (e.Args[0] != "/?")
                {
                    if (Enterprise)
                    {
                        // Enterprise needs two or three arguments (title, message, optional
                        // image); with one or more than three arguments nothing is sent.
                        if (e.Args.Length == 3)
                        {
                            //With image
                            await notifier.SendToastNotification(e.Args[0], e.Args[1], e.Args[2]);
                        }
                        else if (e.Args.Length == 2)
                        {
                            //Without images
                            await notifier.SendToastNotification(e.Args[0], e.Args[1], "");
                        }
                    }
                    else
                    {
                        // Without a valid license the title and image are dropped. For example,
                        // the arguments "Title" "Msg" send only "Msg", and a lone argument is used
                        // as the message.
                        if (e.Args.Length > 1)
                        {
                            //Community Edition
                            await notifier.SendCommunityToastNotification(e.Args[1]);
                        }
                        if (e.Args.Length == 1)
                        {
                            //Community Edition
                            await notifier.SendCommunityToastNotification(e.Args[0]);
                        }
                    }
                }
                // Reached for every argument case, including when nothing was sent.
                Shutdown();
            }
            else
            {
                /*
                 * Attempt to keep it simple and create a new form if no command arguments are sent 
                 * 
                 * **/

                MainWindow mainWindow = new MainWindow();
                // Called before Show so that community mode locks the controls before the user
                // sees them.
                mainWindow.PrepUiLicenseStatus(Enterprise);
                mainWindow.Show();
            }

        }
    }
}
