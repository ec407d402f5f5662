namespace Obvilix.Core.ConsoleExtension.Client;

/// <summary>
///     Interfact for creating ObvilixClients
/// </summary>
public interface IObvilixClientFactory
{
    /// <summary>
    ///     Create a ObvilixClient.
    /// </summary>
    /// <returns></returns>
    IObvilixClient CreateClient();
}
