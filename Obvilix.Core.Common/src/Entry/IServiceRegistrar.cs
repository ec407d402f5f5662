using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Obvilix.Core.Common.Entry;

/// <summary>
/// Represents the methods of a ServiceRegistrar
/// </summary>
public interface IServiceRegistrar
{
    /// <summary>
    /// Method to register services from the service registrar implementation
    /// </summary>
    /// <param name="serviceCollection">Service Collection to register services within</param>
    /// <param name="configuration">Current application configuration</param>
    void RegisterServices(IServiceCollection serviceCollection, IConfiguration configuration);
}
