/*
 * Builds the process-wide Serilog logger from configuration and returns the coarse level it ends
 * up enabling. The logger reads settings from configuration and app settings, and writes every
 * level to the console and to a size-rolled file in a bracketed line format. An optional numeric
 * LogLevel value overrides the minimum level. GetLogLevel then probes the new logger to map its
 * effective minimum onto one of four levels.
 */
using System;
using System.Linq;

using Microsoft.Extensions.Configuration;

using Serilog;
using Serilog.Core;
using Serilog.Events;
using Serilog.Sinks.File;
using Serilog.Templates;

namespace Obvilix.Core.Agent
{
  internal static class SerilogConfigurer
  {
    public static LogEventLevel ConfigureStaticLogger(IConfiguration config, string logPath)
    {
      LogEventLevel? configLogLevel = default;
      var levelValue = config[ObvilixAgentRegistry.GetLogValue()];
      if (!string.IsNullOrWhiteSpace(levelValue))
      {
        // The value is a number cast to LogEventLevel; for example "2" gives Information, while
        // non-numeric text makes int.Parse throw.
        configLogLevel = (LogEventLevel)int.Parse(levelValue);
      }

      var agentLogConfigurer = new LoggerConfiguration()
                               .ReadFrom.Configuration(config)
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
                                             31);

      // With no LogLevel value, the minimum level stays whatever the configuration readers set.
      if (configLogLevel.HasValue)
      {
        agentLogConfigurer.MinimumLevel.ControlledBy(new LoggingLevelSwitch((LogEventLevel)configLogLevel));
      }

      Log.Logger = agentLogConfigurer.CreateLogger();

      // Reports the lowest level the new logger accepts, for example Debug when LogLevel is 1.
      Log.Information($"Current Log Level: {Enum.GetValues(typeof(LogEventLevel)).Cast<LogEventLevel>().Where(Log.IsEnabled).Min()}.");

      return GetLogLevel();
    }

    /// <summary>
    /// Checks from the lowest level up, so a logger at Verbose reports Debug and one at Fatal
    /// reports Error.
    /// </summary>
    public static LogEventLevel GetLogLevel()
    {
      if (Log.Logger.IsEnabled(LogEventLevel.Debug))
      {
        return LogEventLevel.Debug;
      }

      if (Log.Logger.IsEnabled(LogEventLevel.Information))
      {
        return LogEventLevel.Information;
      }

      if (Log.Logger.IsEnabled(LogEventLevel.Warning))
      {
        return LogEventLevel.Warning;
      }

      return LogEventLevel.Error;
    }
  }
}
