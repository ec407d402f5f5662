/*
 * Base for a service whose OnStart runs the subclass's Run, and whose OnStop stops and disposes
 * _host when a subclass has set it.
 */
using Microsoft.Extensions.Hosting;
using System;
using System.Threading.Tasks;

namespace Obvilix.Core.Common.WindowsService;

public abstract class WindowsServiceBase : IWindowsService
{
    protected IHost _host;

    public virtual async Task OnStart(string[] args)
    {
        await Run();
    }

    public virtual async Task OnStop()
    {
        if(_host != null)
        {
            await _host.StopAsync();
            _host.Dispose();
        }
    }

    public abstract Task Run();
}
