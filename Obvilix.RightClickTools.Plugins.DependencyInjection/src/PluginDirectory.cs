using System.IO;
using Obvilix.Core.Plugins.Base;

namespace Obvilix.RightClickTools.Plugins.DependencyInjection
{
    /// <summary>
    /// The folder the plug-in assemblies were loaded from; System Information finds its tools (Shutdown Tool, the toast notifier) there.
    /// </summary>
    internal class PluginDirectory : IDataStoreDirectory
    {
        public string GetDirectory()
        {
            return Path.GetDirectoryName(typeof(PluginDirectory).Assembly.Location);
        }
    }
}
