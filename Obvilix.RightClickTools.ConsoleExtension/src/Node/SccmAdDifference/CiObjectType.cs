/*
 * Where an object is found (Active Directory, ConfigMgr or both), with chart colours. Display is
 * written fully qualified because its namespace is not imported.
 */
using Obvilix.RightClickTools.WPF.Charts;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.SccmAdDifference
{
    public enum CiObjectType
    {
        [Color("#ff2b2b")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Active Directory")]
        ActiveDirectory = 0,
        [Color("#ffd454")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ConfigMgr")]
        Sccm = 1,
        /// <summary>
        /// Both has a colour but no Display name.
        /// </summary>
        [Color("#29abe2")]
        Both = 2
    }
}
