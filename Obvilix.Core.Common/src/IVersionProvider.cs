namespace Obvilix.Core.Common;

/// <summary>
/// Defines a contract for retrieving the Obvilix version of the application.
/// </summary>
public interface IVersionProvider
{
    /// <summary>
    /// Retrieves the Obvilix version of the Obvilix Studio client.
    /// </summary>
    System.Version Version { get; }
}
