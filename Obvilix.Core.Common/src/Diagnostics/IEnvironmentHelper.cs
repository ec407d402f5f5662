namespace Obvilix.Core.Common.Diagnostics;

/// <summary>
/// Provides information about the current environment
/// </summary>
public interface IEnvironmentHelper
{
    /// <summary>
    /// Value designating if the environment is in debug state
    /// </summary>
    bool IsDebug { get; }
}
