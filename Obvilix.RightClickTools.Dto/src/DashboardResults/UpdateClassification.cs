/*
 * Classifications given to updates by SoftwareUpdatesResults, where Other is the fallback when no
 * known category ID matches. Each classification has its own include flag that a client-side
 * filter can turn off. Members carry a hex colour, a Display name and a Description. Security is
 * declared first, so it is the enum's default value. The underlying values follow declaration
 * order from 0 to 5, so reordering members changes any stored numbers.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Obvilix.RightClickTools.Dto.DashboardResults
{
    public enum UpdateClassification
    {
        [Obvilix.RightClickTools.Common.Attributes.ColorAttribute("#f46197")]
        [Obvilix.RightClickTools.WPF.Charts.ColorAttribute("#f46197")]
        [Display(Name ="Security")]
        [Description("Security Updates")]
        Security,
        [Obvilix.RightClickTools.Common.Attributes.ColorAttribute("#727075")]
        [Obvilix.RightClickTools.WPF.Charts.ColorAttribute("#727075")]
        [Display(Name = "Critical")]
        [Description("Critical Updates")]
        Critical,
        [Obvilix.RightClickTools.Common.Attributes.ColorAttribute("#6720f7")]
        [Obvilix.RightClickTools.WPF.Charts.ColorAttribute("#6720f7")]
        [Display(Name = "Update Rollups")]
        [Description("Update Rollups")]
        UpdateRollups,
        [Obvilix.RightClickTools.Common.Attributes.ColorAttribute("#ed7d3a")]
        [Display (Name = "Updates")]
        [Description("Updates")]
        Updates,
        [Obvilix.RightClickTools.Common.Attributes.ColorAttribute("#8cd867")]
        [Obvilix.RightClickTools.WPF.Charts.ColorAttribute("#8cd867")]
        [Display(Name = "Definition")]
        [Description("Definition Updates")]
        Definition,
        [Obvilix.RightClickTools.Common.Attributes.ColorAttribute("#40b29d")]
        [Obvilix.RightClickTools.WPF.Charts.ColorAttribute("#40b29d")]
        [Display(Name = "Other")]
        [Description("Other Classifications")]
        Other
    }
}
