using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Client;

namespace Obvilix.Core.ConsoleExtension.Services
{
    /// <summary>
    /// Running and latest versions of the console extension and the management server.
    /// </summary>
    internal interface IProductVersionService
    {
        Task<ProductVersionService.ConsoleExtensionVersionInformation> GetConsoleExtensionVersionInformation();

        Task<ProductVersionService.ManagementServerVersionInformation> GetManagementServerVersionInformation(IObvilixClientFactory clientFactory);
    }
}
