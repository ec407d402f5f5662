using System;
using Obvilix.Core.Common.RateLimiting;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.ConsoleExtension.DependencyInjection;

/// <summary>
///     Interface for setting core console extension options.
/// </summary>
public interface ICoreConsoleExtensionOptions
{
    /// <summary>
    ///     Gets the URI provider for the management server.
    /// </summary>
    IObvilixServerUrlProvider ManagementServerUriProvider { get; }

    /// <summary>
    ///     Gets or sets the count of jobs that each replenishment of quota will provide.
    /// </summary>
    int? JobsPerReplenish { get; set; }

    /// <summary>
    ///     Gets or sets the time quota replenish process.
    /// </summary>
    int? JobReplenishIntervalSeconds { get; set; }

    /// <summary>
    ///     Gets or sets the webservice default Version.
    /// </summary>
    Version Version { get; set; }

    /// <summary>
    ///     Gets or sets the webservice default RateLimiterOptions.
    /// </summary>
    BackOffRateLimiterOptions RateLimiterOptions { get; set; }

    /// <summary>
    ///     Gets or sets the database path. If left unset, we'll use the default appdata path.
    /// </summary>
    string DatabasePath { get; set; }

    /// <summary>
    ///     Gets the default database directory for the application.
    /// </summary>
    string DatabaseDirectory { get; set; }
}
