using System.Reflection;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Serilog;

namespace Obvilix.Core.Common.Entry.Extensions;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Searches for .dll's in the current executing assembly path and uses them to determine any registrar's
    /// containing services that we need to register.
    /// </summary>
    public static void LoadAllServiceRegistrars<T>(this IServiceCollection serviceCollection, IConfiguration configuration, string fileSearchPattern) 
        where T : IServiceRegistrar
    {
        // Going through a Uri unescapes percent-encoded characters such as spaces in the install
        // path before the directory name is taken.
        var path = Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().Location).Path));

        LoadAllServiceRegistrars<T>(serviceCollection, configuration, fileSearchPattern, path);
    }

    /// <summary>
    /// Searches for .dll's in a specific search path and uses them to determine any registrar's
    /// containing services that we need to register.
    /// </summary>
    public static void LoadAllServiceRegistrars<T>(this IServiceCollection serviceCollection, IConfiguration configuration, string fileSearchPattern, string searchPath) 
        where T : IServiceRegistrar
    {
        Log.Debug("LoadAllServiceRegistrars() - Start");

        if (!string.IsNullOrWhiteSpace(searchPath))
        {
            Log.Debug("LoadAllServiceRegistrars() - Finding assemblies in path {Path}", searchPath);
            var searchPattern = fileSearchPattern;

            // Only the top directory is searched, and files are loaded in the order the file
            // system returns them, so registration order between modules is not fixed.
            foreach (var fileName in Directory.GetFiles(searchPath, searchPattern))
            {
                LoadServiceRegistrarsFromFile<T>(fileName, serviceCollection, configuration);
            }
        }

        Log.Debug("LoadAllServiceRegistrars() - Complete");
    }

    private static void LoadServiceRegistrarsFromFile<T>(string fileName, IServiceCollection serviceCollection, IConfiguration configuration) 
        where T : IServiceRegistrar
    {
        Log.Debug("LoadServiceRegistrarsFromFile() - Loading assembly {FileName}", fileName);

        // Any failure to load one file is logged at debug level and skipped, so a broken module
        // never stops startup.
        try
        {
            if (!File.Exists(fileName))
            {
                return;
            }

            // LoadFrom keeps the assembly loaded for the life of the process, and calling this
            // twice for the same file registers its services twice.
            var assembly = Assembly.LoadFrom(fileName);
                    
            foreach (var type in assembly.GetTypes())
            {
                try
                {
                    // Registrars that get the interface only through a derived interface are left
                    // out, so a more specific registrar type is not also picked up as a plain T.
                    if (typeof(T).IsAssignableFrom(type) && !type.IsAbstract && ImplementsInterfaceDirectly<T>(type))
                    {
                        Log.Debug("LoadServiceRegistrarsFromFile() - Found ServiceRegistrar {Type} in {FileName}", type, fileName);

                        // Only types with a public parameterless constructor are created; others
                        // give null and are passed over without a log entry.
                        var logger = type.GetConstructor(Type.EmptyTypes)?.Invoke(Array.Empty<object>());

                        if (logger is T registrar)
                        {
                            registrar.RegisterServices(serviceCollection, configuration);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Debug(ex, "LoadServiceRegistrarsFromFile()");
                }
            }
        }
        catch (Exception ex)
        {
            Log.Debug(ex, "LoadServiceRegistrarsFromFile()");
        }
    }

    private static bool ImplementsInterfaceDirectly<T>(Type type)
    {
        var targetInterface = typeof(T);
                
        // Get all interfaces implemented by the type
        var directInterfaces = type.GetInterfaces();
                
        // First check if the interface is implemented at all
        if (!directInterfaces.Contains(targetInterface))
        {
            return false;
        }
                
        // Then check if another implemented interface inherits from the target interface
        foreach (var interfaceType in directInterfaces)
        {
            // Skip if this is exactly the interface we're looking for
            if (interfaceType == targetInterface)
            {
                continue;
            }
                    
            // If another interface inherits from our target interface, skip it
            // (we only want types that implement it directly, not through inheritance)
            if (targetInterface.IsAssignableFrom(interfaceType))
            {
                // A derived interface also lists T among the type's interfaces, and here that is
                // enough to reject the type.
                return false;
            }
        }

        return true;
    }
}
