using System.ComponentModel.DataAnnotations;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.SoftwareUpdates
{
    /// <summary>
    /// The client's compliance state of a software update (CCM_SoftwareUpdate.ComplianceState).
    /// </summary>
    public enum ComplianceState : uint
    {
        [Display(Name = "Not Present")]
        NotPresent = 0,
        Present = 1,
        Unknown = 2
    }
}
