/*
 * Chart categories that fold MBAM and CM compliance into a single value, each with a colour and a
 * display name.
 */
using Obvilix.RightClickTools.WPF.Charts;
using System.ComponentModel.DataAnnotations;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.BitLockerScan
{
    public enum UnifiedCompliance
    {
        /// <summary>
        /// The numbering is implicit: MbamCompliant is 0 and Unknown is 4, so inserting or
        /// reordering members shifts every later value.
        /// </summary>
        [Color("#4FB275")]
        [Display(Name = "MBAM Compliant")]
        MbamCompliant,

        [Color("#B14FC5")]
        [Display(Name = "CM Compliant")]
        CmCompliant,

        [Color("#FA90E8")]
        [Display(Name = "MBAM & CM Compliant")]
        MbamCmCompliant,

        [Color("#ff2b2b")]
        [Display(Name = "Non-Compliant")]
        NonCompliant,

        [Color("#323E48")]
        [Display(Name = "Unknown")]
        Unknown
    }
}
