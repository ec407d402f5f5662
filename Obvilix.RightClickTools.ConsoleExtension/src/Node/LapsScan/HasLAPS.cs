/*
 * Two chart categories that split computers by whether a LAPS password exists. True is 0 and False
 * is 1.
 */
using Obvilix.RightClickTools.WPF.Charts;
using System.ComponentModel.DataAnnotations;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.LapsScan
{
    public enum HasLaps
    {
        [Color("#29abe2")]
        [Display(Name = "Computers with LAPS Password")]
        True,

        [Color("#ff2b2b")]
        [Display(Name = "Computers without LAPS Password")]
        False
    }
}
