/*
 * Lists the kinds of maintenance window as uint codes 1 to 6, each with a Display name for showing
 * the window type to users.
 */
using System.ComponentModel.DataAnnotations;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

/// <summary>
/// Numbering starts at 1, so the default value of zero matches no member.
/// </summary>
public enum ServiceWindowType : uint
{
    [Display(Name = "All Deployment Maintenance Window")]
    ALLPROGRAM_SERVICEWINDOW = 1,
    [Display(Name = "Program Maintenance Window")]
    PROGRAM_SERVICEWINDOW = 2,
    [Display(Name = "Reboot Required Maintenance Window")]
    REBOOTREQUIRED_SERVICEWINDOW = 3,
    [Display(Name = "Software Update Maintenance Window")]
    SOFTWAREUPDATE_SERVICEWINDOW = 4,
    [Display(Name = "Task Sequences Maintenance Window")] 
    OSD_SERVICEWINDOW = 5,
    [Display(Name = "User-defined non-working hours")] 
    USER_DEFINED_SERVICE_WINDOW = 6
}
