/*
 * Fixed design-time data for the command-prompt page with no behaviour: UnsavedChanges always
 * reports true, Save is null, and Browse, Download and PsExecPath stay null unless assigned.
 */
namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.Configure.Pages.InteractiveCommandPrompt
{
    using Obvilix.Core.ConsoleExtension.Plugin.Configure;
    using Obvilix.Windows.Input;

    using System.Windows.Input;

    internal class InteractiveCommandPromptViewModelFake : IInteractiveCommandPromptViewModel
    {
        public bool Executing => false;

        public Command Browse { get; set; }
        public Command Download { get; set; }
        public string PsExecPath { get; set; }
        public bool UnsavedChanges => true;
        public ICommand Save => null;
    }
}
