using System.Reflection;

namespace Obvilix.PrivilegeManager.Shared.Functions.Services
{
    public interface IAssemblyProvider
    {
        Assembly GetEntryAssembly();
    }

    public class AssemblyProvider : IAssemblyProvider
    {
        public Assembly GetEntryAssembly() => Assembly.GetEntryAssembly();
    }
}
