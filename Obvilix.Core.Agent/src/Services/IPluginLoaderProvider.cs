/*
 * Loads plugins asynchronously and exposes a PluginsLoaded flag.
 */
using System.Threading.Tasks;

namespace Obvilix.Core.Agent.Services
{
	public interface IPluginLoaderProvider
	{
		Task LoadPlugins();
		bool PluginsLoaded { get; }
	}
}
