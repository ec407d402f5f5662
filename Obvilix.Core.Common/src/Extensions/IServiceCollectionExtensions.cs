/*
 * Finds a registered service by its ready-made instance rather than by its service type.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Obvilix.Core.Common.Extensions;

public static class IServiceCollectionExtensions
{
    public static bool TryGetImplementation<T>(this IServiceCollection collection, out T result)
    {
        // Only descriptors that hold a prebuilt ImplementationInstance can match, and the first
        // matching descriptor wins.
        var implementationInstance = collection.FirstOrDefault(x => x.ImplementationInstance is T)
                                    ?.ImplementationInstance;

        if (implementationInstance is not T resultObj)
        {
            result = default!;
            return false;
        }

        result = resultObj;
        return true;
    }
}
