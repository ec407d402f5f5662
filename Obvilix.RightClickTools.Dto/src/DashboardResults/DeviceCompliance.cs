/*
 * Compliance states for a device. Each member carries a hex colour under two ColorAttribute types,
 * a Display name and a Description. SoftwareUpdatesResults gives every new device Unknown and
 * resets devices to it before judging them again. Compliant is declared first, so it is the enum's
 * default value.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Obvilix.RightClickTools.Dto.DashboardResults
{
    public enum DeviceCompliance
    {
        [Obvilix.RightClickTools.Common.Attributes.ColorAttribute("#29abe2")]
        [Obvilix.RightClickTools.WPF.Charts.ColorAttribute("#29abe2")]
        [Display(Name = "Compliant")]
        [Description("Compliant")]
        Compliant,
        [Obvilix.RightClickTools.Common.Attributes.ColorAttribute("#ff2b2b")]
        [Obvilix.RightClickTools.WPF.Charts.ColorAttribute("#ff2b2b")]
        [Display(Name = "NonCompliant")]
        [Description("Non-Compliant")]
        NonCompliant,
        [Obvilix.RightClickTools.Common.Attributes.ColorAttribute("#00260d")]
        [Obvilix.RightClickTools.WPF.Charts.ColorAttribute("#00260d")]
        [Display(Name = "Unknown")]
        [Description("Unknown")]
        Unknown
    }
}
