using Obvilix.Core.ConsoleExtension.Shared.UI;

namespace Obvilix.Core.ConsoleExtension.Services
{
    /// <summary>
    /// Resolves result windows.
    /// </summary>
    public interface IWindowService
    {
        T Get<T>() where T : IWindow;
    }
}
