using System.Windows;
using Obvilix.Core.ConsoleExtension.Services;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.ObvilixMessageBox
{
    /// <summary>
    /// Shows WPF message boxes on the UI thread.
    /// </summary>
    internal class MessageBoxService : IMessageBoxService
    {
        private readonly IUiDispatcher _uiDispatcher;

        public MessageBoxService(IUiDispatcher uiDispatcher)
        {
            _uiDispatcher = uiDispatcher;
        }

        public void Show(string message, string caption)
        {
            Show(message, caption, false);
        }

        public void Show(string message, string caption, bool shutdownOnClose)
        {
            _ = _uiDispatcher.InvokeAsync(() => ShowMessage(message, caption, shutdownOnClose));
        }

        public void ShowDialog(string message, string caption, bool shutdownOnClose = false)
        {
            _uiDispatcher.Invoke(() => ShowMessage(message, caption, shutdownOnClose));
        }

        private static void ShowMessage(string message, string caption, bool shutdownOnClose)
        {
            MessageBox.Show(message, caption);
            if (shutdownOnClose)
            {
                Application.Current?.Shutdown();
            }
        }
    }
}
