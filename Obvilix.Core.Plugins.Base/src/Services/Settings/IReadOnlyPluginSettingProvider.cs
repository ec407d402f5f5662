using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.Plugins.Base.Settings;

namespace Obvilix.Core.Plugins.Base.Services.Settings
{
    /// <summary>
    /// Reads global and plugin settings.
    /// </summary>
    public interface IReadOnlyPluginSettingProvider
    {
        Task<IEnumerable<Setting>> GetAllSettings();

        Task<string> GetSetting(string plugin, string name);

        Task<string> GetGlobalSetting(string name);
    }
}
