/*
 * Lets a user choose whether their session restarts after a period of inactivity, and applies that
 * choice through the current user's registry hive. LoadModelData fills the view model from saved
 * data, LoadUI binds a page to it, and SaveModelData copies it back. The machine-level Apply,
 * IsApplied and RollBack do no work and return true. The user-level methods act when the all-users
 * flag is set, or when the autologin flag is set and the current account matches the autologin
 * domain and user in the machine's Winlogon key. Applying writes the timeout in seconds and
 * launches the idle watcher executable; the check compares that stored value.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Win32;
using EvviBex.Models;
using EvviBex.Node.Base;

namespace EvviBex.Node.RestartOnIdle
{
    public class RestartOnIdleController : ConfiguratorControllerBase
    {
        /// <summary>
        /// Holds every user choice, and the apply and check methods read it. If LoadModelData never
        /// runs, they use the defaults: no restart and a 30 minute timeout.
        /// </summary>
        private readonly RestartOnIdleViewModel _vm;
        /// <summary>
        /// This subkey under HKCU is where the idle timeout value is written, checked and deleted.
        /// </summary>
        private const string KeyPath = @"Software\Obvilix Software\ObvilixIdleWatcher";
        private const string IdleTimeout = "IdleTimeout";
        /// <summary>
        /// Expanded once per instance to the 64-bit Program Files folder. If launching from this
        /// path fails, the error is only logged.
        /// </summary>
        private string ObvilixIdleWatcherPath = Environment.ExpandEnvironmentVariables(
            @"%ProgramW6432%\Obvilix Software\ObvilixIdleWatcher\ObvilixIdleWatcher.exe");

        public RestartOnIdleController()
        {
            _vm = new RestartOnIdleViewModel();
            ModelType = Guid.Parse("07241528-C950-4365-ACFC-A5AC0CAECAA6");
        }

        /// <summary>
        /// All work happens in the user-configuration methods, so nothing is done at machine level.
        /// </summary>
        public override bool Apply()
        {
            Logger.Debug("Apply() - Returning true");
            return true;
        }

        /// <summary>
        /// Each flag is tested on its own, so when both are set and the user matches, the helper
        /// runs once for each flag. Returns true even if the watcher fails to start.
        /// </summary>
        public override bool ApplyUserConfiguration()
        {
            if (_vm.RestartAutologinUserOnIdle)
            {
                var autologinUsername = GetAutoLoginUsername();
                // The user matches only when both Winlogon values are present, the first domain
                // labels agree and the user names agree ignoring case. For example,
                // CORP.LOCAL\Kiosk matches a Winlogon entry of corp and kiosk.
                if (!String.IsNullOrEmpty(autologinUsername.Item1) &&
                    !String.IsNullOrEmpty(autologinUsername.Item2) &&
                    DoDomainsPartiallyMatch(Environment.UserDomainName, autologinUsername.Item1) &&
                    Environment.UserName.ToLower() == autologinUsername.Item2.ToLower())
                {
                    ApplyUserConfigurationHelper();
                }
            }

            if (_vm.RestartAllUsersOnIdle)
            {
                ApplyUserConfigurationHelper();
            }

            return true;
        }

        public override bool IsApplied()
        {
            return true;
        }

        /// <summary>
        /// Uses the same conditions as ApplyUserConfiguration. A matching autologin user returns
        /// the helper's result at once; otherwise the all-users flag decides. With neither flag
        /// set, or with the autologin flag set for a different user, nothing is expected and true
        /// is returned.
        /// </summary>
        public override bool IsUserConfigurationApplied()
        {
            if (_vm.RestartAutologinUserOnIdle)
            {
                var autologinUsername = GetAutoLoginUsername();
                Logger.Debug($"IsUserConfigurationApplied() - Autologin username = {autologinUsername.Item1} \\ {autologinUsername.Item2}");
                if (!String.IsNullOrEmpty(autologinUsername.Item1) &&
                    !String.IsNullOrEmpty(autologinUsername.Item2))
                {
                    Logger.Debug($"IsUserConfigurationApplied() - Comparing autologin username to {Environment.UserDomainName.ToLower()}\\{Environment.UserName.ToLower()}");
                    if (DoDomainsPartiallyMatch(Environment.UserDomainName, autologinUsername.Item1) &&
                        Environment.UserName.ToLower() == autologinUsername.Item2.ToLower())
                    {
                        Logger.Debug($"IsUserConfigurationApplied() - Autologin user matches current user");
                        return IsUserConfigurationAppliedHelper();
                    }
                }
            }

            if (_vm.RestartAllUsersOnIdle)
            {
                return IsUserConfigurationAppliedHelper();
            }
            Logger.Debug("IsUserConfigurationApplied() - Returning true");
            return true;
        }

        public override void LoadModelData(IModelData data)
        {
            Logger.Debug("LoadModelData() - Start");
            // Data of any other type is ignored, which leaves the view model unchanged.
            if (data is RestartOnIdleData restartOnIdleData)
            {
                Logger.Debug($"LoadModelData() - Setting RestartAllUsersOnIdle = {restartOnIdleData.RestartAllUsersOnIdle}");
                _vm.RestartAllUsersOnIdle = restartOnIdleData.RestartAllUsersOnIdle;
                Logger.Debug($"LoadModelData() - Setting RestartAutologinUserOnIdle = {restartOnIdleData.RestartAutologinUserOnIdle}");
                _vm.RestartAutologinUserOnIdle =
                    restartOnIdleData.RestartAutologinUserOnIdle;
                Logger.Debug($"LoadModelData() - Setting DoNotRestartOnIdle = {(!restartOnIdleData.RestartAllUsersOnIdle && !restartOnIdleData.RestartAutologinUserOnIdle)}");
                // DoNotRestartOnIdle is derived, not stored. It is true only when both restart
                // flags are false.
                _vm.DoNotRestartOnIdle = (
                    !restartOnIdleData.RestartAllUsersOnIdle &&
                    !restartOnIdleData.RestartAutologinUserOnIdle);
                Logger.Debug($"LoadModelData() - Setting Timeout = {restartOnIdleData.Timeout}");
                _vm.Timeout = restartOnIdleData.Timeout;
            }
        }

        public override void LoadUI()
        {
            // The page binds to this same view model instance, so its edits are what SaveModelData
            // and the apply methods read. Input counts as complete at once because every choice
            // has a default.
            Page = new RestartOnIdlePage { DataContext = _vm };
            IsInputComplete = true;
        }

        public override bool RollBack()
        {
            return true;
        }

        /// <summary>
        /// Undoes the user settings whatever the current flags are. Each key is opened writable and
        /// skipped if absent, and DeleteValue with false does not throw when the value is missing.
        /// </summary>
        public override bool RollBackUserConfiguration()
        {
            using (var hive =
                RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64))
            {
                using (var subKey = hive.OpenSubKey(@"Control Panel\Desktop", true))
                {
                    if (subKey != null)
                    {
                        var restartScriptPath = Path.Combine(Environment.SystemDirectory, "restart.cmd");
                        var screenSaver = subKey.GetValue("SCRNSAVE.EXE")?.ToString();
                        // The screen saver entry is removed only when it points at restart.cmd in
                        // the system directory, compared ignoring case, so any other screen saver
                        // stays.
                        if (screenSaver == null ? false : screenSaver.Equals(restartScriptPath,
                        StringComparison.OrdinalIgnoreCase))
                        {
                            Logger.Debug(
                                $"RemoveAppliedSystemProfiles() - Deleting SCRNSAVE.EXE key under {subKey.Name}");
                            subKey.DeleteValue("SCRNSAVE.EXE", false);
                        }
                    }
                }

                using (var subKey = hive.OpenSubKey(KeyPath, true))
                {
                    // Cancel idle watcher
                    if (subKey != null)
                    {
                        // Only the value is deleted and the key remains, so the later check fails
                        // on the missing value rather than on a missing key.
                        subKey.DeleteValue(IdleTimeout, false);
                    }
                }

                // Remove stray IdleTimeout & IdleTimeoutExecutable values under Software\Obvilix Software\Shell
                using (var subKey = hive.OpenSubKey(@"Software\Obvilix Software\Shell", true))
                {
                    if (subKey != null)
                    {
                        // Both names are removed whether or not either exists.
                        subKey.DeleteValue(IdleTimeout, false);
                        subKey.DeleteValue("IdleTimeoutExecutable", false);
                    }
                }
            }

            return true;
        }


        public override IModelData SaveModelData()
        {
            // DoNotRestartOnIdle is left out because LoadModelData recomputes it from the two
            // flags.
            return new RestartOnIdleData
            {
                RestartAllUsersOnIdle = _vm.RestartAllUsersOnIdle,
                RestartAutologinUserOnIdle = _vm.RestartAutologinUserOnIdle,
                Timeout = _vm.Timeout
            };
        }

        private void ApplyUserConfigurationHelper()
        {
            using (var hive =
                RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64))
            {
                // Creates the key if it is missing. The creation handle is disposed at once, and
                // the key is then reopened writable below.
                using (var subKey = hive.OpenSubKey(KeyPath, true))
                {
                    if (subKey == null)
                    {
                        using (var newKey = hive.CreateSubKey(KeyPath))
                        {
                        }
                    }
                }

                // For example, a Timeout of 30 stores 1800 as a DWORD.
                using (var subKey = hive.OpenSubKey(KeyPath, true))
                {
                    // We're passed minutes, registry expects seconds
                    subKey.SetValue(IdleTimeout, 60 * _vm.Timeout, RegistryValueKind.DWord);
                }
            }

            // A launch failure is logged and swallowed, so the registry value stays written. The
            // using block disposes only the Process handle and does not stop the started program.
            try
            {
                Logger.Information($"Starting ObvilixIdleWatcher at {ObvilixIdleWatcherPath}");
                using (Process.Start(ObvilixIdleWatcherPath))
                { }
            }
            catch (Exception e)
            {
                Logger.Error("ApplyUserConfigurationHelper() - Failed to launch ObvilixIdleWatcher: {e}",
                    e);
            }
        }

        // If non-blank, returns Domain, User
        private Tuple<string, string> GetAutoLoginUsername()
        {
            // Starts as a pair of empty strings, so callers' IsNullOrEmpty checks reject the case
            // where the values are missing.
            Tuple<string, string> retTuple = new Tuple<string, string>("", "");
            using (var key =
                RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                using (RegistryKey winlogonkey =
                    key.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\WinLogon"))
                {
                    // Both values must exist. If only one does, the empty pair is returned.
                    if (winlogonkey.GetValue("DefaultDomainName") != null && winlogonkey.GetValue("DefaultUserName") != null)
                    {
                        // Return DefaultDomainName, DefaultUserName
                        retTuple = new Tuple<string, string>(
                            winlogonkey.GetValue("DefaultDomainName", "").ToString(),
                            winlogonkey.GetValue("DefaultUserName", "").ToString());
                    }
                }
            }
            return retTuple;
        }

        /// <summary>
        /// Opens the key read-only. Returns false when the key is missing or its value differs from
        /// Timeout times 60. The comparison is done on strings, and a missing value reads as -1,
        /// which 60 times an unsigned timeout can never equal.
        /// </summary>
        private bool IsUserConfigurationAppliedHelper()
        {
            using (var hive =
                RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64))
            {
                using (var subKey = hive.OpenSubKey(KeyPath))
                {
                    if (subKey == null)
                        // HKCU Software\Obvilix Software\ObvilixIdleWatcher not found
                    {
                        Logger.Debug("IsUserConfigurationAppliedHelper() - " + KeyPath + " not found, returning false");
                        return false;
                    }

                    if (subKey.GetValue(IdleTimeout, -1).ToString() != (60 * _vm.Timeout).ToString())
                        // IdleTimeout is missing or != our specified timeout
                    {
                        Logger.Debug($"IsUserConfigurationAppliedHelper() - Invalid IdleTimeout detected, returning false");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Compares only the text before the first dot, ignoring case: CORP.LOCAL and corp match,
        /// but corp and corp2 do not. Split on a non-null string yields at least one element, so
        /// FirstOrDefault is not null here.
        /// </summary>
        private bool DoDomainsPartiallyMatch(string firstDomain, string secondDomain)
        {
            return (String.Equals(firstDomain.Split('.').FirstOrDefault(),
                                  secondDomain.Split('.').FirstOrDefault(),
                                  StringComparison.OrdinalIgnoreCase));
        }
    }
}
