namespace Obvilix.Core.ConsoleExtension.Shared.UI.ObvilixMessageBox
{
    /// <summary>
    /// Shows messages to the user.
    /// </summary>
    public interface IMessageBoxService
    {
        /// <summary>
        /// Shows a message without waiting for it to be closed.
        /// </summary>
        void Show(string message, string caption);

        /// <summary>
        /// Shows a message without waiting for it to be closed; with <paramref name="shutdownOnClose"/> the
        /// application ends when it is closed (a plug-in run in its own process that has nothing else to show).
        /// </summary>
        void Show(string message, string caption, bool shutdownOnClose);

        /// <summary>
        /// Shows a message and waits until it is closed.
        /// </summary>
        void ShowDialog(string message, string caption, bool shutdownOnClose = false);
    }
}
