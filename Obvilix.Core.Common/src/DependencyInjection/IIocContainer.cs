using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Microsoft.Extensions.DependencyInjection;

namespace Obvilix.Core.Common.DependencyInjection;

/// <summary>
/// Provides access to services and service scopes of the Host
/// </summary>
public interface IIocContainer
{
    /// <summary>
    /// Method to create a service scope for the current service provider
    /// </summary>
    /// <returns>A new service scope</returns>
    IServiceScope CreateScope();

    /// <summary>
    /// Getter function for retrieving a specific service by the type and callerName
    /// </summary>
    /// <param name="type">The IType of the service to retrieve</param>
    /// <param name="callerMemberName"></param>
    /// <param name="callerFilePath"></param>
    /// <param name="callerLineNumber"></param>
    /// <returns>The requested service from the scope</returns>
    object GetService(System.Type type, [CallerMemberName] string callerMemberName = "", [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1);

    /// <summary>
    /// Getter function for retrieving a specific service by its type
    /// </summary>
    /// <typeparam name="T">The type of the service to retrieve</typeparam>
    /// <param name="callerMemberName"></param>
    /// <param name="callerFilePath"></param>
    /// <param name="callerLineNumber"></param>
    /// <returns>The requested service from the scope</returns>
    T GetService<T>([CallerMemberName] string callerMemberName = "", [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1);

    /// <summary>
    /// Method to get all services associated with the specified type
    /// </summary>
    /// <typeparam name="T">The type to return a list of services for</typeparam>
    /// <param name="callerMemberName"></param>
    /// <param name="callerFilePath"></param>
    /// <param name="callerLineNumber"></param>
    /// <returns></returns>
    IEnumerable<T> GetServices<T>([CallerMemberName] string callerMemberName = "", [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1);

    /// <summary>
    /// Method to get all services associated with the specified type
    /// </summary>
    /// <returns>Instances of the services.</returns>
    IEnumerable<object> GetServices(System.Type type, [CallerMemberName] string callerMemberName = "", [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = -1);
}
