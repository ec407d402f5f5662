using System;

namespace Obvilix.Core.ConsoleExtension.Shared.UI
{
    /// <summary>
    /// A view model that can ask its window to close.
    /// </summary>
    public interface IViewModel
    {
        event EventHandler RequestClose;

        void OnRequestClose();

        void RunAction();
    }
}
