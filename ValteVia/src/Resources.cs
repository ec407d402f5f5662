using System.Globalization;
using System.Resources;

namespace ValteVia
{
    /// <summary>
    /// Embedded resources of ValteVia (src/Resources.resx): the logo shown on toasts, as a base64 PNG.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager =>
            _resourceManager ??= new ResourceManager("ValteVia.Resources", typeof(Resources).Assembly);

        internal static string ObvilixLogo => ResourceManager.GetString("ObvilixLogo", CultureInfo.InvariantCulture);
    }
}
