using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.Plugins.Base.Services.Actions
{
    internal class ObvilixActionService : IObvilixActionService
    {
        private readonly IServiceScopeFactory _scopeFactory;

        public ObvilixActionService(IServiceScopeFactory scopeFactory)
        {
            _scopeFactory = scopeFactory;
        }

        public IEnumerable<ObvilixPluginAction> GetActions()
        {
            using var scope = _scopeFactory.CreateScope();

            return scope.ServiceProvider.GetServices<IObvilixServerPlugin>()
                .SelectMany(plugin => plugin.GetActions())
                .ToList();
        }
    }
}
