using System;
using System.Collections.Generic;
using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.StateLauncher
{
    /// <summary>
    /// The state launcher: the deployment (or update / update group) states with their client counts, from which
    /// the user picks the states whose clients a tool runs on.
    /// </summary>
    public interface IStateLauncherViewModel<T>
    {
        Command Command { get; set; }

        string DeploymentName { get; set; }

        IList<T> Deployments { get; set; }

        bool Executing { get; set; }

        string SiteCode { get; set; }

        string SiteServer { get; set; }

        Guid? ToolId { get; set; }

        string ToolName { get; set; }

        bool Success { get; set; }
        int SuccessCount { get; set; }
        string SuccessLabel { get; set; }
        bool SuccessVisible { get; set; }
        bool SuccessEnabled { get; }
        string SuccessText { get; }

        bool InProgress { get; set; }
        int InProgressCount { get; set; }
        string InProgressLabel { get; set; }
        bool InProgressVisible { get; set; }
        bool InProgressEnabled { get; }
        string InProgressText { get; }

        bool Error { get; set; }
        int ErrorCount { get; set; }
        string ErrorLabel { get; set; }
        bool ErrorVisible { get; set; }
        bool ErrorEnabled { get; }
        string ErrorText { get; }

        bool RequirementsNotMet { get; set; }
        int RequirementsNotMetCount { get; set; }
        string RequirementsNotMetLabel { get; set; }
        bool RequirementsNotMetVisible { get; set; }
        bool RequirementsNotMetEnabled { get; }
        string RequirementsNotMetText { get; }

        bool Unknown { get; set; }
        int UnknownCount { get; set; }
        string UnknownLabel { get; set; }
        bool UnknownVisible { get; set; }
        bool UnknownEnabled { get; }
        string UnknownText { get; }
    }
}
