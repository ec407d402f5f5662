/*
 * Manages kiosk configuration profiles on Windows computers, local or remote. It stores and lists
 * profiles through a profile provider. It pushes shell, configurator and idle-watcher binaries
 * plus license files to the target's Program Files and ProgramData, writes the chosen profile as
 * XML, points the target's registry at it, then starts the configurator over CIM in Apply or
 * Rollback mode and polls until that process exits. GetFolderPath turns each target-local path
 * into an administrative-share UNC path when the target isn't this machine, and each remote action
 * first asks CIM for the target's system drive. A legacy install under a second vendor folder is
 * detected by file path and removed before applying or rolling back, and status is read back from
 * the registry values and file name the apply step writes.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.KioskManager.Plugins.KioskManager.Abstractions;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Obvilix.KioskManager.Plugins.KioskManager
{

    /// <summary>
    /// Keeps no state beyond the injected services; each public call asks the providers for
    /// registry or CIM sessions to the computer it is given.
    /// </summary>
    public class KioskManagerPlugin : IKioskManagerPlugin
    {
        /// <summary>
        /// None of the services are checked for null here, so a null one only surfaces when a
        /// method first uses it.
        /// </summary>
        public KioskManagerPlugin(ILogger<KioskManagerPlugin> logger, IRegistrySessionProvider registrySessionProvider, IObvilixCimSessionProvider sessionProvider, IKioskManagerProfileProvider profileProvider, ILicenseService licenseService, IDataStoreDirectory dataStoreDirectory)
        {
            _logger = logger;
            _registrySessionProvider = registrySessionProvider;
            _sessionProvider = sessionProvider;
            _profileProvider = profileProvider;
            _licenseService = licenseService;
            _dataStoreDirectory = dataStoreDirectory;
        }

        /// <summary>
        /// Reads the target's registry to report the last apply. State starts as Unknown and
        /// becomes Applied when the Run key has a non-empty Apply value. It becomes Applied - Old
        /// Version when that value exists but only the legacy configurator key could be read, and
        /// Removed whenever a non-empty Undo value exists. With a null registry session nothing is
        /// read, so State stays Unknown and Profile stays empty.
        /// </summary>
        public async Task<LabManagementConfigurationState> AppliedProfileStatus(string name)
        {
            LabManagementConfigurationState configurationState = new LabManagementConfigurationState();

            IRegistrySession registrySession = _registrySessionProvider.GetSession(name);

            string configurationFileName = "";
            string appliedState = "Unknown";
            if (registrySession != null)
            {
                // Stays true unless reading the current configurator key throws, which sends
                // control to the legacy key in the catch block.
                bool obvilixKeyFound = true;
                using (IRegistryKey localMachine = await registrySession.OpenBaseKey(ObvilixRegistryHive.HKEY_LOCAL_MACHINE, ObvilixRegistryView.Registry64))
                {
                    try
                    {
                        using (IRegistryKey hklmKey = localMachine.OpenSubKey("Software\\Obvilix Software\\Configurator"))
                        {
                            configurationFileName = hklmKey.GetValue("ConfigurationFilename")?.ToString();
                        }
                    }
                    catch
                    {
                        // Any exception while reading the current key lands here; the
                        // null-conditional calls make a null legacy key yield a null file name
                        // rather than a second exception.
                        using (IRegistryKey hklmKey = localMachine.OpenSubKey("Software\\Northwind Labs\\Configurator"))
                        {
                            configurationFileName = hklmKey?.GetValue("ConfigurationFilename")?.ToString();
                        }

                        obvilixKeyFound = false;
                    }

                    using (IRegistryKey hklmKey = localMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run"))
                    {
                        if (!(string.IsNullOrEmpty(hklmKey.GetValue("Apply", "", ObvilixRegistryValueOptions.None)?.ToString())))
                        {
                            appliedState = "Applied";
                            if (!(obvilixKeyFound))
                            {
                                appliedState = "Applied - Old Version";
                            }
                        }

                        // Checked after Apply, so a non-empty Undo value overrides both Applied
                        // states.
                        if (!(string.IsNullOrEmpty(hklmKey.GetValue("Undo", "", ObvilixRegistryValueOptions.None)?.ToString())))
                        {
                            appliedState = "Removed";
                        }
                    }
                }
            }

            string profileContent = "";
            if (!(string.IsNullOrEmpty(configurationFileName)))
            {
                // ConfigurationFilename holds a target-local path, as PrepareProfileHelper stores
                // it, so GetFolderPath maps it to an administrative share for a remote computer
                // before the file is read.
                profileContent = File.ReadAllText(GetFolderPath(name, configurationFileName));
                string profileName = Path.GetFileNameWithoutExtension(configurationFileName);
                DateTime? appliedDate = null;
                // The last ten characters, the length of the mm-dd-yyyy template, are the date
                // PrepareProfileHelper appended. For Lobby plus a ten-character MM-dd-yyyy date
                // plus .xml, the extension is dropped, the date part parses into AppliedDate and
                // Lobby is left as ProfileName. A suffix that doesn't parse leaves AppliedDate
                // null, and a name shorter than ten characters makes Substring throw.
                if (DateTime.TryParseExact(profileName.Substring((profileName.Length - "mm-dd-yyyy".Length)), "MM-dd-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime parsed))
                {
                    appliedDate = parsed;
                }

                configurationState.ProfileName = profileName.Substring(0, profileName.Length - "mm-dd-yyyy".Length);
                configurationState.AppliedDate = appliedDate;
            }

            configurationState.Profile = profileContent;
            configurationState.State = appliedState;
            return configurationState;
        }

        /// <summary>
        /// The order matters. Any legacy install is removed first, without its own restart, and the
        /// local data store is checked. Binaries, licenses, the profile file and registry values
        /// are pushed next, and only then is the configurator started with -Mode=Apply, so it finds
        /// the ConfigurationFilename just written.
        /// </summary>
        public async Task ApplyProfile(string name, string profile, bool restart)
        {
            IObvilixCimSession session = _sessionProvider.GetSession(name, @"root\cimv2");
            // SystemDrive, for example C:, prefixes every target path; First throws if the query
            // returns no operating system instance.
            string osDisk = session.QueryInstances("select * from Win32_OperatingSystem").First()["SystemDrive"].Value as string;
            string legacyConfiguratorPath = GetFolderPath(name, osDisk + "\\Program Files\\Northwind Labs\\Configurator\\Configurator.exe");
            if (File.Exists(legacyConfiguratorPath))
            {
                await UninstallLabManagement(name, false);
            }

            string dataPath = _dataStoreDirectory.GetDirectory();
            if (string.IsNullOrEmpty(dataPath) || !Directory.Exists(dataPath))
            {
                throw new Exception($"Path '{dataPath}' not found");
            }

            // Built from the target-local path, not the UNC form, because this command line runs
            // on the target through Win32_Process Create.
            string configuratorLocalApply = $"\"{Path.Combine(osDisk + "\\", "Program Files", "Obvilix Software", "Configurator", "Configurator.exe")}\" -Mode=Apply";
            await PrepareProfileHelper(name, profile);
            _logger.LogDebug("Apply Profile - Configurator Apply String = " + configuratorLocalApply);

            IObvilixCimMethodResult returnResult = session.Win32_Process_CreateProcess(configuratorLocalApply, null);
            _logger.LogDebug("Apply Profile - Started Configurator with return value " + returnResult.ReturnValue.Value?.ToString() + " and process ID " + returnResult.OutParameters["ProcessId"].Value?.ToString());
            // Polls the new process ID with a one-second sleep per loop, so 120 iterations allow
            // roughly two minutes; the loop ends early once the query finds no matching process.
            int time = 120;
            var runningProcesses = session.QueryInstances("select * from Win32_Process where ProcessId='" + returnResult.OutParameters["ProcessId"].Value?.ToString() + "'");
            while (runningProcesses != null && runningProcesses.Count() > 0 && time > 0)
            {
                runningProcesses = session.QueryInstances("select * from Win32_Process where ProcessId='" + returnResult.OutParameters["ProcessId"].Value?.ToString() + "'");
                Thread.Sleep(1000);
                time--;
            }

            // Reaching zero means the polling budget ran out, and the apply is reported as timed
            // out.
            if (time <= 0)
            {
                _logger.LogError("Apply Profile - Timeout occurred waiting for apply");
                throw new TimeoutException("Timeout occurred waiting for profile apply");
            }

            // The restart is requested only after the configurator has exited; shutdown /r /t 5
            // reboots the target after a five-second delay.
            if (restart)
            {
                _logger.LogDebug("Apply Profile - Restarting");
                session.Win32_Process_CreateProcess("\"c:\\windows\\system32\\shutdown.exe\" /r /t 5", null);
            }
        }

        /// <summary>
        /// Delegates straight to the profile provider without validating the name.
        /// </summary>
        public Task DeleteProfile(string name)
        {
            return _profileProvider.DeleteKioskManagerProfile(name);
        }

        /// <summary>
        /// Copies the values of the name-keyed map from GetProfiles, so profiles with empty names
        /// are left out and duplicate names make GetProfiles throw.
        /// </summary>
        public async Task<IEnumerable<LabManagementConfiguratorProfile>> ListProfiles()
        {
            List<LabManagementConfiguratorProfile> profiles = new List<LabManagementConfiguratorProfile>();
            foreach (LabManagementConfiguratorProfile profile in (await GetProfiles()).Values)
            {
                profiles.Add(profile);
            }

            return profiles;
        }

        /// <summary>
        /// Checks that the local data store exists before anything is pushed; PrepareProfileHelper
        /// then copies binaries and writes the profile and registry values but starts no process.
        /// </summary>
        public Task PrepareProfile(string name, string profile)
        {
            string dataPath = _dataStoreDirectory.GetDirectory();
            if (string.IsNullOrEmpty(dataPath) || !Directory.Exists(dataPath))
            {
                throw new Exception($"Path '{dataPath}' not found");
            }

            return PrepareProfileHelper(name, profile);
        }

        /// <summary>
        /// Only the new name is checked here; an empty one throws before the provider is called.
        /// </summary>
        public async Task RenameProfile(string oldName, string newName)
        {
            if (string.IsNullOrEmpty(newName))
            {
                throw new ArgumentNullException("Profile name must not be empty");
            }

            await _profileProvider.RenameKioskManagerProfile(oldName, newName);
        }

        /// <summary>
        /// Pushes licenses first and removes a legacy install if present. It copies binaries only
        /// when the current configurator is missing, then runs the configurator with -Mode=Rollback
        /// and waits for it the same way ApplyProfile does.
        /// </summary>
        public async Task RollbackProfile(string name, bool restart)
        {
            IObvilixCimSession session = _sessionProvider.GetSession(name, @"root\cimv2");
            string osDisk = session.QueryInstances("select * from Win32_OperatingSystem").First()["SystemDrive"].Value as string;
            string configuratorRollbackLocal = $"\"{Path.Combine(osDisk + "\\", "Program Files", "Obvilix Software", "Configurator", "Configurator.exe")}\" -Mode=Rollback";
            string legacyConfiguratorPath = GetFolderPath(name, osDisk + "\\Program Files\\Northwind Labs\\Configurator\\Configurator.exe");
            string configuratorPath = GetFolderPath(name, osDisk + "\\Program Files\\Obvilix Software\\Configurator\\Configurator.exe");
            string remoteLicensePath = GetFolderPath(name, osDisk + "\\ProgramData\\Obvilix Software\\Licenses");

            // Each license is written as JSON to its LicenseGuid plus .license2. A failed write is
            // logged and skipped, so the rollback goes on even if the license folder doesn't exist
            // yet; CopyFiles writes the licenses again when it runs.
            foreach (LicenseManifest<ObvilixLicense> license in await _licenseService.GetLicenses())
            {
                try
                {
                    File.WriteAllText(Path.Combine(remoteLicensePath, license.Data.LicenseGuid.ToString() + ".license2"), JsonConvert.SerializeObject(license));
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Failed to copy license");
                }
            }

            if (File.Exists(legacyConfiguratorPath))
            {
                await UninstallLabManagement(name, false);
            }

            // CopyFiles is skipped when the current configurator executable already exists on the
            // target, so a rollback doesn't refresh existing binaries.
            if (!File.Exists(configuratorPath))
            {
                await CopyFiles(name);
            }
            try
            {
                IObvilixCimMethodResult returnResult = session.Win32_Process_CreateProcess(configuratorRollbackLocal, null);
                _logger.LogDebug("Remove Profile - Started Configurator with return value " + returnResult.ReturnValue.Value?.ToString() + " and process ID " + returnResult.OutParameters["ProcessId"].Value?.ToString());

                int time = 120;
                var runningProcesses = session.QueryInstances("select * from Win32_Process where ProcessId='" + returnResult.OutParameters["ProcessId"].Value?.ToString() + "'");
                while (runningProcesses != null && runningProcesses.Count() > 0 && time > 0)
                {
                    runningProcesses = session.QueryInstances("select * from Win32_Process where ProcessId='" + returnResult.OutParameters["ProcessId"].Value?.ToString() + "'");
                    Thread.Sleep(1000);
                    time--;
                }

                if (time <= 0)
                {
                    _logger.LogError("Remove Profile - Timeout occurred waiting for rollback");
                    throw new TimeoutException("Timeout occurred waiting for profile removal");
                }

                if (restart)
                {
                    session.Win32_Process_CreateProcess("\"c:\\windows\\system32\\shutdown.exe\" /r /t 5", null);
                }
            }
            catch (Exception ex)
            {
                // Every failure in the block, including the timeout, is rewrapped as a plain
                // Exception carrying only the message, so callers can't catch TimeoutException
                // from this method and the inner stack trace isn't kept.
                throw new Exception($"Error rolling back profile. {ex.Message}");
            }
        }

        /// <summary>
        /// Rejects a null profile as well as an empty name, since profile?.Name is null in both
        /// cases.
        /// </summary>
        public async Task SaveProfile(LabManagementConfiguratorProfile profile)
        {
            if (string.IsNullOrEmpty(profile?.Name))
            {
                throw new ArgumentNullException("Profile name must not be empty");
            }

            await _profileProvider.SaveKioskManagerProfile(profile);
        }

        /// <summary>
        /// Removes the legacy install in a fixed order. Its configurator rollback runs and is
        /// awaited first, then its Run-key values are cleared and its running shell, agent and
        /// configurator processes are stopped. Its agent uninstaller then runs and is awaited, and
        /// only after that are its three program folders and two registry trees deleted; the
        /// optional restart comes last.
        /// </summary>
        public async Task UninstallLabManagement(string name, bool restart)
        {
            IObvilixCimSession session = _sessionProvider.GetSession(name, @"root\cimv2");
            IRegistrySession registrySession = _registrySessionProvider.GetSession(name);
            try
            {
                string osDisk = session.QueryInstances("select * from Win32_OperatingSystem").First()["SystemDrive"].Value as string;
                // Uses the legacy install path and lowercase -mode=rollback; the same 120-poll
                // wait as ApplyProfile follows.
                string configuratorRollback = $"\"{Path.Combine(osDisk + "\\", "Program Files", "Northwind Labs", "Configurator", "Configurator.exe")}\" -mode=rollback";
                IObvilixCimMethodResult returnResult = session.Win32_Process_CreateProcess(configuratorRollback, null);
                int time = 120;
                var runningProcesses = session.QueryInstances("select * from Win32_Process where ProcessId='" + returnResult.OutParameters["ProcessId"].Value?.ToString() + "'");
                while (runningProcesses != null && runningProcesses.Count() > 0 && time > 0)
                {
                    runningProcesses = session.QueryInstances("select * from Win32_Process where ProcessId='" + returnResult.OutParameters["ProcessId"].Value?.ToString() + "'");
                    Thread.Sleep(1000);
                    time--;
                }

                if (time <= 0)
                {
                    _logger.LogError("Remove Profile - Timeout occurred waiting for rollback");
                    throw new TimeoutException("Timeout occurred waiting for profile removal");
                }

                using (IRegistryKey localMachine = await registrySession.OpenBaseKey(ObvilixRegistryHive.HKEY_LOCAL_MACHINE, ObvilixRegistryView.Registry64))
                {
                    // Opened with write access, the second argument, so the Apply, Undo and legacy
                    // rollback values can be deleted.
                    using (IRegistryKey rkApp = localMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true))
                    {
                        rkApp.DeleteValue("Northwind Labs Configurator RollBack", false);
                        rkApp.DeleteValue("Apply", false);
                        rkApp.DeleteValue("Undo", false);
                    }
                }

                string dir = GetFolderPath(name, osDisk + "\\Program Files\\Northwind Labs\\Configurator");
                string shDir = GetFolderPath(name, osDisk + "\\Program Files\\Northwind Labs\\Shell");
                string agentDir = GetFolderPath(name, osDisk + "\\Program Files\\Northwind Labs\\Obvilix Agent Service");
                // Processes are matched by a substring of their lowercased command line, so
                // quoting and letter case don't matter. Stopping them first keeps their
                // executables from holding the folders that are deleted below.
                foreach (IObvilixCimInstance process in session.QueryInstances("select * from Win32_Process"))
                {
                    string commandLine = process["CommandLine"].Value as string;
                    if (process != null && !(string.IsNullOrEmpty(commandLine)))
                    {
                        if (
                            commandLine.ToLower().Contains(osDisk.ToLower() + "\\program files\\northwind labs\\shell\\shell.exe") ||
                            commandLine.ToLower().Contains(osDisk.ToLower() + "\\program files\\northwind labs\\obvilix agent service\\recastagentservice.exe") ||
                            commandLine.ToLower().Contains(osDisk.ToLower() + "\\program files\\northwind labs\\shell\\configurator.exe") ||
                            commandLine.ToLower().Contains(osDisk.ToLower() + "\\program files\\northwind labs\\configurator\\configurator.exe")
                           )
                        {
                            // Invokes the CIM Terminate method with Reason 0 on the matched
                            // process.
                            session.InvokeMethod(process, "Terminate", new ObvilixCimMethodParametersCollection()
                            {
                                new ObvilixCimMethodParameter()
                                {
                                    Name = "Reason",
                                    Value = 0,
                                }
                            });
                        }
                    }
                }

                // The agent's own uninstaller runs after its process has been terminated and gets
                // the same 120-poll limit before its folder is removed.
                string agentUninstallCommand = $"\"{Path.Combine(osDisk + "\\", "Program Files", "Northwind Labs", "Obvilix Agent Service", "ObvilixAgentService.exe")}\" -uninstall";
                returnResult = session.Win32_Process_CreateProcess(agentUninstallCommand, null);
                time = 120;
                runningProcesses = session.QueryInstances("select * from Win32_Process where ProcessId='" + returnResult.OutParameters["ProcessId"].Value?.ToString() + "'");
                while (runningProcesses != null && runningProcesses.Count() > 0 && time > 0)
                {
                    runningProcesses = session.QueryInstances("select * from Win32_Process where ProcessId='" + returnResult.OutParameters["ProcessId"].Value?.ToString() + "'");
                    Thread.Sleep(1000);
                    time--;
                }

                if (time <= 0)
                {
                    _logger.LogError("Remove Profile - Timeout occurred waiting for rollback");
                    throw new TimeoutException("Timeout occurred waiting for profile removal");
                }

                // Each folder is deleted recursively through the share path when the target is
                // remote, and skipped if it is already gone.
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }

                if (Directory.Exists(shDir))
                {
                    Directory.Delete(shDir, true);
                }

                if (Directory.Exists(agentDir))
                {
                    Directory.Delete(agentDir, true);
                }

                using (IRegistryKey localMachine = await registrySession.OpenBaseKey(ObvilixRegistryHive.HKEY_LOCAL_MACHINE, ObvilixRegistryView.Registry64))
                {
                    // Only the legacy Configurator and Shell subtrees are removed; their parent
                    // key is left in place.
                    localMachine.DeleteSubKeyTree("Software\\Northwind Labs\\Configurator", false);
                    localMachine.DeleteSubKeyTree("Software\\Northwind Labs\\Shell", false);
                }

                if (restart)
                {
                    session.Win32_Process_CreateProcess("\"c:\\windows\\system32\\shutdown.exe\" /r /t 5", null);
                }
            }
            catch (Exception ex)
            {
                // As in RollbackProfile, the inner exception is replaced by a plain Exception
                // holding only its message.
                throw new Exception($"Error rolling back pre-4.0 profile. {ex.Message}");
            }
        }

        /// <summary>
        /// Keys profiles by Name and skips unnamed ones. Dictionary.Add throws ArgumentException if
        /// two profiles share a name, which fails ListProfiles and PrepareProfileHelper alike.
        /// </summary>
        private async Task<Dictionary<string, LabManagementConfiguratorProfile>> GetProfiles()
        {
            IEnumerable<LabManagementConfiguratorProfile> profiles = await _profileProvider.GetKioskManagerProfiles();

            Dictionary<string, LabManagementConfiguratorProfile> configProfiles = new Dictionary<string, LabManagementConfiguratorProfile>();

            foreach (LabManagementConfiguratorProfile profile in profiles)
            {
                if (!(string.IsNullOrEmpty(profile.Name)))
                {
                    configProfiles.Add(profile.Name, profile);
                }
            }

            return configProfiles;
        }

        /// <summary>
        /// Pushes the local shell, configurator and idle-watcher builds and all licenses to the
        /// target. The data store is checked again here because RollbackProfile calls this method
        /// directly.
        /// </summary>
        private async Task CopyFiles(string computer)
        {
            string dataPath = _dataStoreDirectory.GetDirectory();
            if (string.IsNullOrEmpty(dataPath) || !Directory.Exists(dataPath))
            {
                throw new Exception($"Path '{dataPath}' not found");
            }

            string shellPath = Path.Combine(dataPath, "ObvilixShellW10", "net462");
            string configuratorPath = Path.Combine(dataPath, "Configurator", "net462");
            string idleWatcherPath = Path.Combine(dataPath, "ObvilixIdleWatcher", "net462");

            IObvilixCimSession session = _sessionProvider.GetSession(computer, @"root\cimv2");
            IObvilixCimInstance operatingSystem = session.QueryInstances("select * from Win32_OperatingSystem").First();

            string osDisk = operatingSystem["SystemDrive"].Value as string;
            // Version.Parse needs the CIM Version string in dotted numeric form. A target below
            // 10.0 gets the older-Windows shell folder, which is read without a net462 subfolder.
            Version osVersion = Version.Parse(operatingSystem["Version"].Value as string);

            if (osVersion < Version.Parse("10.0.0.0"))
            {
                shellPath = Path.Combine(dataPath, "ObvilixShellW7");
            }

            string remoteShellDir = GetFolderPath(computer, osDisk + "\\Program Files\\Obvilix Software\\Shell");
            string remoteConfiguratorDir = GetFolderPath(computer, osDisk + "\\Program Files\\Obvilix Software\\Configurator");
            string remoteIdleWatcherDir = GetFolderPath(computer, osDisk + "\\Program Files\\Obvilix Software\\ObvilixIdleWatcher");
            string remoteLicensePath = GetFolderPath(computer, osDisk + "\\ProgramData\\Obvilix Software\\Licenses");

            _logger.LogDebug("PrepareProfile - Creating folder " + remoteShellDir);
            _logger.LogDebug("PrepareProfile - Creating folder " + remoteConfiguratorDir);
            _logger.LogDebug("PrepareProfile - Creating folder " + remoteIdleWatcherDir);
            _logger.LogDebug("PrepareProfile - Creating folder " + remoteLicensePath);
            // CreateDirectory also creates missing parents and doesn't fail when a folder exists,
            // so repeated pushes get past this step.
            Directory.CreateDirectory(remoteShellDir);
            Directory.CreateDirectory(remoteConfiguratorDir);
            Directory.CreateDirectory(remoteIdleWatcherDir);
            Directory.CreateDirectory(remoteLicensePath);

            // Running copies of the current shell, configurator and idle watcher are terminated
            // before copying, since an executable that is in use can't be overwritten.
            foreach(IObvilixCimInstance process in session.QueryInstances("select * from Win32_Process"))
            {
                string commandLine = process["CommandLine"].Value as string;
                if (process != null && !(string.IsNullOrEmpty(commandLine)))
                {
                    if (
                        commandLine.ToLower().Contains(osDisk.ToLower() + "\\program files\\obvilix software\\shell\\recastshell.exe") ||
                        commandLine.ToLower().Contains(osDisk.ToLower() + "\\program files\\obvilix software\\configurator\\configurator.exe") ||
                        commandLine.ToLower().Contains(osDisk.ToLower() + "\\program files\\obvilix software\\recastidlewatcher\\recastidlewatcher.exe")
                       )
                    {
                        _logger.LogDebug("PrepareProfile - Terminating process " + process["Name"].Value?.ToString());
                        session.InvokeMethod(process, "Terminate", new ObvilixCimMethodParametersCollection()
                        {
                            new ObvilixCimMethodParameter()
                            {
                                Name = "Reason",
                                Value = 0,
                            }
                        });
                    }
                }
            }

            // Each file gets one immediate retry after a logged failure, and a second failure
            // propagates and stops the remaining copies. Only top-level files are copied, not
            // subfolders.
            foreach (string f in Directory.GetFiles(shellPath))
            {
                try
                {
                    File.Copy(f, Path.Combine(remoteShellDir, Path.GetFileName(f)), true);
                }
                catch (Exception ex)
                {
                    _logger.LogDebug("Failure copying file " + f + ": " + ex.Message + " - Retrying file copy...");
                    File.Copy(f, Path.Combine(remoteShellDir, Path.GetFileName(f)), true);
                }
            }

            foreach (string f in Directory.GetFiles(configuratorPath))
            {
                try
                {
                    _logger.LogDebug("PrepareProfile() - Copying " + f + " to " + Path.Combine(remoteConfiguratorDir, Path.GetFileName(f)));
                    File.Copy(f, Path.Combine(remoteConfiguratorDir, Path.GetFileName(f)), true);
                }
                catch (Exception ex)
                {
                    _logger.LogDebug("Failure copying file " + f + ": " + ex.Message + " - Retrying file copy...");
                    File.Copy(f, Path.Combine(remoteConfiguratorDir, Path.GetFileName(f)), true);
                }
            }

            foreach (string f in Directory.GetFiles(idleWatcherPath))
            {
                try
                {
                    _logger.LogDebug("PrepareProfile() - Copying " + f + " to " + Path.Combine(remoteIdleWatcherDir, Path.GetFileName(f)));
                    File.Copy(f, Path.Combine(remoteIdleWatcherDir, Path.GetFileName(f)), true);
                }
                catch (Exception ex)
                {
                    _logger.LogDebug("Failure copying file " + f + ": " + ex.Message + " - Retrying file copy...");
                    File.Copy(f, Path.Combine(remoteIdleWatcherDir, Path.GetFileName(f)), true);
                }
            }

            // Same license write as in RollbackProfile; each failure is logged and skipped.
            foreach (LicenseManifest<ObvilixLicense> license in await _licenseService.GetLicenses())
            {
                try
                {
                    File.WriteAllText(Path.Combine(remoteLicensePath, license.Data.LicenseGuid.ToString() + ".license2"), JsonConvert.SerializeObject(license));
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Failed to copy license");
                }
            }
        }

        /// <summary>
        /// Copies binaries first, then looks up the profile by name, so an unknown name throws
        /// KeyNotFoundException after the copy has already happened.
        /// </summary>
        private async Task PrepareProfileHelper(string computer, string profileName)
        {
            IRegistrySession registrySession = _registrySessionProvider.GetSession(computer);
            await CopyFiles(computer);

            LabManagementConfiguratorProfile profile = (await GetProfiles())[profileName];

            IObvilixCimSession session = _sessionProvider.GetSession(computer, @"root\cimv2");
            IObvilixCimInstance operatingSystem = session.QueryInstances("select * from Win32_OperatingSystem").First();
            string osDisk = operatingSystem["SystemDrive"].Value as string;

            string remoteShellDir = GetFolderPath(computer, osDisk + "\\Program Files\\Obvilix Software\\Shell");
            // DateTime.Now is this machine's local date, not the target's. The ten-character
            // MM-dd-yyyy suffix is what AppliedProfileStatus strips and parses back, so changing
            // either side's format breaks status reporting.
            string fileName = profileName + DateTime.Now.ToString("MM-dd-yyyy") + ".xml";
            // configPath is the target-local form stored in the registry for the configurator on
            // the target, while the file itself is written through the UNC form built from
            // remoteShellDir.
            string configPath = Path.Combine(osDisk + "\\", "Program Files", "Obvilix Software", "Shell", fileName);
            _logger.LogDebug("PrepareProfile - Writing config file to " + Path.Combine(remoteShellDir, fileName));
            File.WriteAllText(Path.Combine(remoteShellDir, fileName), profile.Profile);

            using (IRegistryKey localMachine = await registrySession.OpenBaseKey(ObvilixRegistryHive.HKEY_LOCAL_MACHINE, ObvilixRegistryView.Registry64))
            {
                _logger.LogDebug("PrepareProfile - Connected to remote registry");

                _logger.LogDebug("PrepareProfile - Creating Subkey Software\\Obvilix Software");
                // The parent key is created before the child; the empty using blocks only dispose
                // each created key.
                using (IRegistryKey rkApp = localMachine.CreateSubKey("Software\\Obvilix Software"))
                {
                }

                _logger.LogDebug("PrepareProfile - Creating Subkey Software\\Obvilix Software\\Configurator");
                using (IRegistryKey rkApp = localMachine.CreateSubKey("Software\\Obvilix Software\\Configurator"))
                {
                }

                // Reopened with write access, the true argument, before the value is set.
                using (IRegistryKey rk = localMachine.OpenSubKey("Software\\Obvilix Software\\Configurator", true))
                {
                    _logger.LogDebug("PrepareProfile - Setting ConfigurationFilename to " + configPath);
                    rk.SetValue("ConfigurationFilename", configPath, ObvilixRegistryValueKind.String);
                }

                _logger.LogDebug("PrepareProfile - Creating Subkey Software\\Obvilix Software\\Shell");
                using (IRegistryKey rkApp = localMachine.CreateSubKey("Software\\Obvilix Software\\Shell"))
                {
                }

                // All four shell settings are stored as strings rather than numbers; the last two
                // use the SetValue overload without an explicit kind.
                using (IRegistryKey rk = localMachine.OpenSubKey("Software\\Obvilix Software\\Shell", true))
                {
                    _logger.LogDebug("PrepareProfile - Setting OneTimeConfiguration to false");
                    rk.SetValue("OneTimeConfiguration", "false", ObvilixRegistryValueKind.String);

                    _logger.LogDebug("PrepareProfile - Setting ShowConfiguratorGui to false");
                    rk.SetValue("ShowConfiguratorGui", "false", ObvilixRegistryValueKind.String);

                    _logger.LogDebug("PrepareProfile - Setting RunConfigurator to false");
                    rk.SetValue("RunConfigurator", "false");

                    _logger.LogDebug("PrepareProfile - Setting WaitForNetwork to true");
                    rk.SetValue("WaitForNetwork", "true");
                }
            }
        }

        /// <summary>
        /// Treats the target as this machine when the name is empty, starts with localhost, or its
        /// first dot-separated label matches Environment.MachineName, ignoring case, and then
        /// returns the path unchanged. Otherwise it builds an administrative-share UNC path by
        /// replacing each colon with $: PC01 with C:\Program Files\X gives \\PC01\C$\Program
        /// Files\X.
        /// </summary>
        public string GetFolderPath(string computerName, string path)
        {
            if (!(!string.IsNullOrEmpty(computerName) && !computerName.ToLower().StartsWith("localhost") && computerName?.Split('.')?.First()?.ToLower() != Environment.MachineName.ToLower()))
            {
                return path;
            }

            return "\\\\" + computerName + "\\" + path.Replace(":", "$");
        }

        private readonly ILogger<KioskManagerPlugin> _logger;
        private readonly IRegistrySessionProvider _registrySessionProvider;
        private readonly IObvilixCimSessionProvider _sessionProvider;
        private readonly IKioskManagerProfileProvider _profileProvider;
        private readonly ILicenseService _licenseService;
        /// <summary>
        /// Root of the local data store holding the builds CopyFiles pushes; GetDirectory may give
        /// an empty or missing path, which each caller checks before use.
        /// </summary>
        private readonly IDataStoreDirectory _dataStoreDirectory;
    }
}
