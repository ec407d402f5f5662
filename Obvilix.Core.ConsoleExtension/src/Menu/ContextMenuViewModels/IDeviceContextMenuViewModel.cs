namespace Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels
{
    /// <summary>
    /// The context menu of device rows inside Obvilix nodes (MenuType.Device registrations).
    /// </summary>
    public interface IDeviceContextMenuViewModel : IContextMenuViewModel
    {
    }
}
