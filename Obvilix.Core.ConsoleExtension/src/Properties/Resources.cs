// The console extension's resources (icons RC_16x16, RC_16px..., ObvilixAutomation). The .resx with the images
// is not in the repository: Resources.resx here has no entries, so a missing icon is the blank 16x16 placeholder
// (Placeholder16.ico, embedded), not null.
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

        internal static Icon RC_16x16 => GetIcon("RC_16x16");

        internal static Icon RC_16px => GetIcon("RC_16px");

        internal static Icon ObvilixAutomation => GetIcon("ObvilixAutomation");

        private static Icon GetIcon(string name)
        {
            if (ResourceManager.GetObject(name, Culture) is Icon icon)
                return icon;

            using var stream = typeof(Resources).Assembly.GetManifestResourceStream("Obvilix.Core.ConsoleExtension.Properties.Placeholder16.ico");
            return new Icon(stream);
        }
    }
}
