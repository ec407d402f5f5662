/*
 * Implements IStateLauncherViewModel over DeploymentLauncherPlugin.Deployment with fixed sample
 * values for five states: success, in progress, requirements not met, error and unknown. Each
 * state has a count, label, text, visibility and flag, and its text repeats its count, such as
 * "Success : 4" for SuccessCount 4. The Enabled properties and the success and unknown texts are
 * expression-bodied, so assignments cannot change them. The remaining members are settable
 * auto-properties.
 */
using Obvilix.Core.ConsoleExtension.Plugin.DeploymentLauncher;
using Obvilix.Core.ConsoleExtension.Shared.UI.StateLauncher;
using Obvilix.Core.DataStructures;
using Obvilix.Windows.Input;
using System;
using System.Collections.Generic;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.Fakes
{
    internal class FakeStateLauncherViewModel : IStateLauncherViewModel<DeploymentLauncherPlugin.Deployment>
    {
        /// <summary>
        /// ErrorCount has no initializer, so it starts at 0, matching ErrorText.
        /// </summary>
        public int ErrorCount
        {
            get; set;
        }

        /// <summary>
        /// ErrorEnabled returns false, while every other Enabled property returns true.
        /// </summary>
        public bool ErrorEnabled => false;

        public bool InProgressEnabled => true;

        public bool RequirementsNotMetEnabled => true;

        public bool SuccessEnabled => true;

        public string SuccessText => "Success : 4";

        public bool UnknownEnabled => true;

        public string UnknownText => "Unknown : 5";

        public Command Command { get; set; } = new Command(() => { }, true);

        public string DeploymentName { get; set; } = "DeploymentName";

        /// <summary>
        /// This starts as an empty list, so no deployments are listed until one is assigned or
        /// added.
        /// </summary>
        public IList<DeploymentLauncherPlugin.Deployment> Deployments { get; set; } = new List<DeploymentLauncherPlugin.Deployment>();

        public bool Error { get; set; } = true;

        public string ErrorLabel { get; set; } = "Error";

        public string ErrorText { get; set; } = "Error : 0";

        public bool ErrorVisible { get; set; } = true;

        public bool Executing { get; set; } = true;

        public bool InProgress { get; set; } = true;

        public int InProgressCount { get; set; } = 2;

        public string InProgressLabel { get; set; } = "In Progress";

        public string InProgressText { get; set; } = "In Progress: 2";

        public bool InProgressVisible { get; set; } = true;

        public bool RequirementsNotMet { get; set; } = true;

        public int RequirementsNotMetCount { get; set; } = 3;

        public string RequirementsNotMetLabel { get; set; } = "Requirements Not Met";

        public string RequirementsNotMetText { get; set; } = "Requirements Not Met : 3 ";

        public bool RequirementsNotMetVisible { get; set; } = true;

        public string SiteCode { get; set; } = "Site Code";

        public string SiteServer { get; set; } = "Site Code";

        public bool Success { get; set; } = true;

        public int SuccessCount { get; set; } = 4;

        public string SuccessLabel { get; set; } = "Success";

        public bool SuccessVisible { get; set; } = true;

        /// <summary>
        /// A fresh random GUID is generated for each instance, so ToolId differs between instances.
        /// </summary>
        public Guid? ToolId { get; set; } = Guid.NewGuid();

        public string ToolName { get; set; } = "Tool Name";

        public bool Unknown { get; set; } = true;

        public int UnknownCount { get; set; } = 5;

        public string UnknownLabel { get; set; } = "Unknown";

        public bool UnknownVisible { get; set; } = true;
    }
}
