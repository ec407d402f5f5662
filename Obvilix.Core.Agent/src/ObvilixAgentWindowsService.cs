/*
 * Hosts the agent inside a Windows service. Run builds a generic host whose configuration comes
 * from JSON files, environment variables and the agent's registry key, registers agent services
 * from that configuration, starts the host and then awaits the resolved core agent until it
 * returns. The built configuration is kept in a field during app configuration so the later
 * service callback can use it, which relies on the host building configuration before services.
 * Failures to register or run the agent are logged and tracked, not rethrown.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;

using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

using Obvilix.Analytics;
using Obvilix.Core.Agent.DependencyInjection;
using Obvilix.Core.Common.WindowsService;

using Serilog;

namespace Obvilix.Core.Agent
{
  public class ObvilixAgentWindowsService : WindowsServiceBase
  {
    private IConfiguration _config = null!;

    public override async Task Run()
    {
      Log.Debug("Run() - Start.");

      // Run can be called again; any earlier host is disposed before a new one replaces it.
      _host?.Dispose();

      _host = Host.CreateDefaultBuilder()
                  .ConfigureAppConfiguration((hostingContext, configuration) =>
                   {
                     // Picks the WOW6432Node path on 64-bit systems, matching the 32-bit view
                     // named by the registry class.
                     var key = Environment.Is64BitOperatingSystem
                                 ? ObvilixAgentRegistry.FullKey
                                 : ObvilixAgentRegistry.GetKey();

                     // Later sources override earlier ones, so registry values take precedence
                     // over environment variables and JSON files.
                     configuration
                       .AddJsonFile(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "appsettings.json"), true, true)
                       .AddJsonFile($"appsettings.{Environment.GetEnvironmentVariable("DOTNET_ENVIRONMENT")}.json", true)
                       .AddEnvironmentVariables()
                       .AddWindowsRegistry(key, ObvilixAgentRegistry.GetHive(), true);


                     _config = configuration.Build();
                   })
                  .ConfigureServices((hostContext, services) =>
                   {
                     ConfigureServices(services, _config);
                   })
                  .Build();

      _host.Start();

      var serviceProvider = _host.Services;

      // Removing the handler before adding it keeps repeated Run calls from attaching it more than
      // once.
      AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
      AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

      // A null result means the agent was never registered, for example when AddObvilixAgentCore
      // threw and was only logged.
      var service = serviceProvider.GetService<IObvilixCoreAgent>();

      if (service == null)
      {
        Log.Error($"{MethodBase.GetCurrentMethod().Name}() - The Obvilix Core Agent was not found and could not be started.");

        return;
      }

      try
      {
        Log.Information("Run(): Starting Obvilix Core Agent");
        await service.Start();

        Log.Information("Run() Obvilix Core Agent Exited");
      }
      catch (Exception ex)
      {
        Log.Error(ex, "Run()");
        // The tracking task is discarded here, not awaited.
        _ = AnalyticsClient.Current.TrackException(ex);
      }

      Log.Debug("Run() - End.");
    }

    /// <summary>
    /// The exception is logged, then tracked synchronously so the process does not end first.
    /// </summary>
    private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
      switch (e.ExceptionObject)
      {
        case Exception ex:
          Log.Error(ex, "Unhandled exception occurred: ");

          if (AnalyticsClient.Current != null)
          {
            AnalyticsClient.Current.TrackException(ex).GetAwaiter().GetResult();
          }

          break;
      }
    }

    #region Startup

    /// <summary>
    /// Registration errors are only logged, leaving the agent unregistered, so Run later finds no
    /// service and returns.
    /// </summary>
    protected virtual void ConfigureServices(IServiceCollection services, IConfiguration configuration)
    {
      Log.Debug($"{MethodBase.GetCurrentMethod().Name}() - Start.");
      try
      {
        services.AddObvilixAgentCore(configuration);
      }
      catch (Exception ex)
      {
        Log.Error(ex, "Failed to add Obvilix Core Agent: {error}", ex.Message);
      }

      Log.Debug($"{MethodBase.GetCurrentMethod().Name}() - End.");
    }

    #endregion
  }
}
