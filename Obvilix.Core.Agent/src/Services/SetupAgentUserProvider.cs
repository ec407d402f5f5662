/*
 * Prepares two Windows pieces the agent relies on: a hidden scheduled task that starts the
 * user-agent executable for signed-in users, and the WMI namespaces where the agent's provider is
 * registered. Each public method clears its own flag first and sets it on completion, so callers
 * read UserAgentSetup or ObvilixAgentNamespaceVerified after calling the matching method.
 * SetupUserAgent finds the install folder in the registry, then creates the task folder and the
 * task if they are missing. VerifyObvilixAgentNamespace makes sure the Obvilix root namespace
 * exists through VerifyNamespace. If the ObvilixAgent child namespace is absent, it calls
 * RegisterProvider, which runs Register-CimProvider.exe. Many step failures are only logged, so a
 * flag means the method completed, not that every step succeeded.
 */
using System.Diagnostics;
using System;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Security.Principal;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;

namespace Obvilix.Core.Agent.Services;

using WmiUtilities;

internal class SetupAgentUserProvider : ISetupAgentUserProvider
{
    public SetupAgentUserProvider(ILogger<SetupAgentUserProvider> logger)
    {
        _logger = logger;
    }

    private bool _userAgentSetup;
    private bool _obvilixAgentNamespaceVerified;
    
    private static readonly string _obvilixAgentNamespaceName = "ObvilixAgent";
    /// <summary>
    /// The Obvilix root namespace path joined to "ObvilixAgent" with a backslash.
    /// Register-CimProvider receives it as the target namespace.
    /// </summary>
    private static readonly string _obvilixAgentNamespacePath = Path.Combine(WmiGlobals.ObvilixRootNamespacePath, _obvilixAgentNamespaceName);

    private readonly ILogger<SetupAgentUserProvider> _logger; 
    
    /// <inheritdoc cref="ISetupAgentUserProvider.ObvilixAgentNamespaceVerified"/>
    public bool ObvilixAgentNamespaceVerified => _obvilixAgentNamespaceVerified;
    /// <inheritdoc cref="ISetupAgentUserProvider.UserAgentSetup"/>
    public bool UserAgentSetup => _userAgentSetup;

    /// <inheritdoc cref="ISetupAgentUserProvider.SetupUserAgent"/>
    public void SetupUserAgent()
    {
        var agentUserExe = "Obvilix.Agent.User.exe";
        // Cleared first so a failing early return or exception leaves the flag false; it becomes true
        // only after the whole block completes or when the task already exists.
        _userAgentSetup = false;
        
        _logger?.LogInformation($"Start(): Creating User Agent Scheduled Task");

        _logger?.LogDebug($"{MethodBase.GetCurrentMethod().Name}: Start.");

        try
        {
            // Reads the 32-bit registry view, so on 64-bit Windows the key is looked up under
            // WOW6432Node.
            using var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            using var key = baseKey.OpenSubKey("SOFTWARE\\Obvilix Software\\Obvilix Agent");

            // A missing key, an empty InstallDir or a missing executable each returns early with
            // the flag still false, and no task is created.
            if (key is null)
            {
                _logger?.LogError($"{MethodBase.GetCurrentMethod().Name}: could not get the Obvilix Agent registry key");
                return;
            }

            // The direct cast throws if the value exists but is not a string. The outer catch then
            // logs it and leaves the flag false.
            var installDir = (string)key.GetValue("InstallDir");

            if (string.IsNullOrEmpty(installDir))
            {
                _logger?.LogError(
                    $"{MethodBase.GetCurrentMethod().Name}: could not get the Obvilix Agent install dir");
                return;
            }

            // For example, install folder C:\App gives C:\App\UserAgent\Obvilix.Agent.User.exe.
            var userAgentExePath = Path.Combine(installDir, "UserAgent", agentUserExe);
            if (!File.Exists(userAgentExePath))
            {
                _logger?.LogWarning($"{MethodBase.GetCurrentMethod().Name}: could not find Obvilix.Agent.User.exe");
                return;
            }

            using (var taskService = new TaskService())
            {
                var vendorName = "Obvilix Software";
                var productName = "Obvilix Agent";
                // ReSharper disable once InconsistentNaming
                var userAgentTaskName = "Obvilix User Agent";
                // Gives the nested folder path "Obvilix Software\Obvilix Agent" under the Task
                // Scheduler root.
                var taskFolderPath = Path.Combine(vendorName, productName);
                // This handle only checks for the folder and creates it if missing. It is then
                // disposed and the folder fetched again below, so later steps behave the same
                // whether the folder already existed or was just created.
                using (var ralriLorTaskFolder = taskService.GetFolder(taskFolderPath))
                {
                    if (ralriLorTaskFolder is null)
                    {
                        taskService.RootFolder.CreateFolder(taskFolderPath, null, true);
                    }

                }

                using (var obvilixAgentTaskFolder = taskService.GetFolder(taskFolderPath))
                {
                    if (obvilixAgentTaskFolder is null)
                    {
                        _logger?.LogError($"{MethodBase.GetCurrentMethod().Name}: Failed to create Obvilix Agent Task Folder"); 
                            ;
                        return;
                    }
                    // Tasks are matched by exact name, so an existing task is left as it is even
                    // if its settings differ from the ones built below.
                    using (var currentTask = obvilixAgentTaskFolder.AllTasks.FirstOrDefault(t => t.Name == userAgentTaskName))
                    {
                        if (currentTask is not null)
                        {
                            _logger?.LogInformation(
                                $"{MethodBase.GetCurrentMethod().Name}: Task already exists");
                            // The setup flag is set before returning, so an
                            // existing task counts as success.
                            _userAgentSetup = true;
                            return;
                        }

                        using (var task = taskService.NewTask())
                        {
                            task.RegistrationInfo.Description = "User Agent for executing Obvilix User Agents";
                            task.RegistrationInfo.Author = "Obvilix Software";

                            // The task is hidden and assigned to the Users group with a group
                            // logon type, so it applies to members of that group rather than to
                            // one account.
                            task.Settings.Hidden = true;
                            task.Principal.GroupId = "BUILTIN\\Users";
                            task.Principal.LogonType = TaskLogonType.Group;

                            //create a logon trigger
                            var trigger = new LogonTrigger
                            {
                                Enabled = true,
                                Delay = TimeSpan.FromMinutes(15)
                            };
                            // The logon trigger fires 15 minutes after sign-in. Three more
                            // triggers follow: a daily trigger with a random delay, and console
                            // and remote session connects, each after 3 minutes. Any one of them
                            // starts the executable.
                            task.Triggers.Add(trigger);

                            // Repeats every 1 day, and RandomDelay pushes each start back by a
                            // random time of up to 24 hours.
                            var dailyTrigger = new DailyTrigger(1)
                            {
                                Enabled = true,
                                RandomDelay = TimeSpan.FromDays(1)
                            };
                            task.Triggers.Add(dailyTrigger);

                            //ConsoleConnect
                            var consoleConnectTrigger =
                                new SessionStateChangeTrigger
                                {
                                    StateChange = TaskSessionStateChangeType.ConsoleConnect,
                                    Delay = TimeSpan.FromMinutes(3)
                                };
                            task.Triggers.Add(consoleConnectTrigger);


                            //remote connect
                            var remoteConnectTrigger =
                                new SessionStateChangeTrigger
                                {
                                    StateChange = TaskSessionStateChangeType.RemoteConnect,
                                    Delay = TimeSpan.FromMinutes(3)
                                };
                            task.Triggers.Add(remoteConnectTrigger);

                            //add an action
                            task.Actions.Add(new ExecAction(userAgentExePath, null, null));

                            // Runs the executable with the highest privileges available to the
                            // signed-in user.
                            task.Principal.RunLevel = TaskRunLevel.Highest;

                            //save the task to the agent task folder
                            var createdTask = obvilixAgentTaskFolder.RegisterTaskDefinition(userAgentTaskName, task);

                            if (createdTask is not null)
                            {
                                _logger?.LogInformation(
                                    $"{MethodBase.GetCurrentMethod().Name}: successfully created scheduled task");
                            }
                            else
                            {
                                _logger?.LogError(
                                    $"{MethodBase.GetCurrentMethod().Name}: failed to create scheduled task");
                            }
                        }
                    }
                }
            }
        }

        catch (Exception e)
        {
            // Any exception, including registry and Task Scheduler errors, is logged twice and
            // returns before the flag is set.
            _logger?.LogError(e, "An exception occurred setting up Obvilix User Agent");
            _logger?.LogWarning(e, $"Failed to create the User Agent Scheduled Task");
            return;
        }

        // Reached after success or after a failed registration that was only logged; the
        // task-already-exists return sets the flag itself.
        _userAgentSetup = true;
    }

    /// <inheritdoc cref="ISetupAgentUserProvider.VerifyObvilixAgentNamespace"/>
    public void VerifyObvilixAgentNamespace()
    {
        // Reset first, so the flag stays false if an exception reaches the outer catch.
        _obvilixAgentNamespaceVerified = false;
        _logger.LogInformation("Start(): Verifying Obvilix Agent WMI namespace.");
        
        try
        {
            _logger?.LogDebug($"{MethodBase.GetCurrentMethod().Name}() - Start.");
            // The agent namespace lives under the Obvilix root namespace, so the root is ensured
            // first. VerifyNamespace only logs its failures, so this method continues even if the
            // root could not be created.
            VerifyNamespace(WmiGlobals.rootNamespace, WmiGlobals.ObvilixRootNamespaceName);
            var registerObvilixNamespace = false;
            try
            {
                // A failed check counts as a missing namespace, which leads to provider
                // registration.
                registerObvilixNamespace = WmiOps.WmiNamespaceExists(WmiGlobals.ObvilixRootNamespacePath, _obvilixAgentNamespaceName);
            }
            catch (Exception e)
            {
                _logger?.LogError(e, $"{MethodBase.GetCurrentMethod().Name}() Failed to verify {_obvilixAgentNamespaceName} namespace.");
            }

            if (!registerObvilixNamespace)
            {
                _logger?.LogInformation($"{MethodBase.GetCurrentMethod().Name}() ObvilixAgent namespace not found.");

                // Registration is what creates the namespace. A missing provider DLL throws
                // FileNotFoundException, which skips the recheck and leaves the flag false.
                RegisterProvider();
                try
                {
                    // Checks again, because the registration tool's result is judged only by
                    // whether the namespace now exists.
                    registerObvilixNamespace = WmiOps.WmiNamespaceExists(WmiGlobals.ObvilixRootNamespacePath, _obvilixAgentNamespaceName);
                }
                catch (Exception e)
                {
                    _logger?.LogError(e,
                        $"{MethodBase.GetCurrentMethod().Name}() Failed to verify {_obvilixAgentNamespaceName} namespace was created.");
                }

                // A namespace that is still missing is only logged, and the flag still becomes
                // true at the end.
                if (!registerObvilixNamespace)
                {
                    _logger?.LogError(
                        $"{MethodBase.GetCurrentMethod().Name}() The provider failed to register ObvilixAgent namespace.");
                }
                else
                {
                    _logger?.LogInformation($"{MethodBase.GetCurrentMethod().Name}() The provider successfully registered the ObvilixAgent namespace.");
                }
            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Start(): Failed to verify Agent WMI namespace:");

            return;
        }

        _logger?.LogDebug($"{MethodBase.GetCurrentMethod().Name}() - End.");
        _obvilixAgentNamespaceVerified = true;
    }

    /// <summary>
    /// Checks for namespaceName under namespaceRoot, and creates it and checks again if it is
    /// absent. Each WMI call catches and logs its own exception, so a failed check is treated the
    /// same as an absent namespace.
    /// </summary>
    private void VerifyNamespace(string namespaceRoot, string namespaceName)
    {
        // The doubled braces survive interpolation as {0} and {1}, and the logger fills them from
        // the two arguments.
        _logger?.LogDebug($"{MethodBase.GetCurrentMethod().Name}({{0}},{{1}}) - Start.", namespaceRoot, namespaceName);
        
        var obvilixNamespaceExists = false;
        try
        {
            obvilixNamespaceExists = WmiOps.WmiNamespaceExists(namespaceRoot, namespaceName);
        }
        catch (Exception e)
        {
            _logger?.LogError(e, $"{MethodBase.GetCurrentMethod().Name}() Failed to verify {namespaceName} namespace.");
        }

        if (!obvilixNamespaceExists)
        {
            _logger?.LogInformation($"{MethodBase.GetCurrentMethod().Name}() {namespaceName} namespace not found.");

            try
            {
                // A failed create is not fatal here; the recheck below shows whether the namespace
                // exists.
                WmiOps.CreateWmiNamespace(namespaceRoot, namespaceName);
            }
            catch (Exception e)
            {
                _logger?.LogError(e, $"{MethodBase.GetCurrentMethod().Name}() Failed to create {namespaceName} namespace.");
            }
            
            try
            {
                obvilixNamespaceExists = WmiOps.WmiNamespaceExists(namespaceRoot, namespaceName);
            }
            catch (Exception e)
            {
                _logger?.LogError(e, $"{MethodBase.GetCurrentMethod().Name}() Failed to verify {namespaceName} namespace was created.");
            }
            if (!obvilixNamespaceExists)
            {
                _logger?.LogError($"{MethodBase.GetCurrentMethod().Name}() The provider failed to register {namespaceName} namespace.");
            }
            else
            {
                _logger?.LogInformation($"{MethodBase.GetCurrentMethod().Name}() Successfully verified the {namespaceName} namespace.");
            }
        }
        
        _logger?.LogDebug($"{MethodBase.GetCurrentMethod().Name}({{0}},{{1}}) - End.", namespaceRoot, namespaceName);
    }

    /// <summary>
    /// Registers the agent WMI provider with Register-CimProvider.exe, which creates the agent
    /// namespace. The DLL comes from the entry assembly's folder: the x64 build on a 64-bit OS,
    /// otherwise the Win32 build. A missing DLL throws FileNotFoundException to the caller, while a
    /// failure to start or run the tool is only logged.
    /// </summary>
    private void RegisterProvider()
    {
        _logger?.LogDebug("{methodName}() Start.", nameof(RegisterProvider));
        var wmiProviderDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
        var wmiProviderFile = Environment.Is64BitOperatingSystem ? "Obvilix.Core.Agent.WmiProvider_x64.dll" : "Obvilix.Core.Agent.WmiProvider_Win32.dll";

        var wmiProviderPath = Path.Combine(wmiProviderDirectory, wmiProviderFile);

        // Only a file name is given, so starting the process finds the tool through the normal
        // executable search, such as PATH.
        const string cimomPath = @"Register-CimProvider.exe";

        if (!File.Exists(wmiProviderPath))
            throw new FileNotFoundException($"The WMI provider assembly {wmiProviderPath} could not be found");

        // ForceUpdate re-registers over any existing registration, and the provider is hosted
        // under NetworkService in a shared host named RalriLor.
        var registerCimProviderArguments = $"-Namespace {_obvilixAgentNamespacePath} -ProviderName ObvilixAgent.WmiProvider -Path \"{wmiProviderPath}\" -HostingModel NetworkServiceHost:RalriLor  -verbose -ForceUpdate -GenerateUnregistration";

        _logger?.LogDebug($"{MethodBase.GetCurrentMethod().Name}() - Register-CimProvider cmd: {cimomPath} {registerCimProviderArguments}");
        
        string output = string.Empty;
        using (var process = new Process())
        {

            var startInfo = new ProcessStartInfo
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
                FileName = cimomPath,
                Arguments = registerCimProviderArguments
            };

            process.StartInfo = startInfo;
            try
            {
                process.Start();
                // Standard error is read asynchronously while standard output is read to the end,
                // so a full error pipe can't stall the tool. No error handler is attached, so the
                // error text is discarded.
                process.BeginErrorReadLine();
                output = process.StandardOutput.ReadToEnd();
                
                // Waits for exit after all output is read. The exit code is not examined; the
                // caller judges success by checking the namespace again.
                process.WaitForExit();
            }
            catch (Exception e)
            {
                _logger?.LogError(e, $"{MethodBase.GetCurrentMethod().Name}() Failed to register WMI provider.");
            }

            // Logs the output only if the tool wrote to standard output. It stays empty if the
            // start failed.
            if (!string.IsNullOrEmpty(output))
            {
                _logger?.LogInformation("{methodName}() - Register-CimProvider Results: {newline}{output}",
                    nameof(RegisterProvider), Environment.NewLine, output);
            }
        }
        _logger?.LogDebug("{registerProvider}() End.", nameof(RegisterProvider));
    }
}
