using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.Base.Services.Actions
{
    /// <summary>
    /// Checks that a device can be reached before a tool runs against it (ping, reverse DNS, WMI name, by the settings).
    /// Throws <see cref="Exceptions.ComputerNotOnException"/> or <see cref="Exceptions.NameMismatchException"/>.
    /// </summary>
    public interface IComputerPrerequisiteChecker
    {
        Task CheckComputerPrerequisites(string computerName);
    }
}
