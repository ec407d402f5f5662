using System;

namespace Obvilix.PrivilegeManager.Shared.Functions.Services
{
    /// <summary>
    /// The machine and the user the process runs as.
    /// </summary>
    public interface IEnvironment
    {
        string MachineName { get; }
        string UserName { get; }
        string UserDomainName { get; }
        bool Is64BitOperatingSystem { get; }
        bool IsWindows { get; }
    }

    public class Runtime : IEnvironment
    {
        public string MachineName => Environment.MachineName;
        public string UserName => Environment.UserName;
        public string UserDomainName => Environment.UserDomainName;
        public bool Is64BitOperatingSystem => Environment.Is64BitOperatingSystem;
        public bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;
    }
}
