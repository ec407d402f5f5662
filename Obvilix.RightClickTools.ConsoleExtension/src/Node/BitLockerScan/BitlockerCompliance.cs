/*
 * Lists the BitLocker compliance states. Each state has a chart Color and a Display name. The
 * explicit values rest on a uint backing type.
 */
using Obvilix.RightClickTools.WPF.Charts;
using System.ComponentModel.DataAnnotations;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.BitLockerScan
{
        public enum BitlockerCompliance : uint
        {
            [Color("#ff2b2b")]
            [Display(Name = "Non-Compliant")]
            NonCompliant = 0,

            [Color("#29abe2")]
            [Display(Name = "Compliant")]
            Compliant = 1,

            [Color("#FFDD00")]
            [Display(Name = "BitLocker Not Managed By This CM Site")]
            NotManagedByCMSite = 2,

            /// <summary>
            /// Unknown is set to 99, away from the 0–2 run, so 3 onward are still free for new
            /// states.
            /// </summary>
            [Color("#323E48")]
            [Display(Name = "Unknown")]
            Unknown = 99
        }
}
