/*
 * Entry point that finds agent plug-in assemblies next to its own executable and runs each one in
 * turn. Logging is set up first. Each Obvilix.*.Agent.User.dll is then wrapped in
 * UserAgentAssembly, and its Run task is waited on synchronously. A status other than success is
 * logged and the loop moves on, but an exception stops the remaining assemblies. The log is
 * flushed before the process exits.
 */
using System;
using System.IO;
using System.Linq;
using Serilog;
using Serilog.Events;
using Serilog.Templates;

namespace Obvilix.Agent.User
{
    class Program
    {
        static void Main(string[] args)
        {
            // Runs before the try block so that any failure during discovery or execution is
            // written to the configured sinks.
            ConfigureLogging();

            try
            {
                Log.Information("Obvilix.Agent.User started"); 
                // Resolves the folder holding this executable via a URI so escaped characters such
                // as %20 in the path are decoded. Only files matching Obvilix.*.Agent.User.dll
                // there are tried.
                var agentAssemblyPaths = Directory.GetFiles(Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().Location).Path)), "Obvilix.*.Agent.User.dll").ToList();
                // Assemblies run one after another, and each Run must finish before the next file
                // is loaded.
                foreach (var f in agentAssemblyPaths)
                {
                    Serilog.Log.Information("Attempting to load and run " + f);
                    var agentAssembly = new UserAgentAssembly(f);
                    // Result blocks this thread until the agent's task completes, and it rethrows
                    // any fault, wrapped, to the catch below.
                    var status = agentAssembly?.Run().Result;
                    // Any status other than SUCCESS, including FAILED when no agent type was
                    // found, is only logged, and the next file is still tried.
                    if (status != Core.Agent.User.TUserAgentAssemblyStatus.TUserAgentAssemblyStatus_SUCCESS)
                    {
                        Serilog.Log.Error($"{f} returned {status}");
                    }
                }
            }
            catch (Exception exc)
            {
                // An exception from any assembly lands here and ends the loop, so later assemblies
                // are not attempted.
                Serilog.Log.Error(exc.Message, exc);
            }

            // Flushes pending events, for example to the file sink, before Main returns.
            Log.CloseAndFlush();
        }

        /// <summary>
        /// As the agent's SerilogConfigurer does: levels from the app settings, the console, and a CMTrace-format file
        /// in ProgramData\Obvilix Software\Logs.
        /// </summary>
        private static void ConfigureLogging()
        {
            var logPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Obvilix Software\Logs\ObvilixAgent.User.log");
            // The file sink keeps at most 1048576 bytes per file, rolls to a new file when that
            // size is reached, and retains 31 files. The type field is 3 for Error, 2 for Warning
            // and 1 for all other levels.
            Log.Logger = new LoggerConfiguration()
                         .ReadFrom.AppSettings()
                         .Enrich.FromLogContext()
                         .WriteTo.Console(restrictedToMinimumLevel: LogEventLevel.Verbose,
                                          outputTemplate: "[{Timestamp:HH:mm:ss} {Level:u3}] {Message:lj}{NewLine}{Exception}")
                         .WriteTo.File(new ExpressionTemplate(
                                         "<![LOG[{#each s in Scope}[{s}] {#delimit}=> {#end}{@m}{@x}]LOG]!><time=\"{@t:HH:mm:ss.ffffff}\" date=\"{@t:M-d-yyyy}\" component=\"{SourceContext}\" context=\"\" type=\"{#if @l='Error'}3{#else if @l='Warning'}2{#else}1{#end}\" thread=\"\" file=\"\">\n"),
                                       logPath,
                                       LogEventLevel.Verbose,
                                       1048576,
                                       null,
                                       false,
                                       false,
                                       null,
                                       RollingInterval.Infinite,
                                       true,
                                       31)
                         .CreateLogger();
        }
    }
}
