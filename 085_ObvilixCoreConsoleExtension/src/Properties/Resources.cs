// The console extension's resources (icons RC_16x16, RC_16px..., ObvilixAutomation). The .resx with the images
// is not in the repository: Resources.resx here has no entries, so the lookups give null.
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Obvilix.Core.ConsoleExtension.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static ResourceManager ResourceManager
            => resourceMan ??= new ResourceManager("Obvilix.Core.ConsoleExtension.Properties.Resources", typeof(Resources).Assembly);

        internal static CultureInfo Culture { get; set; }

        internal static Icon RC_16x16 => (Icon)ResourceManager.GetObject("RC_16x16", Culture);

        internal static Icon RC_16px => (Icon)ResourceManager.GetObject("RC_16px", Culture);
    }
}
