/*
 * Software update compliance states with the same members and implicit values 0–6 as the
 * deployments ComplianceState, with a chart colour added to each.
 */
using Obvilix.RightClickTools.WPF.Charts;
using System;
using System.ComponentModel.DataAnnotations;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.SoftwareUpdates
{
    public enum ComplianceState : int
    {
        [Color("#727075")]
        Success,

        [Color("#ffd454")]
        [Display(Name = "In Progress")]
        InProgress,

        [Color("#f46197")]
        Error,

        [Color("#6720f7")]
        [Display(Name = "Requirements Not Met")]
        RequirementsNotMet,

        [Color("#00260d")]
        Unknown,

        /// <summary>
        /// NonCompliant and Compliant reuse the colour values given to the same states in
        /// BitlockerCompliance.
        /// </summary>
        [Color("#ff2b2b")]
        [Display(Name = "Non-Compliant")]
        NonCompliant,

        [Color("#29abe2")]
        Compliant
    }
}
