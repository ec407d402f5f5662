/*
 * Configures a replacement Windows shell from the settings a user edits on ShellReplacementPage
 * through a ShellReplacementViewModel. The constructor opens the current-user, users and
 * local-machine registry roots in the view that matches the OS bitness, and it seeds the
 * sticky-keys option. LoadModelData and SaveModelData move ShellReplacementData into and out of
 * the view model. Apply writes the application list to a JSON settings file, points the Winlogon
 * Shell value at the replacement shell, and sets the StickyKeys Flags value in the user hives; the
 * IsApplied methods read those values back, and RollBack restores explorer.exe. The three registry
 * roots belong to this controller and are released in Dispose.
 */
using System;
using System.Diagnostics;
using static System.Environment;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Win32;
using EvviBex.Models;
using EvviBex.Node.Base;
using Obvilix.Core.Plugins.Base;
using Obvilix.PInvoke;
using Serilog;

namespace EvviBex.Node.ShellReplacement
{
    /// <summary>
    /// Business logic controller for the Shell Replacement configurator node.
    /// </summary>
    public class ShellReplacementController : ConfiguratorControllerBase, IDisposable
    {
        /// <summary>
        /// ObvilixShell path
        /// </summary>
        private string ObvilixShellPath = ExpandEnvironmentVariables("%ProgramW6432%\\Obvilix Software\\Shell\\ObvilixShell.exe");

        /// <summary>
        /// Explorer Shell
        /// </summary>
        private string ExplorerShellPath = "explorer.exe";

        /// <summary>
        /// Path to the Winlogon registry key that contains the Shell path.
        /// </summary>
        private const string WINLOGON_PATH = "Software\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon";

        /// <summary>
        /// Path to the registry key that contains the Obvilix Shell Path & Arguments
        /// </summary>
        private const string SHELL_PATH = "Software\\Obvilix Software\\Shell";

        /// <summary>
        /// The associated view model.
        /// </summary>
        private readonly ShellReplacementViewModel _vm;

        /// <summary>
        /// Registry roots opened once in the constructor and shared by every method. _baseCU is the
        /// signed-in user's hive, _baseU holds the loaded user hives plus .Default, and _baseLM is
        /// the local-machine hive. Apply also reads each temporarily loaded profile hive back
        /// through _baseLM. Dispose releases all three together.
        /// </summary>
        private readonly RegistryKey _baseCU;
        private readonly RegistryKey _baseU;
        private readonly RegistryKey _baseLM;

        /// <summary>
        /// Set by the first Dispose call, so later calls return early and ThrowIfDisposed can
        /// detect use after disposal.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Default constructor. This is required!
        /// </summary>
        public ShellReplacementController()
        {   
            // Choosing the view that matches the OS bitness means a 32-bit process on 64-bit
            // Windows reads and writes the 64-bit Winlogon and StickyKeys keys, not the redirected
            // 32-bit copies under Software.
            if (Environment.Is64BitOperatingSystem)
            {
                _baseCU = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                _baseU = RegistryKey.OpenBaseKey(RegistryHive.Users, RegistryView.Registry64);
                _baseLM = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            }
            else
            {
                _baseCU = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32);
                _baseU = RegistryKey.OpenBaseKey(RegistryHive.Users, RegistryView.Registry32);
                _baseLM = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            }

            // The view model must exist before the sticky-keys probe below, because the probe
            // writes into it.
            _vm = new ShellReplacementViewModel();

            // Seeds StickyKeys from the .Default hive. A Flags value equal to the string "506"
            // turns the option on; any other value keeps the view model's current value, which is
            // false straight after construction. Any exception while reading, including one caused
            // by an absent key or value, is swallowed so construction still succeeds.
            try
            {
                using (RegistryKey stickyKeys = _baseU.OpenSubKey(".Default\\Control Panel\\Accessibility\\StickyKeys", false))
                {
                    _vm.StickyKeys = stickyKeys.GetValue("Flags") as string == "506" || _vm.StickyKeys;
                }
            }
            catch(Exception) { }

            // A constant GUID, so every instance of this controller reports the same ModelType to
            // the base class.
            ModelType = Guid.Parse("596DAA35-A91B-4276-B9D5-F870E29C3B98");
        }

        /// <summary>
        /// Configures the node's UI.
        /// </summary>
        public override void LoadUI()
        {
            // Each call builds a new page bound to the same view model instance, so edits made on
            // any page land in the state that Apply and SaveModelData read.
            Page = new ShellReplacementPage
            {
                DataContext = _vm
            };

            // Input is reported complete as soon as the UI loads, with no check of the shell list;
            // Apply itself refuses an empty list.
            IsInputComplete = true;
        }

        /// <summary>
        /// Applies the configurator's configuration.
        /// </summary>
        public override bool Apply()
        {
            // A null or empty shell list fails before anything is written, so the settings file,
            // Winlogon and StickyKeys stay untouched. This check also guarantees that Shells[0]
            // exists further down.
            if (_vm.Shells == null || _vm.Shells.Count == 0)
            {
                return false;
            }

            // The settings mirror the view model's toggles, and ProcessRunKeys is enabled only
            // when UseExplorer is off.
            Obvilix.Shell.Settings.ObvilixShellSettings settings = new Obvilix.Shell.Settings.ObvilixShellSettings
            {
                ProcessRunKeys = !_vm.UseExplorer,
                RemoveWindowBorders = _vm.RemoveWindowBorders,
                TileWindows = _vm.TileWindows
            };

            // Each configured shell becomes one application entry, in the order of Shells. UWP
            // shells map to a UwpApplication, and the browser shell types map to a
            // Win32Application with a fixed ProcessName. Any other shell maps to a
            // Win32Application with no ProcessName. Each branch ends in continue, so a shell is
            // added exactly once.
            foreach (IShell shell in _vm.Shells)
            {
                // UWP entries carry BaseApplicationName and BaseUserModel in place of a file path
                // and window style. CloseBehavior is converted by a numeric enum cast, here and in
                // every branch, so the model and settings enums must keep matching underlying
                // values.
                if (shell is UwpShell uwpShell)
                {
                    settings.Applications.Add(new Obvilix.Shell.Settings.UwpApplication()
                    {
                        Arguments = uwpShell.GetArguments(),
                        BaseApplicationName = uwpShell.BaseApplicationName,
                        BaseUserModel = uwpShell.BaseUserModel,
                        CloseBehavior = (Obvilix.Shell.Settings.ApplicationCloseBehavior)uwpShell.CloseBehavior,
                        Delay = uwpShell.Delay
                    });

                    continue;
                }

                // The 32-bit and 64-bit variants of this browser share one ProcessName. The
                // following browser branches are identical except for the ProcessName string.
                if (shell is GoogleChromeShell || shell is GoogleChrome64BitShell)
                {
                    settings.Applications.Add(new Obvilix.Shell.Settings.Win32Application()
                    {
                        Arguments = shell.GetArguments(),
                        CloseBehavior = (Obvilix.Shell.Settings.ApplicationCloseBehavior)shell.CloseBehavior,
                        FileName = shell.Path,
                        LaunchDelay = shell.Delay,
                        WindowStyle = GetShellWindowStyle(shell.WindowStyle),
                        ProcessName = "chrome"
                    });

                    continue;
                }

                if (shell is MozillaFirefoxShell)
                {
                    settings.Applications.Add(new Obvilix.Shell.Settings.Win32Application()
                    {
                        Arguments = shell.GetArguments(),
                        CloseBehavior = (Obvilix.Shell.Settings.ApplicationCloseBehavior)shell.CloseBehavior,
                        FileName = shell.Path,
                        LaunchDelay = shell.Delay,
                        WindowStyle = GetShellWindowStyle(shell.WindowStyle),
                        ProcessName = "firefox"
                    });

                    continue;
                }

                if (shell is InternetExplorerShell)
                {
                    settings.Applications.Add(new Obvilix.Shell.Settings.Win32Application()
                    {
                        Arguments = shell.GetArguments(),
                        CloseBehavior = (Obvilix.Shell.Settings.ApplicationCloseBehavior)shell.CloseBehavior,
                        FileName = shell.Path,
                        LaunchDelay = shell.Delay,
                        WindowStyle = GetShellWindowStyle(shell.WindowStyle),
                        ProcessName = "iexplore"
                    });

                    continue;
                }

                if (shell is MicrosoftEdgeShell)
                {
                    settings.Applications.Add(new Obvilix.Shell.Settings.Win32Application()
                    {
                        Arguments = shell.GetArguments(),
                        CloseBehavior = (Obvilix.Shell.Settings.ApplicationCloseBehavior)shell.CloseBehavior,
                        FileName = shell.Path,
                        LaunchDelay = shell.Delay,
                        WindowStyle = GetShellWindowStyle(shell.WindowStyle),
                        ProcessName = "msedge"
                    });

                    continue;
                }

                // Fallback for GenericShell and any other IShell: the same fields as the browser
                // entries, but ProcessName is left unset.
                settings.Applications.Add(new Obvilix.Shell.Settings.Win32Application()
                {
                    Arguments = shell.GetArguments(),
                    CloseBehavior = (Obvilix.Shell.Settings.ApplicationCloseBehavior)shell.CloseBehavior,
                    FileName = shell.Path,
                    LaunchDelay = shell.Delay,
                    WindowStyle = GetShellWindowStyle(shell.WindowStyle)
                });
            }

            // The settings file path is a fixed literal, not derived from ObvilixShellPath. It is
            // written before any registry change, so if saving throws, Apply exits with the
            // registry untouched.
            Obvilix.Shell.Settings.JsonSettingsProvider provider = new Obvilix.Shell.Settings.JsonSettingsProvider(@"C:\Program Files\Obvilix Software\Shell\config.json");
            provider.SaveSettings(settings);

            {
                // Winlogon's Shell value is rewritten only when UseExplorer is off; otherwise the
                // existing value stays. If the replacement shell executable is installed, it
                // becomes the shell. If not, the first configured shell's path and arguments are
                // joined by a space: path C:\app.exe with arguments -x gives "C:\app.exe -x".
                using (RegistryKey winlogon = _baseLM.OpenSubKey(WINLOGON_PATH, true))
                {
                    if (!_vm.UseExplorer)
                    {
                        //Check to see if ObvilixShell.exe exists and use that if it does
                        if (File.Exists(ObvilixShellPath))
                        {
                            winlogon.SetValue("Shell", ObvilixShellPath);
                        }
                        //Use the first in the shell list if it doesn't
                        else
                        {
                            winlogon.SetValue("Shell", _vm.Shells[0].Path + " " + _vm.Shells[0].GetArguments());
                        }
                    }
                }
            }

            // Pass over the hives currently loaded under HKEY_USERS. A single exception aborts the
            // remaining hives of this pass and is only logged, and Apply then continues with the
            // on-disk profiles.
            try
            {
                {
                    //Apply sticky keys configuration to all users
                    string[] subKeys = _baseU.GetSubKeyNames();

                    foreach (var key in subKeys)
                    {
                        // Matching is case-insensitive through ToLower. A name such as
                        // S-1-5-21-…-1001 is updated, while S-1-5-21-…-1001_Classes, S-1-5-18 and
                        // other non-matching names are skipped; .Default is always included.
                        if ((!key.ToLower().Contains("_classes") && key.ToLower().Contains("s-1-5-21")) || key.ToLower() == ".default")
                        {
                            using (RegistryKey stickyKeys = _baseU.OpenSubKey(key + "\\Control Panel\\Accessibility\\StickyKeys", true))
                            {
                                // Flags rule shared by every writer in this class: with StickyKeys
                                // off, any value other than "506" becomes "506"; with StickyKeys
                                // on, "506" becomes "510". Any other existing value with the
                                // option on is left alone.
                                if (stickyKeys.GetValue("Flags") as string != "506" && !_vm.StickyKeys)
                                {
                                    stickyKeys.SetValue("Flags", "506");
                                }
                                else if (stickyKeys.GetValue("Flags") as string == "506" && _vm.StickyKeys)
                                {
                                    stickyKeys.SetValue("Flags", "510");
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(@"Apply() - loaded user hives: {e}", e);
            }

            //Get all profile directories
            string[] dirs = Directory.GetDirectories(ExpandEnvironmentVariables("%SYSTEMDRIVE%\\users"));

            // Walks every folder under the system drive's users directory and loads its ntuser.dat
            // under a temporary key, so that profiles whose hive is not loaded are also updated.
            // Shared profile folders are skipped by name, case-insensitively.
            foreach (string dir in dirs)
            {
                //Don't worry about public or all user hives
                if(dir.Split('\\').Last().ToLower() == "public" ||
                    dir.Split('\\').Last().ToLower() == "all users" ||
                    dir.Split('\\').Last().ToLower() == "default user" ||
                    dir.Split('\\').Last().ToLower() == "defaultuser0")
                {
                    continue;
                }

                // The key is "temp" plus the lowercased folder name. For example, C:\Users\User1
                // gives key "tempuser1", key path "tempuser1\Control
                // Panel\Accessibility\StickyKeys" and hive "C:\Users\User1\ntuser.dat".
                string user = dir.Split('\\').Last().ToLower();
                string key = $"temp{user}";
                string reg = $"{key}\\Control Panel\\Accessibility\\StickyKeys";
                string hive = $"{dir}\\ntuser.dat";

                Logger.Debug($"Current hive being loaded is: {hive}");

                // A failed load or edit is logged at debug level and the loop moves on to the next
                // folder. The continue in the catch still runs the finally block.
                try
                {
                    AdvApi32.Load(0x80000002u, key, hive);

                    {
                        // The same Flags rule as the loaded-hive pass. The using block closes this
                        // handle before the finally block tries to unload, because open handles
                        // keep a hive from unloading.
                        using (RegistryKey stickyKeys = _baseLM.OpenSubKey(reg, true))
                        {
                            if (stickyKeys.GetValue("Flags") as string != "506" && !_vm.StickyKeys)
                            {
                                stickyKeys.SetValue("Flags", "506");
                            }
                            else if (stickyKeys.GetValue("Flags") as string == "506" && _vm.StickyKeys)
                            {
                                stickyKeys.SetValue("Flags", "510");
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    Logger.Debug($"Could not load: {hive}");
                    continue;
                }
                finally
                {
                    // Unload is called only when the temporary key opens and has at least one
                    // subkey. A load that never succeeded therefore does not lead to an unload of
                    // a key that is not there, while a hive that loaded but whose edit threw is
                    // still unloaded.
                    bool loaded = false;

                    //Check whether the hive is loaded
                    using (RegistryKey loadedKey = _baseLM.OpenSubKey(key, false))
                    {
                        if (loadedKey != null && loadedKey.GetSubKeyNames() != null && loadedKey.GetSubKeyNames().Length != 0)
                        {
                            loaded = true;
                        }
                    }

                    //Unload hive
                    if (loaded)
                    {
                        AdvApi32.Unload(0x80000002u, key);
                    }
                }
            }

            // Returns true once the loops finish, even if individual hives failed; those failures
            // are only logged.
            return true;

            // Local helper that maps the model's window style to ProcessWindowStyle. Any value not
            // named here, including Normal, maps to Normal.
            ProcessWindowStyle GetShellWindowStyle(ShellReplacementData.WindowStyle style)
            {
                switch (style)
                {
                    case ShellReplacementData.WindowStyle.Hidden:
                        return ProcessWindowStyle.Hidden;
                    case ShellReplacementData.WindowStyle.Maximized:
                        return ProcessWindowStyle.Maximized;
                    case ShellReplacementData.WindowStyle.Minimized:
                        return ProcessWindowStyle.Minimized;
                    default:
                        return ProcessWindowStyle.Normal;
                }
            }
        }

        /// <summary>
        /// Applies the current user configuration for the configurator.
        /// </summary>
        /// <returns>True if successful, otherwise false.</returns>
        public override bool ApplyUserConfiguration()
        {
            // Applies the Flags rule to the signed-in user's own hive. Failures are logged but do
            // not change the true result.
            try
            {
                {
                    using (RegistryKey stickyKeys = _baseCU.OpenSubKey("Control Panel\\Accessibility\\StickyKeys", true))
                    {
                        if (stickyKeys.GetValue("Flags") as string != "506" && !_vm.StickyKeys)
                        {
                            stickyKeys.SetValue("Flags", "506");
                        }
                        else if (stickyKeys.GetValue("Flags") as string == "506" && _vm.StickyKeys)
                        {
                            stickyKeys.SetValue("Flags", "510");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(@"ApplyUserConfiguration() - Current User: {e}", e);
            }

            // Starts the replacement shell executable only when UseExplorer is on. The returned
            // Process is disposed at once, which releases the handle but leaves the started
            // process running. A launch failure is logged and the method still returns true.
            if (_vm.UseExplorer)
            {
                try
                {
                    Logger.Information("Starting ObvilixShell at " + ObvilixShellPath);
                    using (Process shellProcess = Process.Start(ObvilixShellPath)) { }
                }
                catch (Exception e)
                {
                    Logger.Error(@"ApplyUserConfiguration() - Failed to launch ObvilixShell: {e}", e);
                }
            }

            return true;
        }

        /// <summary>
        /// Determines if the node has already been applied.
        /// </summary>
        /// <returns>True if the node has been applied, otherwise false.</returns>
        public override bool IsApplied()
        {
            // With no shell selected in the view model there is nothing to compare, so the node
            // reports itself applied.
            if (_vm.SelectedAvailableShell == null)
            {
                return true;
            }

            // When Explorer is selected, only the signed-in user's Winlogon Shell value is
            // compared with the selected shell's path. A missing value reads as an empty string.
            if (_vm.SelectedAvailableShell is ExplorerShell)
            {
                {
                    using (RegistryKey winlogon = _baseCU.OpenSubKey(WINLOGON_PATH, false))
                    {
                        if (winlogon.GetValue("Shell", "").ToString() != _vm.SelectedAvailableShell.Path)
                        {
                            return false;
                        }
                    }
                }
            }
            else
            {
                {
                    // For any other shell, Shell, ShellArguments and PreApplicationLaunchSleepTime
                    // under SHELL_PATH must all equal the selected shell's path, arguments and
                    // delay. Missing values default to "" or 0. The sleep time is unboxed with an
                    // int cast, so it must be stored as a DWORD.
                    using (RegistryKey shellKey = _baseCU.OpenSubKey(SHELL_PATH, true))
                    {
                        if (shellKey.GetValue("Shell", "").ToString() != _vm.SelectedAvailableShell.Path ||
                            shellKey.GetValue("ShellArguments", "").ToString() != _vm.SelectedAvailableShell.GetArguments() ||
                            (int)shellKey.GetValue("PreApplicationLaunchSleepTime", 0) != _vm.SelectedAvailableShell.Delay)
                        {
                            return false;
                        }
                    }
                }

                {
                    // Expects either the installed replacement shell path or the selected shell's
                    // path and arguments joined by a space. Nothing is checked here when
                    // UseExplorer is on.
                    using (RegistryKey winlogon = _baseCU.OpenSubKey(WINLOGON_PATH, true))
                    {
                        if (!_vm.UseExplorer)
                        {
                            //Check to see if ObvilixShell.exe exists and use that if it does
                            if (File.Exists(ObvilixShellPath))
                            {
                                if (winlogon.GetValue("Shell", "").ToString() != ObvilixShellPath)
                                {
                                    return false;
                                }
                            }
                            //Use the first in the shell list if it doesn't exist
                            else
                            {
                                if (winlogon.GetValue("Shell", "").ToString() != _vm.SelectedAvailableShell.Path + " " + _vm.SelectedAvailableShell.GetArguments())
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            // .Default counts as applied only when Flags is "506" with the option off, or anything
            // other than "506" with it on. Any read error is logged and treated as not applied.
            try
            {
                {
                    using (RegistryKey stickyKeys = _baseU.OpenSubKey(".Default\\Control Panel\\Accessibility\\StickyKeys", false))
                    {
                        if (stickyKeys.GetValue("Flags") as string != "506" && !_vm.StickyKeys)
                        {
                            return false;
                        }
                        else if (stickyKeys.GetValue("Flags") as string == "506" && _vm.StickyKeys)
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(@"Apply() - System User: {e}", e);
                return false;
            }

            // The same check against the default profile's ntuser.dat, which is loaded under a
            // temporary key, read back through _baseU, and unloaded when both comparisons pass.
            try
            {
                string defNTUserDatPath = ExpandEnvironmentVariables("%SYSTEMDRIVE%\\users\\default\\ntuser.dat");
                AdvApi32.Load(0x80000003u, "tempDefaultHiveKey", defNTUserDatPath);
                {
                    using (RegistryKey stickyKeys = _baseU.OpenSubKey("tempDefaultHiveKey\\Control Panel\\Accessibility\\StickyKeys", false))
                    {
                        if (stickyKeys.GetValue("Flags") as string != "506" && !_vm.StickyKeys)
                        {
                            return false;
                        }
                        else if (stickyKeys.GetValue("Flags") as string == "506" && _vm.StickyKeys)
                        {
                            return false;
                        }
                    }
                }
                AdvApi32.Unload(0x80000003u, "tempDefaultHiveKey");
            }
            catch (Exception e)
            {
                Logger.Error(@"Apply() - Default User: {e}", e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines if the current user configuration has already been applied.
        /// </summary>
        /// <returns>True if the current user has been applied, otherwise false.</returns>
        public override bool IsUserConfigurationApplied()
        {
            // The same Flags comparison for the signed-in user only. An exception, including one
            // from an absent key, counts as not applied.
            try
            {
                {
                    using (RegistryKey stickyKeys = _baseCU.OpenSubKey("Control Panel\\Accessibility\\StickyKeys", false))
                    {
                        if (stickyKeys.GetValue("Flags") as string != "506" && !_vm.StickyKeys)
                        {
                            return false;
                        }
                        else if (stickyKeys.GetValue("Flags") as string == "506" && _vm.StickyKeys)
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(@"IsUserConfigurationApplied() - Current User: {e}", e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads the supplied <see cref="IModelData"/> into the configurator's UI.
        /// </summary>
        /// <param name="data">The data to load into the node's UI.</param>
        public override void LoadModelData(IModelData data)
        {
            // Data of any other type is ignored, and the view model is left unchanged.
            if (!(data is ShellReplacementData d))
            {
                return;
            }

            // Shells is cleared and refilled in place, so the view model keeps exposing the same
            // collection instance. d.SelectedShell must be non-null, because only its window style
            // is read.
            _vm.Shells.Clear();
            _vm.SelectedWindowStyle = d.SelectedShell.WindowStyle;
            _vm.StickyKeys = d.StickyKeys;
            _vm.RemoveWindowBorders = d.RemoveWindowBorders;
            _vm.TileWindows = d.TileWindows;
            // Setting UseExplorer also adds or removes the UWP template in the view model's
            // AvailableShells.
            _vm.UseExplorer = d.UseExplorer;

            foreach (IShell shell in d.Shells)
            {
                // Each browser shell is given the data's UrlAllowList before it is added to the
                // view model.
                if(shell is IInternetBrowserShell browser)
                {
                    browser.InternetUrlAllowList = d.UrlAllowList;
                }

                _vm.Shells.Add(shell);
            }
        }

        /// <summary>
        /// Signals the configurator node when the user navigates away from the
        /// configurator node UI.
        /// </summary>
        public override void NavigateAway()
        {
        }

        /// <summary>
        /// Signals the configurator node when the user navigates to the configurator
        /// node UI.
        /// </summary>
        public override void NavigateTo()
        {
        }

        /// <summary>
        /// Undoes the machine-wide part of Apply. It deletes the three shell values under
        /// SHELL_PATH, and the false argument means values that are already absent are ignored. It
        /// then resets Winlogon Shell to explorer.exe.
        /// </summary>
        public override bool RollBack()
        {
            {
                using (RegistryKey key = _baseLM.OpenSubKey(SHELL_PATH, true))
                {
                    key.DeleteValue("Shell", false);
                    key.DeleteValue("ShellArguments", false);
                    key.DeleteValue("PreApplicationLaunchSleepTime", false);
                }
                using (RegistryKey key = _baseLM.OpenSubKey(WINLOGON_PATH, true))
                {
                    key.SetValue("Shell", ExplorerShellPath);
                }
            }

            //Apply sticky keys configuration to the .Default user hive
            try
            {
                {
                    // The StickyKeys option is re-applied to .Default with the same Flags rule as
                    // Apply, not reverted to an earlier value.
                    using (RegistryKey stickyKeys = _baseU.OpenSubKey(".Default\\Control Panel\\Accessibility\\StickyKeys", true))
                    {
                        if (stickyKeys.GetValue("Flags") as string != "506" && !_vm.StickyKeys)
                        {
                            stickyKeys.SetValue("Flags", "506");
                        }
                        else if (stickyKeys.GetValue("Flags") as string == "506" && _vm.StickyKeys)
                        {
                            stickyKeys.SetValue("Flags", "510");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(@"Apply() - System User: {e}", e);
                return false;
            }

            //Apply sticky keys configuration to default NTUSER.DAT
            try
            {
                // The default profile's hive is loaded under a temporary key, edited with the same
                // Flags rule, and unloaded. Any exception is logged and returns false.
                string defNTUserDatPath = ExpandEnvironmentVariables("%SYSTEMDRIVE%\\users\\default\\ntuser.dat");
                AdvApi32.Load(0x80000003u, "tempDefaultHiveKey", defNTUserDatPath);
                {
                    using (RegistryKey stickyKeys = _baseU.OpenSubKey("tempDefaultHiveKey\\Control Panel\\Accessibility\\StickyKeys", true))
                    {
                        if (stickyKeys.GetValue("Flags") as string != "506" && !_vm.StickyKeys)
                        {
                            stickyKeys.SetValue("Flags", "506");
                        }
                        else if (stickyKeys.GetValue("Flags") as string == "506" && _vm.StickyKeys)
                        {
                            stickyKeys.SetValue("Flags", "510");
                        }
                    }
                }
                AdvApi32.Unload(0x80000003u, "tempDefaultHiveKey");
            }
            catch (Exception e)
            {
                Logger.Error(@"Apply() - Default User: {e}", e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the current StickyKeys option to the signed-in user's hive with the same Flags
        /// rule; no earlier value is restored.
        /// </summary>
        public override bool RollBackUserConfiguration()
        {
            try
            {
                {
                    //Apply sticky keys configuration to the current user
                    using (RegistryKey stickyKeys = _baseCU.OpenSubKey("Control Panel\\Accessibility\\StickyKeys", true))
                    {
                        if (stickyKeys.GetValue("Flags") as string != "506" && !_vm.StickyKeys)
                        {
                            stickyKeys.SetValue("Flags", "506");
                        }
                        else if (stickyKeys.GetValue("Flags") as string == "506" && _vm.StickyKeys)
                        {
                            stickyKeys.SetValue("Flags", "510");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(@"RollBackUserConfiguration() - Current User: {e}", e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Signals the configurator node to generate its own data model.
        /// </summary>
        public override IModelData SaveModelData()
        {
            // Builds a new list, so adding or removing shells in the view model later does not
            // alter the saved list.
            ShellReplacementData configuratorData = new ShellReplacementData
            {
                Shells = new System.Collections.Generic.List<IShell>()
            };

            if (_vm.Shells != null)
            {
                foreach (IShell shell in _vm.Shells)
                {
                    configuratorData.Shells.Add(shell);
                }
            }

            // The data's SelectedShell comes from SelectedAvailableShell, the catalogue choice,
            // not from the view model's SelectedShell. LoadModelData reads it back only for its
            // WindowStyle.
            configuratorData.SelectedShell = _vm.SelectedAvailableShell;
            configuratorData.StickyKeys = _vm.StickyKeys;
            configuratorData.RemoveWindowBorders = _vm.RemoveWindowBorders;
            configuratorData.TileWindows = _vm.TileWindows;
            configuratorData.UseExplorer = _vm.UseExplorer;

            return configuratorData;
        }

        /// <summary>
        /// Releases the three registry roots once; any later call returns at the flag check.
        /// </summary>
        public virtual void Dispose()
        {
            if (_disposed) { return; }

            _disposed = true;
            _baseCU?.Dispose();
            _baseU?.Dispose();
            _baseLM?.Dispose();
        }

        /// <summary>
        /// Throws ObjectDisposedException, naming the runtime type, once Dispose has run.
        /// </summary>
        protected virtual void ThrowIfDisposed()
        {
            if (_disposed) throw new ObjectDisposedException(GetType().FullName);
        }
    }
}
