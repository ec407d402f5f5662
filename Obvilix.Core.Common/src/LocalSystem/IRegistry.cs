using Microsoft.Win32;

namespace Obvilix.Core.Common.LocalSystem;

/// <summary>
/// Registry reads and writes of the local machine, returning failures as results.
/// </summary>
public interface IRegistry
{
    /// <summary>Gets the install directory of the ConfigMgr admin console.</summary>
    Result<string> GetAdminConsoleInstallDir();

    /// <summary>Saves the management server address for the console extension.</summary>
    Result<string> SaveRmsServerUrl(string url);

    IRegistryKey OpenBaseKey(RegistryHive hive, RegistryView view);
}
