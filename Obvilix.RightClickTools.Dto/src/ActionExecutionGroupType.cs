/*
 * Names the kinds of action execution group. Each member's Display attribute gives its readable
 * name, and SoftwareUpdates also carries the Description "Updates".
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Obvilix.RightClickTools.Dto
{
    public enum ActionExecutionGroupType
    {
        [Display(Name = "Unknown")]
        Unknown,
        [Display(Name = "Active Directory Cleanup")]
        AdCleanup,
        [Display(Name = "BitLocker Compliance")]
        BitLocker,
        [Display(Name = "LAPS Compliance")]
        Laps,
        [Display(Name = "Software Update Compliance")]
        [Description("Updates")]
        SoftwareUpdates,
    }
}
