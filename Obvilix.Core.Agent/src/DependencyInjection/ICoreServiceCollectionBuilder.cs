/*
 * Gives access to the dependency-injection service collection being configured for the core agent.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Obvilix.Core.Agent.DependencyInjection
{
	public interface ICoreServiceCollectionBuilder
	{
		IServiceCollection Services { get; }
	}
}
