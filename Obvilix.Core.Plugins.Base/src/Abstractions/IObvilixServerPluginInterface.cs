namespace Obvilix.Core.Plugins.Base.Abstractions
{
    /// <summary>
    /// Marks the interface of a server plugin. The interface carries the <see cref="PluginAttribute"/>
    /// and its methods the action attributes; the plugin framework reflects over it.
    /// </summary>
    public interface IObvilixServerPluginInterface
    {
    }
}
