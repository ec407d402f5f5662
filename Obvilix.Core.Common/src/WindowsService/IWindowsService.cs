using System.Threading.Tasks;

namespace Obvilix.Core.Common.WindowsService;

/// <summary>
/// A program run as a Windows service: started and stopped by the service host.
/// </summary>
public interface IWindowsService
{
    Task OnStart(string[] args);

    Task OnStop();

    Task Run();
}
