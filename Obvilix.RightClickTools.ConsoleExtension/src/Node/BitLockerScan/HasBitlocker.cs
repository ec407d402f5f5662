/*
 * Chart categories that sort computers by where their keys are stored, each with a colour and a
 * display name. The values 0–5 are explicit and run without gaps: the single-location cases come
 * first, then multiple locations, then none.
 */
using Obvilix.RightClickTools.WPF.Charts;
using System.ComponentModel.DataAnnotations;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.BitLockerScan
{
    public enum HasBitLocker : int
    {
        [Color("#FFDD00")]
        [Display(Name = "Computers with keys stored in AD")]
        HasADKey = 0,

        [Color("#4FB275")]
        [Display(Name = "Computers with keys stored in MBAM")]
        HasMBAMKey = 1,

        [Color("#B14FC5")]
        [Display(Name = "Computers with keys stored in ConfigMgr")]
        HasCMBLMKey = 2,

        [Color("#FF8400")]
        [Display(Name = "Computers with keys stored in Entra ID")]
        HasMeIdBLKey = 3,

        /// <summary>
        /// This enum is not a flags type, so its values cannot be combined; this one value stands
        /// in for two or more locations.
        /// </summary>
        [Color("#29ABE2")]
        [Display(Name = "Computers with keys stored in multiple locations")]
        HasKeysinMultiple = 4,

        [Color("#ff2b2b")]
        [Display(Name = "Computers without stored keys")]
        NoKeysStored = 5
    }
}
