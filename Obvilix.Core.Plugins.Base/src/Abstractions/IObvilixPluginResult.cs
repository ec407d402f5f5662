namespace Obvilix.Core.Plugins.Base.Abstractions
{
    /// <summary>
    /// Marks a type that plugin actions return, so it can be found as a known type for serialization.
    /// </summary>
    public interface IObvilixPluginResult
    {
    }
}
