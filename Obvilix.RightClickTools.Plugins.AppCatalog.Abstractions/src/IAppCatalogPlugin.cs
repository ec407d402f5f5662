using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Settings;

namespace Obvilix.RightClickTools.Plugins.AppCatalog.Abstractions
{
    public static class Actions
    {
        public const string GetApplications = nameof(GetApplications);
    }

    public static class Parameters
    {
        /// <summary>Input and setting: the URL the catalog's applications are read from.</summary>
        public const string AppCatalogServer = nameof(AppCatalogServer);
    }

    /// <summary>
    /// The application catalog shown by the console's Patching Catalog tab.
    /// </summary>
    [Plugin("AppCatalog")]
    [Setting(Name = Parameters.AppCatalogServer, DefaultValue = "", Type = SettingType.System)]
    public interface IAppCatalogPlugin : IObvilixServerPluginInterface
    {
        /// <summary>
        /// Every application of the catalog at the given URL; an empty URL means the one of the setting "AppCatalogServer".
        /// </summary>
        [Action(LicenseType.Enterprise, Name = Actions.GetApplications)]
        Task<IEnumerable<AppCatalogEntry>> GetApplications([InputParameter(Parameters.AppCatalogServer)] string appCatalogServer);
    }
}
