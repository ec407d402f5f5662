namespace Obvilix.Core.ConsoleExtension.ViewModels
{
    /// <summary>
    /// Which console context menu a <c>ConfigMgrContextMenu</c> shows.
    /// </summary>
    public enum ConfigMgrContextMenuType
    {
        Device,
        User,
    }
}
