/*
 * LAPS client install states for charting, with explicit values 0–3. Unknown is 0, so a default
 * value reads as Unknown.
 */
using Obvilix.RightClickTools.WPF.Charts;
using System.ComponentModel.DataAnnotations;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.LapsScan
{
    public enum LapsClientInstalled
    {
        [Color("#00260d")]
        [Display(Name = "Unknown")]
        Unknown = 0,

        [Color("#ff2b2b")]
        [Display(Name = "No LAPS Client Installed")]
        None = 1,

        /// <summary>
        /// X64 and X86 are separate plain values, not flags, so a single value cannot mark both.
        /// </summary>
        [Color("#29abe2")]
        [Display(Name = "Computers with x64 LAPS Client Installed")]
        X64 = 2,

        [Color("#ffd454")]
        [Display(Name = "Computers with x86 LAPS Client Insatlled")]
        X86 = 3
    }
}
