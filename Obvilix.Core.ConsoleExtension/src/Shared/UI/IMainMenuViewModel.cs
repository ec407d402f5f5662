using Obvilix.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Shared.UI
{
    /// <summary>
    /// The main menu of the result windows: About, Configure and Exit.
    /// </summary>
    public interface IMainMenuViewModel
    {
        Command About { get; }

        Command ConfigureTools { get; }

        Command Exit { get; }
    }
}
