using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;

public interface IRegistrySession
{
    Task<IRegistryKey> OpenBaseKey(ObvilixRegistryHive hive, ObvilixRegistryView view = ObvilixRegistryView.Default);
}
