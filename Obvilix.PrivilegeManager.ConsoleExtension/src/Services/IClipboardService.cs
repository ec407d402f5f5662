using System.Windows;

namespace Obvilix.PrivilegeManager.ConsoleExtension.Services
{
    /// <summary>
    /// Puts a retrieved password or a new activation code on the clipboard.
    /// </summary>
    public interface IClipboardService
    {
        void SetText(string text);
    }

    public class ClipboardService : IClipboardService
    {
        public void SetText(string text) => Clipboard.SetText(text ?? string.Empty);
    }
}
