namespace Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;

/// <summary>
/// Opens the registry of a computer (local or remote).
/// </summary>
public interface IRegistrySessionProvider
{
    IRegistrySession GetSession(string computerName);
}
