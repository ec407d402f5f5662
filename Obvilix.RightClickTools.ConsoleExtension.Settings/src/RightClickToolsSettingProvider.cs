/*
 * Implements the path settings on top of a writable options wrapper for RightClickToolsSettings:
 * each getter reads one property from its Value, and each setter passes Update a lambda that
 * assigns one property.
 */
using Microsoft.Extensions.Options;
using Obvilix.Core.ConsoleExtension;

namespace Obvilix.RightClickTools.ConsoleExtension.Settings
{
    public class RightClickToolsSettingProvider : IRightClickToolsSettingProvider
    {
        /// <summary>
        /// Every get and set goes through this wrapper, and this class keeps no copy of the values.
        /// </summary>
        private readonly IWritableOptions<RightClickToolsSettings> _settings;

        public RightClickToolsSettingProvider(IWritableOptions<RightClickToolsSettings> settings)
        {
            _settings = settings;
        }

        public string GetAlternateExplorerPath()
        {
            return _settings.Value.AlternateWindowsExplorerPath;
        }

        public string GetPsExecPath()
        {
            return _settings.Value.PsExecPath;
        }

        public void SetPsExecPath(string psExecPath)
        {
            // The lambda assigns only PsExecPath, so the Explorer path is left as the wrapper
            // holds it.
            _settings.Update(opt =>
            {
                opt.PsExecPath = psExecPath;
            });
        }

        public void SetAlternateExplorerPath(string alternateExplorerPath)
        {
            _settings.Update(opt => {
                opt.AlternateWindowsExplorerPath = alternateExplorerPath;
            });
        }
    }
}
