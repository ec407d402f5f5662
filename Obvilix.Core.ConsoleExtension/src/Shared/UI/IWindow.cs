namespace Obvilix.Core.ConsoleExtension.Shared.UI
{
    /// <summary>
    /// A result window that <see cref="Services.IWindowService"/> hands out.
    /// </summary>
    public interface IWindow
    {
    }
}
