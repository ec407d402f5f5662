/*
 * Keeps the IServiceCollection given to it and exposes it unchanged through Services, rejecting a
 * null collection with ArgumentNullException at construction time.
 */
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Obvilix.Core.Agent.DependencyInjection
{
    public class CoreServiceCollectionBuilder : ICoreServiceCollectionBuilder
    {
        public CoreServiceCollectionBuilder(IServiceCollection services)
        {
            Services = services ?? throw new ArgumentNullException(nameof(services));
        }

        public IServiceCollection Services { get; }
    }
}
