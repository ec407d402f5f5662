using System.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView
{
    /// <summary>
    /// One entry of a result view's split button.
    /// </summary>
    public interface IButtonCommand
    {
        string Name { get; }

        ICommand Command { get; }
    }

    public class ButtonCommand : IButtonCommand
    {
        public string Name { get; set; }

        public ICommand Command { get; set; }

        public override string ToString() => Name;
    }
}
