/*
 * Resolves window objects by type from the IoC container, limited to types that implement IWindow.
 */
using Obvilix.Core.Common.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Shared.UI;

namespace Obvilix.Core.ConsoleExtension.Services;

internal class WindowService : IWindowService
{
    public WindowService(IIocContainer iocContainer)
    {
        _iocContainer = iocContainer;
    }

    public T Get<T>() where T : IWindow
    {
        return _iocContainer.GetService<T>();
    }

    private readonly IIocContainer _iocContainer;
}
