using System.Threading.Tasks;

namespace Obvilix.Core.Agent.User
{
    /// <summary>
    /// A per-user agent plug-in. Obvilix.Agent.User.exe loads every Obvilix.*.Agent.User.dll beside it,
    /// creates the first exported concrete implementation with a public parameterless constructor and
    /// waits for <see cref="Run"/>.
    /// </summary>
    public interface IObvilixUserAgent
    {
        Task<TUserAgentAssemblyStatus> Run();
    }
}
