/*
 * Deployment compliance states with implicit int values 0–6 in declared order. Only the multi-word
 * members carry a Display name.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Obvilix.RightClickTools.ConsoleExtension.Node.Deployments
{
    public enum ComplianceState : int
    {
        /// <summary>
        /// Success is 0, which is also the value of an unset field of this type.
        /// </summary>
        Success,

        [Display(Name = "In Progress")]
        InProgress,

        Error,

        [Display(Name = "Requirements Not Met")]
        RequirementsNotMet,

        Unknown,

        [Display(Name = "Non-Compliant")]
        NonCompliant,

        Compliant
    }
}
