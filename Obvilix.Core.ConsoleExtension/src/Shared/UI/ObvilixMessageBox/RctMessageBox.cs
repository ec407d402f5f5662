using System.Windows;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.ObvilixMessageBox
{
    /// <summary>
    /// An error message for a plug-in that could not run; the executor is then shut down (which ends a
    /// plug-in process started for it, and does nothing inside the console).
    /// </summary>
    internal static class RctMessageBox
    {
        public static void Show(string message, string caption, IPluginExecutor executor)
        {
            MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Error);
            executor?.Shutdown();
        }
    }
}
