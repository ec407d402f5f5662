/*
 * Configuration view model that holds an alternate Windows Explorer path and a settable Browse
 * command.
 */
using Obvilix.Core.ConsoleExtension.Plugin.Configure;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.Configure.Pages.WindowsExplorer
{
    internal interface IWindowsExplorerViewModel : IObvilixConfigurationViewModel
    {
        Command Browse { get; set; }

        string AlternateWindowsExplorerPath { get; set; }
    }
}
