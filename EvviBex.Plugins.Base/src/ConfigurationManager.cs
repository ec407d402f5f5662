/*
 * Drives applying and rolling back a machine configuration stored as serialized ModelData XML. The
 * configuration path is read from the registry at construction. ApplyConfiguration reads that file
 * and passes each contained model to the controller that WizardNodeLoader registered for its
 * ModelType. It then records the result three ways: the configuration GUID in the applied marker
 * file, a copy of the XML under the Profiles folder named by that GUID, and an HKLM Applied
 * Profiles value mapping the GUID to the copy. RemoveAppliedSystemProfiles and
 * RemoveAppliedUserProfiles walk those registry values to roll each recorded profile back, and
 * apply and rollback swap an Apply or Undo entry in the machine Run key so the executable starts
 * again in the matching mode.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Threading;
using Microsoft.Win32;
using EvviBex.Models;
using EvviBex.Node.Base;
using Serilog;

#endregion

namespace EvviBex.Plugins.Base
{
    /// <summary>
    /// Construction has side effects: it creates folders and registry keys, reads the registry, and
    /// throws KeyNotFoundException if the configuration key is still absent afterwards.
    /// </summary>
    public class ConfigurationManager
    {
        /// <summary>
        /// Named-pipe channel that each SetupConfiguratorServiceClient call replaces; it stays null
        /// until TestConfiguratorService first runs.
        /// </summary>
        private IConfiguratorService proxy;

        public ConfigurationManager()
        {
            // Runs before GetConfigurationFilename because it creates the HKLM key that method
            // throws without; its own failures are only logged, in which case the throw can still
            // happen.
            SetupFolders();

            ConfigurationAppliedFile =
                @"C:\programdata\Obvilix Software\Configurator\ConfigurationApplied";
            InstallsFolder = @"D:\Installs";
            // Read once here, so later registry changes are not picked up until a new instance is
            // made.
            ConfigurationFileName = GetConfigurationFilename();
        }

        public string FontsFolder { get; set; }
        public string InstallsFolder { get; set; }
        public string SccmInstallerFolder { get; set; }
        public string ConfigurationFileName { get; set; }

        /// <summary>
        /// Marker file holding the GUID of the last configuration ApplyConfiguration recorded;
        /// ConfigurationIsApplied compares against it and DeleteConfiguration removes it.
        /// </summary>
        private string ConfigurationAppliedFile { get; set; }


        /// <summary>
        /// Raised only when ApplyConfiguration gets through every step without an exception; when
        /// started through ApplyConfigurationAsync it fires on that worker thread.
        /// </summary>
        public event EventHandler ConfigurationComplete;

        /// <summary>
        /// Opens the 64-bit HKLM view whatever the process bitness, and falls back to a config.xml
        /// path under ProgramData when the value is missing.
        /// </summary>
        private static string GetConfigurationFilename()
        {
            using (var hklm =
                   RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                using (var key = hklm.OpenSubKey(@"Software\Obvilix Software\Configurator"))
                {
                    if (key == null)
                    {
                        throw new KeyNotFoundException(
                            @"Could not find registry key Software\Obvilix Software\Configurator");
                    }

                    // Only logs the value names present; the result does not depend on this loop.
                    foreach (var valueName in key.GetValueNames())
                    {
                        Log.Logger.Debug("GetConfigurationFilename() - Value: " + valueName);
                    }

                    // The as-cast yields null both for a missing value and for a non-string kind
                    // such as a DWORD, and both cases take the fallback below.
                    var configurationFilename = key.GetValue("ConfigurationFilename") as string;
                    Log.Logger.Debug("GetConfigurationFilename() - Found registry value " + configurationFilename);
                    if (configurationFilename == null)
                    {
                        Log.Logger.Debug(
                            "GetConfigurationFilename() - Null registry value, setting to C:\\programdata\\Obvilix Software\\Configurator\\config.xml");
                        configurationFilename = @"C:\programdata\Obvilix Software\Configurator\config.xml";
                    }

                    Log.Logger.Debug("GetConfigurationFilename() - Returning " + configurationFilename);
                    // Lowercased; because Windows file systems are case-insensitive, this does not
                    // change which file is opened.
                    return configurationFilename.ToLower();
                }
            }
        }

        /// <summary>
        /// Builds a fresh channel and makes one call; any exception, such as nothing listening on
        /// the pipe, is logged and reported as false instead of being thrown.
        /// </summary>
        public bool TestConfiguratorService()
        {
            SetupConfiguratorServiceClient();
            try
            {
                return proxy.TestConfiguratorService();
            }
            catch (Exception e)
            {
                Log.Logger.Error(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Rolls back the per-user part of one recorded profile; the system version below does the
        /// same but calls RollBack. It returns true in every case, including a missing or
        /// unreadable file, so callers cannot tell a rollback from a skip.
        /// </summary>
        private bool RemoveAppliedUserProfile(string profileFilename)
        {
            var model = GetConfigurationModels(profileFilename);

            // GetConfigurationModels returns null when the XML fails to deserialize and an empty
            // ModelData when the file is missing, so both checks are needed.
            if (model == null || model.Data == null)
            {
                Log.Logger.Debug("RemoveAppliedProfile() - Model is null, returning");
                return true;
            }

            foreach (var m in model.Data)
            {
                try
                {
                    // Get returns null for a ModelType that no loaded node registered; the call on
                    // it then throws, and the catch logs it and moves on, so one bad entry does
                    // not stop the others.
                    var node = WizardNodeLoader.Get(m.ModelType);
                    node.LoadModelData(m);
                    Log.Logger.Debug("RemoveAppliedProfile() - Calling model.RollBackUserConfiguration()");
                    node.RollBackUserConfiguration();
                }
                catch (Exception e)
                {
                    Log.Logger.Error("RemoveAppliedUserProfile(): {e}", e);
                }
            }

            return true;
        }

        private bool RemoveAppliedSystemProfile(string profileFilename)
        {
            var model = GetConfigurationModels(profileFilename);

            if (model == null || model.Data == null)
            {
                Log.Logger.Debug("RemoveAppliedSystemProfile() - Model is null, returning");
                return true;
            }

            foreach (var m in model.Data)
            {
                try
                {
                    var node = WizardNodeLoader.Get(m.ModelType);
                    node.LoadModelData(m);
                    Log.Logger.Debug("RemoveAppliedSystemProfile() - Calling model.Rollback()");
                    node.RollBack();
                }
                catch (Exception e)
                {
                    Log.Logger.Error("RemoveAppliedSystemProfile(): {e}", e);
                }
            }

            return true;
        }

        /// <summary>
        /// Rolls back every profile recorded in the HKLM Applied Profiles key and removes each
        /// value once it is handled. The three CreateSubKey calls first ensure the key path exists
        /// so the OpenSubKey below normally finds it; the empty using blocks only dispose the
        /// handles.
        /// </summary>
        public void RemoveAppliedSystemProfiles()
        {
            Log.Logger.Debug("RemoveAppliedSystemProfiles() - Start");

            using (var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                using (var key1 = hklm.CreateSubKey(@"Software\Obvilix Software"))
                {
                }

                using (var key2 = hklm.CreateSubKey(@"Software\Obvilix Software\Configurator"))
                {
                }

                using (var key3 =
                       hklm.CreateSubKey(@"Software\Obvilix Software\Configurator\Applied Profiles"))
                {
                }
            }

            try
            {
                var hive = RegistryHive.LocalMachine;
                var view = RegistryView.Registry64;
                var runKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Run";
                using (var hklm = RegistryKey.OpenBaseKey(hive, view))
                {
                    using (var runKey = hklm.OpenSubKey(runKeyPath, true))
                    {
                        // Swaps the Run entries: Undo is written and Apply removed, so the
                        // executable next starts in rollback mode instead of apply mode.
                        // ApplyConfiguration does the reverse.
                        if (runKey != null)
                        {
                            Log.Logger.Debug(
                                "RemoveAppliedSystemProfiles() - Adding Undo key under " +
                                runKey.Name);
                            // Prefers the folder from the ProgramFiles variable, which in a 32-bit
                            // process on 64-bit Windows is the x86 directory, and falls back to
                            // the fixed Program Files path if the executable is not found there.
                            var exePath = Path.Combine(Environment.GetEnvironmentVariable("ProgramFiles"),
                                "Obvilix Software", "Configurator", "Configurator.exe");
                            if (!File.Exists(exePath))
                            {
                                exePath = Path.Combine(@"C:\Program Files", "Obvilix Software",
                                    "Configurator", "Configurator.exe");
                            }

                            runKey.SetValue("Undo", "\"" + exePath + "\" -Mode=Rollback",
                                RegistryValueKind.String);
                            Log.Logger.Debug(
                                "RemoveAppliedSystemProfiles() - Deleting Apply key under " +
                                runKey.Name);
                            // With throwOnMissingValue false, this does nothing when there is no
                            // Apply entry.
                            runKey.DeleteValue("Apply", false);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failure while editing the Run key is logged and does not stop the profile
                // rollback below.
                Log.Logger.Error("RemoveAppliedSystemProfiles(): {e}", e);
            }

            // Cleanup the Keys in the Registry

            using (var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                using (var key = hklm.OpenSubKey(@"Software\Obvilix Software\Configurator\Applied Profiles", true))
                {
                    // Each value maps a configuration GUID to the path of its saved profile copy,
                    // as written by ApplyConfiguration.
                    foreach (var valueName in key.GetValueNames())
                    {
                        Log.Logger.Debug(
                            "RemoveAppliedSystemProfiles() - Getting profile file name from HKLM.  Key: Software\\Obvilix Software\\Configurator\\Applied Profiles\\" +
                            valueName);
                        var profileFilename = (string)key.GetValue(valueName, string.Empty);
                        Log.Logger.Debug("RemoveAppliedSystemProfiles() - Profile file name = " + profileFilename);
                        // An empty or missing path is skipped without deleting its value, so the
                        // value stays in the key and is seen again on the next call.
                        if (string.IsNullOrEmpty(profileFilename))
                        {
                            Log.Logger.Debug("RemoveAppliedSystemProfiles() - Profile " + valueName +
                                             " is empty, continuing");
                            continue;
                        }

                        Log.Logger.Debug("RemoveAppliedSystemProfiles() - Removing profile " + profileFilename);
                        RemoveAppliedSystemProfile(profileFilename);
                        // Deleted after the rollback even though RemoveAppliedSystemProfile
                        // swallows per-model errors, so a partly failed rollback is not attempted
                        // again.
                        key.DeleteValue(valueName, false);
                    }
                }
            }
        }

        /// <summary>
        /// Per-user version of RemoveAppliedSystemProfiles over the HKCU Applied Profiles key,
        /// calling RollBackUserConfiguration for each model. It leaves the Run key alone and,
        /// unlike the system version, also deletes values whose path is empty.
        /// </summary>
        public void RemoveAppliedUserProfiles()
        {
            Log.Logger.Debug("RemoveAppliedUserProfiles() - Start");
            try
            {
                using (var key1 = Registry.CurrentUser.CreateSubKey(@"Software\Obvilix Software"))
                {
                }

                using (var key2 = Registry.CurrentUser.CreateSubKey(@"Software\Obvilix Software\Configurator"))
                {
                }

                using (var key3 =
                       Registry.CurrentUser.CreateSubKey(
                           @"Software\Obvilix Software\Configurator\Applied Profiles"))
                {
                }
            }
            catch (Exception e)
            {
                Log.Logger.Error("RemoveAppliedUserProfiles(): {e}", e);
            }

            using (var hkcu =
                   Registry.CurrentUser.OpenSubKey(@"Software\Obvilix Software\Configurator\Applied Profiles", true))
            {
                foreach (var valueName in hkcu.GetValueNames())
                {
                    Log.Logger.Debug(
                        "RemoveAppliedProfiles() - Getting profile name from HKCU.  Key: Software\\Obvilix Software\\Configurator\\Applied Profiles; Value: " +
                        valueName);
                    var profileFilename = (string)hkcu.GetValue(valueName, string.Empty);
                    Log.Logger.Debug("RemoveAppliedProfiles() - Removing profile " + profileFilename);

                    RemoveAppliedUserProfile(profileFilename);
                    hkcu.DeleteValue(valueName, false);
                }
            }
        }

        /// <summary>
        /// Creates the ProgramData folder tree (including Logs and the Profiles folder that
        /// ApplyConfiguration saves copies into), a folder under the user's APPDATA, and the
        /// Applied Profiles key path in both HKCU and HKLM. Existing folders and keys are left as
        /// they are. Any failure, such as lacking rights to write HKLM, is logged and skips all
        /// remaining steps.
        /// </summary>
        private static void SetupFolders()
        {
            try
            {
                var obvilixFolder = Path.Combine(Environment.GetEnvironmentVariable("ProgramData"), "Obvilix Software");
                if (!Directory.Exists(obvilixFolder))
                {
                    Directory.CreateDirectory(obvilixFolder);
                }

                var configuratorFolder = Path.Combine(obvilixFolder, "Configurator");
                if (!Directory.Exists(configuratorFolder))
                {
                    Directory.CreateDirectory(configuratorFolder);
                }

                var profilesFolder = Path.Combine(configuratorFolder, "Profiles");
                if (!Directory.Exists(profilesFolder))
                {
                    Directory.CreateDirectory(profilesFolder);
                }

                // If APPDATA is unset, the null concatenates as empty and the result is a folder
                // at the root of the current drive.
                var appData = Environment.GetEnvironmentVariable("APPDATA") + @"\RalriLor";
                if (!Directory.Exists(appData))
                {
                    Directory.CreateDirectory(appData);
                }

                var logsFolder = Path.Combine(obvilixFolder, "Logs");
                if (!Directory.Exists(logsFolder))
                {
                    Directory.CreateDirectory(logsFolder);
                }

                using (var hkcu = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64))
                {
                    using (var key1 = hkcu.CreateSubKey(@"Software\Obvilix Software"))
                    {
                    }

                    using (var key2 = hkcu.CreateSubKey(@"Software\Obvilix Software\Configurator"))
                    {
                    }

                    using (var key3 = hkcu.CreateSubKey(@"Software\Obvilix Software\Configurator\Applied Profiles"))
                    {
                    }
                }

                using (var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                {
                    using (var key1 = hklm.CreateSubKey(@"Software\Obvilix Software"))
                    {
                    }

                    using (var key2 = hklm.CreateSubKey(@"Software\Obvilix Software\Configurator"))
                    {
                    }

                    using (var key3 =
                           hklm.CreateSubKey(@"Software\Obvilix Software\Configurator\Applied Profiles"))
                    {
                    }
                }
            }
            catch (Exception e)
            {
                Log.Logger.Error("SetupFolders(): {e}", e);
            }
        }

        /// <summary>
        /// Targets a local named-pipe endpoint with transport security; CreateChannel does not
        /// connect, so a missing service only shows up when the proxy is first called.
        /// </summary>
        private void SetupConfiguratorServiceClient()
        {
            var address = new Uri("net.pipe://localhost/ConfiguratorService");

            var binding = new NetNamedPipeBinding();
            binding.Security.Mode = NetNamedPipeSecurityMode.Transport;

            var factory = new ChannelFactory<IConfiguratorService>(binding, new EndpointAddress(address));
            proxy = factory.CreateChannel();
        }

        public ModelData GetConfigurationModels()
        {
            return GetConfigurationModels(ConfigurationFileName);
        }

        /// <summary>
        /// A missing file or an I/O error yields a new, empty ModelData; an empty file, or XML the
        /// serializer rejects, yields null, because Deserialize returns default(T) for those
        /// without throwing.
        /// </summary>
        public ModelData GetConfigurationModels(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    var data = File.ReadAllText(fileName);
                    return ModelDataSerializer.Deserialize<ModelData>(data, ModelDataSerializer.GetIModelTypes());
                }
            }
            catch (Exception e)
            {
                Log.Logger.Error(@"GetConfigurationModels() - Error while deserializing model: " + e);
            }

            return new ModelData();
        }

        /// <summary>
        /// Tells whether the configuration file currently on disk is the one whose GUID the marker
        /// file holds.
        /// </summary>
        public bool ConfigurationIsApplied()
        {
            var model = GetConfigurationModels();
            return ConfigurationIsApplied(model.ConfigurationIdentifier);
        }

        public bool SaveConfiguration(ModelData model)
        {
            return SaveConfiguration(model, ConfigurationFileName);
        }

        /// <summary>
        /// Serializes before checking the directory, so a serialization exception reaches the
        /// caller, while a missing directory or a failed write returns false. Only the immediate
        /// parent is checked: for Profiles\{guid} that Profiles folder must already exist, which
        /// SetupFolders arranges.
        /// </summary>
        public bool SaveConfiguration(ModelData model, string fileName)
        {
            var dataModel = ModelDataSerializer.Serialize(model, ModelDataSerializer.GetIModelTypes());
            if (Directory.Exists(Path.GetDirectoryName(fileName)))
            {
                try
                {
                    File.WriteAllText(fileName, dataModel);
                }
                catch (Exception e)
                {
                    Log.Logger.Error("Configurator - Exception while writing config: " + e.Message);
                    return false;
                }
            }
            else
            {
                Log.Logger.Error("SaveConfiguration() - Directory " + Path.GetDirectoryName(fileName) +
                                 " does not exist");
                return false;
            }

            return true;
        }

        // Pass in the new ModelData.ConfigurationIdentifier to determine if the Configuration hasn't changed.
        public bool ConfigurationIsApplied(Guid configurationIdentifier)
        {
            if (!File.Exists(ConfigurationAppliedFile))
            {
                return false;
            }

            // The TryParse result is ignored; when the file text is not a GUID, the comparison
            // uses the default Guid value.
            Guid.TryParse(File.ReadAllText(ConfigurationAppliedFile), out var guid);
            Log.Logger.Information("ConfigurationIsApplied() - Configuration GUID: " + configurationIdentifier);
            Log.Logger.Information("ConfigurationIsApplied() - Configuration File GUID: " + guid);
            return configurationIdentifier == guid;
        }

        /// <summary>
        /// Reads an optional override of the marker path from HKLM; when that value is absent,
        /// Registry.GetValue returns ConfigurationAppliedFile as the default. Either way the result
        /// is lowercased.
        /// </summary>
        private string GetConfigurationAppliedFilename()
        {
            var hive = "HKEY_LOCAL_MACHINE";
            var key = @"Software\Obvilix Software\Configurator";
            return ((string)Registry.GetValue(hive + '\\' + key, "ConfigurationAppliedFilename",
                    ConfigurationAppliedFile))
                .ToLower();
        }

        /// <summary>
        /// Deletes the configuration file, the marker path named by the registry override, and the
        /// fixed marker path. Each deletion is guarded by File.Exists, so when the override names
        /// the fixed path, the second check finds the file already gone. The configuration path is
        /// read from the registry again instead of from ConfigurationFileName.
        /// </summary>
        public void DeleteConfiguration()
        {
            var configFile = GetConfigurationFilename();
            var appliedFile = GetConfigurationAppliedFilename();

            if (File.Exists(configFile))
            {
                File.Delete(configFile);
            }

            if (File.Exists(appliedFile))
            {
                File.Delete(appliedFile);
            }

            if (File.Exists(ConfigurationAppliedFile))
            {
                File.Delete(ConfigurationAppliedFile);
            }
        }

        public bool ConfigurationExists()
        {
            return File.Exists(ConfigurationFileName);
        }

        public bool ApplyNetworkConfiguration()
        {
            return false;
        }


        /// <summary>
        /// Each call starts a new foreground thread, which keeps the process alive until
        /// ApplyConfiguration returns; the outcome shows only through ConfigurationComplete and the
        /// log.
        /// </summary>
        public void ApplyConfigurationAsync()
        {
            var thread = new Thread(ApplyConfiguration);
            thread.Start();
        }

        /// <summary>
        /// Unlike ApplySystemConfiguration there is no per-model catch: an unknown ModelType or a
        /// failing node throws out of the loop, skips the remaining models and reaches the public
        /// caller.
        /// </summary>
        private void ApplyUserConfiguration(ModelData data)
        {
            foreach (var md in data.Data)
            {
                var node = WizardNodeLoader.Get(md.ModelType);
                node.LoadModelData(md);
                node.ApplyUserConfiguration();
            }
        }

        /// <summary>
        /// Each model runs in its own try, so a failure is logged and the rest still apply;
        /// ApplyConfiguration therefore goes on to record the profile even when some nodes failed.
        /// </summary>
        private void ApplySystemConfiguration(ModelData data)
        {
            foreach (var md in data.Data)
            {
                try
                {
                    Log.Logger.Debug("ApplySystemConfiguration() - Loading " + md.ModelType);
                    var node = WizardNodeLoader.Get(md.ModelType);
                    node.LoadModelData(md);
                    node.Apply();
                }
                catch (Exception e)
                {
                    Log.Logger.Error("ApplySystemConfiguration(): {e}", e);
                }
            }
        }

        /// <summary>
        /// Applies the per-user part of the current configuration, then records it in the HKCU
        /// Applied Profiles key as GUID to Profiles\{GUID}. The value is written only if applying
        /// did not throw. No file is written here; the path points at the copy ApplyConfiguration
        /// saves, which RemoveAppliedUserProfiles later reads.
        /// </summary>
        public void ApplyUserConfiguration()
        {
            Log.Logger.Debug("ApplyUserConfiguration() - ConfigurationFileName = " + ConfigurationFileName);
            var data = GetConfigurationModels();
            ApplyUserConfiguration(data);
            var appliedProfileIdentifier = data.ConfigurationIdentifier.ToString();
            var appliedProfileFilename = Path.Combine(@"C:\ProgramData\Obvilix Software\Configurator\Profiles",
                                         appliedProfileIdentifier);
            using (var hkcu = Registry.CurrentUser.OpenSubKey(
                       @"Software\Obvilix Software\Configurator\Applied Profiles", true))
            {
                hkcu.SetValue(appliedProfileIdentifier, appliedProfileFilename, RegistryValueKind.String);
            }
        }

        /// <summary>
        /// The steps run in a fixed order: the Run entry is switched to Apply before the nodes run;
        /// then the marker file, the Profiles copy and the HKLM value are written; only then is
        /// ConfigurationComplete raised. Any exception along the way is logged and ends the method
        /// without raising the event, and the steps already done stay in place.
        /// </summary>
        public void ApplyConfiguration()
        {
            try
            {
                Log.Logger.Debug("ApplyConfiguration() - ConfigurationFileName = " + ConfigurationFileName);

                // An empty path or a missing file returns quietly, without touching the Run key or
                // raising the event.
                if (string.IsNullOrEmpty(ConfigurationFileName))
                {
                    return;
                }

                if (!File.Exists(ConfigurationFileName))
                {
                    Log.Logger.Information("ApplyConfiguration() - Config file missing: " + ConfigurationFileName);
                    return;
                }

                var data = GetConfigurationModels();

                var hive = RegistryHive.LocalMachine;
                var view = RegistryView.Registry64;
                var runKeyPath = @"Software\Microsoft\Windows\CurrentVersion\Run";
                using (var hklm = RegistryKey.OpenBaseKey(hive, view))
                {
                    using (var runKey = hklm.OpenSubKey(runKeyPath, true))
                    {
                        if (runKey != null)
                        {
                            Log.Logger.Debug("ApplyConfiguration() - Deleting Undo key under " + runKey.Name);
                            // Removes any Undo entry left by an earlier rollback, so after this
                            // block only the Apply entry is present.
                            runKey.DeleteValue("Undo", false);

                            Log.Logger.Debug("ApplyConfiguration() - Adding Apply key under " + runKey.Name);
                            var exePath = Path.Combine(Environment.GetEnvironmentVariable("ProgramFiles"),
                                "Obvilix Software", "Configurator", "Configurator.exe");
                            if (!File.Exists(exePath))
                            {
                                exePath = Path.Combine(@"C:\Program Files", "Obvilix Software",
                                    "Configurator", "Configurator.exe");
                            }

                            runKey.SetValue("Apply", "\"" + exePath + "\" -Mode=Apply",
                                RegistryValueKind.String);
                        }
                    }
                }

                Log.Logger.Debug("ApplyConfiguration() - Applying DataModel");
                ApplySystemConfiguration(data);
                var appliedProfileIdentifier = data.ConfigurationIdentifier.ToString();

                Log.Logger.Debug("ApplyConfiguration() - Configuration Applied File to " +
                                 ConfigurationAppliedFile);
                // Creates the marker's folder if it is absent, so the write below does not fail on
                // a missing directory.
                if (!Directory.Exists(Path.GetDirectoryName(ConfigurationAppliedFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(ConfigurationAppliedFile));
                }

                // The return value of SaveConfiguration below is ignored, so the marker and the
                // registry value are recorded even if the Profiles copy could not be written.
                File.WriteAllText(ConfigurationAppliedFile, appliedProfileIdentifier);
                var appliedProfileFilename = @"C:\ProgramData\Obvilix Software\Configurator\Profiles\" +
                                             appliedProfileIdentifier;
                // The copy has no extension; ProfileSanitizer's pass over the Profiles folder uses
                // the default "*" pattern, which matches it.
                SaveConfiguration(data, appliedProfileFilename);

                using (var hklm = RegistryKey.OpenBaseKey(hive, view))
                {
                    using (var appliedProfilesKey = hklm.OpenSubKey(@"Software\Obvilix Software\Configurator\Applied Profiles",
                               true))
                    {
                        // This throw lands in the outer catch, so the event is not raised.
                        if (appliedProfilesKey == null)
                        {
                            throw new KeyNotFoundException(
                                @"Could not find registry key Software\Obvilix Software\Configurator\Applied Profiles");
                        }

                        appliedProfilesKey.SetValue(appliedProfileIdentifier, appliedProfileFilename, RegistryValueKind.String);
                    }
                }

                OnConfigurationComplete(new EventArgs());
            }
            catch (Exception e)
            {
                Log.Logger.Error("ApplyConfiguration(): {e}", e);
            }
        }

        /// <summary>
        /// The handler is copied to a local so that an unsubscribe between the null check and the
        /// call cannot cause a NullReferenceException.
        /// </summary>
        protected virtual void OnConfigurationComplete(EventArgs e)
        {
            var handler = ConfigurationComplete;
            handler?.Invoke(this, e);
        }
    }
}
