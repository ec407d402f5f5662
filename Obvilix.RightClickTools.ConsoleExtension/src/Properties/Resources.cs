// The Right Click Tools console extension's icons (the node icon RCT16x16 and the menu icons CA_, CT_, CON_, ST_,
// SN_, DSM_16px and Patching). The .resx with the images is not in the repository: Resources.resx here has no
// entries, so every icon is the blank 16x16 placeholder (Placeholder16.ico, embedded), not null.
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Obvilix.RightClickTools.ConsoleExtension.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static ResourceManager ResourceManager
            => resourceMan ??= new ResourceManager("Obvilix.RightClickTools.ConsoleExtension.Properties.Resources", typeof(Resources).Assembly);

        internal static CultureInfo Culture { get; set; }

        internal static Icon RCT16x16 => GetIcon("RCT16x16");

        internal static Icon CA_16px => GetIcon("CA_16px");

        internal static Icon CA_16px1 => GetIcon("CA_16px1");

        internal static Icon CA_16px2 => GetIcon("CA_16px2");

        internal static Icon CA_16px3 => GetIcon("CA_16px3");

        internal static Icon CA_16px4 => GetIcon("CA_16px4");

        internal static Icon CA_16px5 => GetIcon("CA_16px5");

        internal static Icon CA_16px6 => GetIcon("CA_16px6");

        internal static Icon CA_16px7 => GetIcon("CA_16px7");

        internal static Icon CA_16px8 => GetIcon("CA_16px8");

        internal static Icon CA_16px9 => GetIcon("CA_16px9");

        internal static Icon CA_16px10 => GetIcon("CA_16px10");

        internal static Icon CA_16px11 => GetIcon("CA_16px11");

        internal static Icon CA_16px12 => GetIcon("CA_16px12");

        internal static Icon CT_16px => GetIcon("CT_16px");

        internal static Icon CT_16px1 => GetIcon("CT_16px1");

        internal static Icon CT_16px2 => GetIcon("CT_16px2");

        internal static Icon CT_16px3 => GetIcon("CT_16px3");

        internal static Icon CT_16px4 => GetIcon("CT_16px4");

        internal static Icon CT_16px5 => GetIcon("CT_16px5");

        internal static Icon CT_16px6 => GetIcon("CT_16px6");

        internal static Icon CT_16px7 => GetIcon("CT_16px7");

        internal static Icon CT_16px8 => GetIcon("CT_16px8");

        internal static Icon CT_16px9 => GetIcon("CT_16px9");

        internal static Icon CT_16px10 => GetIcon("CT_16px10");

        internal static Icon CT_16px11 => GetIcon("CT_16px11");

        internal static Icon CT_16px12 => GetIcon("CT_16px12");

        internal static Icon CT_16px13 => GetIcon("CT_16px13");

        internal static Icon CT_16px14 => GetIcon("CT_16px14");

        internal static Icon CON_16px => GetIcon("CON_16px");

        internal static Icon CON_16px1 => GetIcon("CON_16px1");

        internal static Icon CON_16px2 => GetIcon("CON_16px2");

        internal static Icon CON_16px3 => GetIcon("CON_16px3");

        internal static Icon CON_16px4 => GetIcon("CON_16px4");

        internal static Icon CON_16px5 => GetIcon("CON_16px5");

        internal static Icon CON_16px6 => GetIcon("CON_16px6");

        internal static Icon CON_16px7 => GetIcon("CON_16px7");

        internal static Icon CON_16px8 => GetIcon("CON_16px8");

        internal static Icon CON_16px9 => GetIcon("CON_16px9");

        internal static Icon CON_16px10 => GetIcon("CON_16px10");

        internal static Icon CON_16px11 => GetIcon("CON_16px11");

        internal static Icon CON_16px12 => GetIcon("CON_16px12");

        internal static Icon CON_16px13 => GetIcon("CON_16px13");

        internal static Icon CON_16px14 => GetIcon("CON_16px14");

        internal static Icon CON_16px15 => GetIcon("CON_16px15");

        internal static Icon CON_16px16 => GetIcon("CON_16px16");

        internal static Icon CON_16px17 => GetIcon("CON_16px17");

        internal static Icon CON_16px18 => GetIcon("CON_16px18");

        internal static Icon CON_16px19 => GetIcon("CON_16px19");

        internal static Icon CON_16px20 => GetIcon("CON_16px20");

        internal static Icon CON_16px21 => GetIcon("CON_16px21");

        internal static Icon CON_16px22 => GetIcon("CON_16px22");

        internal static Icon CON_16px23 => GetIcon("CON_16px23");

        internal static Icon CON_16px24 => GetIcon("CON_16px24");

        internal static Icon CON_16px25 => GetIcon("CON_16px25");

        internal static Icon CON_16px26 => GetIcon("CON_16px26");

        internal static Icon CON_16px27 => GetIcon("CON_16px27");

        internal static Icon CON_16px28 => GetIcon("CON_16px28");

        internal static Icon CON_16px29 => GetIcon("CON_16px29");

        internal static Icon ST_16px => GetIcon("ST_16px");

        internal static Icon ST_16px1 => GetIcon("ST_16px1");

        internal static Icon ST_16px2 => GetIcon("ST_16px2");

        internal static Icon ST_16px3 => GetIcon("ST_16px3");

        internal static Icon ST_16px4 => GetIcon("ST_16px4");

        internal static Icon ST_16px5 => GetIcon("ST_16px5");

        internal static Icon ST_16px6 => GetIcon("ST_16px6");

        internal static Icon ST_16px7 => GetIcon("ST_16px7");

        internal static Icon ST_16px8 => GetIcon("ST_16px8");

        internal static Icon ST_16px9 => GetIcon("ST_16px9");

        internal static Icon ST_16px10 => GetIcon("ST_16px10");

        internal static Icon SN_16px => GetIcon("SN_16px");

        internal static Icon DSM_16px => GetIcon("DSM_16px");

        internal static Icon Patching => GetIcon("Patching");

        private static Icon GetIcon(string name)
        {
            if (ResourceManager.GetObject(name, Culture) is Icon icon)
                return icon;

            using var stream = typeof(Resources).Assembly.GetManifestResourceStream("Obvilix.RightClickTools.ConsoleExtension.Properties.Placeholder16.ico");
            return new Icon(stream);
        }
    }
}
