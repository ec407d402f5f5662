namespace Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels
{
    /// <summary>
    /// The context menu of user rows inside Obvilix nodes (MenuType.User registrations).
    /// </summary>
    public interface IUserContextMenuViewModel : IContextMenuViewModel
    {
    }
}
