/*
 * Configuration view model for the interactive command prompt page: a PsExec path plus settable
 * Browse and Download commands.
 */
using Obvilix.Core.ConsoleExtension.Plugin.Configure;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.Configure.Pages.InteractiveCommandPrompt
{
    internal interface IInteractiveCommandPromptViewModel : IObvilixConfigurationViewModel
    {
        Command Browse { get; set; }

        Command Download { get; set; }

        string PsExecPath { get; set; }
    }
}
