namespace Obvilix.Core.Plugins.Base.Abstractions
{
    /// <summary>
    /// Gives plugins the address of the management server they talk to.
    /// </summary>
    public interface IObvilixServerUrlProvider
    {
        string GetServerUri();
    }
}
