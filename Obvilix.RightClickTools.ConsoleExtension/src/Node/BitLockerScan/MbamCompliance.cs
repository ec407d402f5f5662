/*
 * MBAM compliance states with chart colours and display names. The values are implicit: Compliant
 * is 0, NonCompliant 1 and Unknown 2, unlike BitlockerCompliance, where NonCompliant is 0.
 */
using Obvilix.RightClickTools.WPF.Charts;
using System.ComponentModel.DataAnnotations;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.BitLockerScan
{
    public enum MBAMCompliance
    {
        [Color("#29abe2")]
        [Display(Name = "Compliant")]
        Compliant,

        [Color("#ff2b2b")]
        [Display(Name = "Non-Compliant")]
        NonCompliant,

        [Color("#323E48")]
        [Display(Name = "Unknown")]
        Unknown
    }
}
