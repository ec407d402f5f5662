using Microsoft.Extensions.DependencyInjection;
using System;

namespace Obvilix.Core.ConsoleExtension.Client
{
    /// <summary>
    /// Creates the client the console is set up for: the SignalR client when a management server URL is set,
    /// else the self-hosted one (see AddConsoleExtensionCore).
    /// </summary>
    internal class CoreClientFactory : IObvilixClientFactory
    {
        private readonly IServiceProvider _serviceProvider;

        public CoreClientFactory(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        public IObvilixClient CreateClient()
        {
            return _serviceProvider.GetRequiredService<IObvilixClient>();
        }
    }
}
