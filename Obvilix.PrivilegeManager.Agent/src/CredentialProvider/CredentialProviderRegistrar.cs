/*
 * Registers and removes the PMCP.dll credential provider with Windows. Registration writes COM
 * CLSID entries under HKEY_CLASSES_ROOT and an entry under the Credential Providers key in
 * HKEY_LOCAL_MACHINE; removal deletes those keys. Registration is skipped when the Credential
 * Providers entry already has a non-empty default value. Otherwise it requires the DLL in an x64
 * or x86 folder beside the entry assembly. Both public methods catch every exception, log it and
 * return false, so callers only ever see a bool.
 */
namespace Obvilix.PrivilegeManager.Agent.CredentialProvider
{
    using System;
    using System.IO;
    using System.IO.Abstractions;
    using Microsoft.Extensions.Logging;
    using Microsoft.Win32;
    using Obvilix.PrivilegeManager.Shared.Functions.Services;
    using IEnvironment = Obvilix.PrivilegeManager.Shared.Functions.Services.IEnvironment;

    public class CredentialProviderRegistrar : ICredentialProviderRegistrar
    {
        private readonly ILogger<CredentialProviderRegistrar> _logger;
        private readonly ILogging _logging;
        private readonly IRegistry _registry;
        private readonly IFileSystem _fileSystem;
        private readonly IAssemblyProvider _assemblyProvider;
        private readonly IEnvironment _environment;

        public CredentialProviderRegistrar(IEnvironment environment, ILogger<CredentialProviderRegistrar> logger, ILogging logging, IRegistry registry, IFileSystem fileSystem, IAssemblyProvider assemblyProvider)
        {
            _logger = logger;
            _logging = logging;
            _registry = registry;
            _fileSystem = fileSystem;
            _assemblyProvider = assemblyProvider;
            _environment = environment;
        }

        /// <summary>
        /// dllPath is set through out whether or not the file exists.
        /// </summary>
        private bool CredentialProviderDllExists(out string dllPath)
        {
            var path = Path.GetDirectoryName(_assemblyProvider.GetEntryAssembly().Location);
            var architecture = _environment.Is64BitOperatingSystem ? "x64" : "x86";

            // With the entry assembly in <dir> and Is64BitOperatingSystem true, this yields
            // <dir>\x64\PMCP.dll; otherwise it yields <dir>\x86\PMCP.dll.
            dllPath = Path.Combine(path, architecture) + @"\PMCP.dll";

            if (!_fileSystem.File.Exists(dllPath))
            {
                _logger.LogWarning("CredentialProviderDllExists(): Credential Provider DLL not found.");
                return false;
            }

            return true;
        }

        public bool TryRegisterCredentialProvider()
        {
            var success = true;

            try
            {
                _logger.LogInformation("TryRegisterCredentialProvider(): Registering Credential Provider..");

                // An existing non-empty default value here counts as registered, and returns true
                // without checking the CLSID entries or the DLL.
                if (_registry.TryReadValue(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\Credential Providers\{c9954c53-177b-47e5-b59d-55eaf4ff327c}", "", out var s) && !string.IsNullOrEmpty(s))
                {
                    _logger.LogInformation("TryRegisterCredentialProvider(): Credential Provider already registered.");
                    return true;
                }

                if (!CredentialProviderDllExists(out var dllPath))
                {
                    _logger.LogError("TryRegisterCredentialProvider(): Unable to locate Credential Provider DLL.");
                    return false;
                }

                // The non-short-circuit & runs every write even after one fails, and success
                // becomes false if any write returned false. The CLSID and InprocServer32 entries,
                // with Apartment threading, are written before the Credential Providers entry that
                // lists the CLSID.
                success &= _registry.TryWriteValue(RegistryHive.ClassesRoot, @"CLSID\{c9954c53-177b-47e5-b59d-55eaf4ff327c}", "", "PMCP")
                         & _registry.TryWriteValue(RegistryHive.ClassesRoot, @"CLSID\{c9954c53-177b-47e5-b59d-55eaf4ff327c}\InprocServer32", "", dllPath)
                         & _registry.TryWriteValue(RegistryHive.ClassesRoot, @"CLSID\{c9954c53-177b-47e5-b59d-55eaf4ff327c}\InprocServer32", "ThreadingModel", "Apartment")
                         & _registry.TryWriteValue(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\Credential Providers\{c9954c53-177b-47e5-b59d-55eaf4ff327c}", "", "PMCP");

                // A failed write is thrown so that the catch below logs it and the method returns
                // false.
                if (!success)
                {
                    throw new InvalidOperationException("Unable to write registry entries.");
                }
                else
                {
                    _logging.WriteActionLog("TryRegisterCredentialProvider(): Registered Credential Provider successfully.");
                    _logger.LogDebug("TryRegisterCredentialProvider(): Registered Credential Provider successfully.");
                    return true;
                }
            }
            catch (Exception exp)
            {
                _logger.LogError("TryRegisterCredentialProvider(): Failed to register Credential Provider. Error: " + exp.Message);
            }

            // Reached only after an exception has been caught.
            return false;
        }

        public bool TryDeregisterCredentialProvider()
        {
            try
            {
                // The & runs both deletes regardless of the first one's result, and either one
                // failing leads to a false return. Whether a missing key counts as a failure
                // depends on what TryDeleteKey returns.
                if (!(_registry.TryDeleteKey(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\Credential Providers\{c9954c53-177b-47e5-b59d-55eaf4ff327c}")
                    & _registry.TryDeleteKey(RegistryHive.ClassesRoot, @"CLSID\{c9954c53-177b-47e5-b59d-55eaf4ff327c}")))
                {
                    throw new InvalidOperationException("Unable to delete registry keys.");
                }
                else
                {
                    _logging.WriteActionLog("TryDeregisterCredentialProvider(): Deregistered Credential Provider successfully.");
                    _logger.LogDebug("TryDeregisterCredentialProvider(): Deregistered Credential Provider successfully.");
                    return true;
                }
            }
            catch (Exception exp)
            {
                _logger.LogError("TryDeregisterCredentialProvider(): Unable to deregister Credential Provider. Error: " + exp.Message);
                return false;
            }
        }
    }
}
