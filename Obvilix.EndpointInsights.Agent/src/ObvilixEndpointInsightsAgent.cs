/*
 * Runs once at agent start, behind an Endpoint Insights license check. When the license is valid
 * it first seeds the registry tree under the agent key with settings and defaults. It then makes
 * sure a set of WMI namespaces exists, each with access permissions. Namespaces backed by a
 * provider assembly are created by waiting for that assembly to appear in the GAC, running its
 * installers and asking WMI to load it; the rest are created directly. Every step logs its
 * failures and carries on, and Start catches anything that escapes, so the host never sees an
 * exception from this plugin.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Obvilix.Agent.EndpointInsights.WmiUtilities;
using Obvilix.Agent.MonitorInformationReporting.WmiProvider;
using Obvilix.Core.Agent;
using Obvilix.Core.Common;
using Obvilix.Core.Licensing.DataStructures;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Threading.Tasks;
using Obvilix.EndpointInsights.Agent.User;

namespace Obvilix.EndpointInsights.Agent
{
    /// <summary>
    /// Plugin entry point that the host calls through Start. Its state is only the injected service
    /// provider and logger; the rest is static configuration for the two provider assemblies.
    /// </summary>
    public class ObvilixEndpointInsightsAgent : IObvilixAgentPlugin
    {
        /// <summary>
        /// Folder name looked up under the GAC_MSIL directory by LoadAssemblyAsync, paired with the
        /// token below.
        /// </summary>
        private static readonly string obvilixAgentComputerAssemblyName = "Obvilix.Agent.EndpointInsights.WmiProvider";
        /// <summary>
        /// Compared as text against BitConverter.ToString of a candidate DLL's public key token, so
        /// it must keep that upper-case, dash-separated layout or no file will ever match.
        /// </summary>
        private static readonly string obvilixAgentComputerAssemblyToken = "14-DB-06-B1-B0-C5-C5-5E";
        private static readonly string obvilixAgentMonitorAssemblyName = "Obvilix.Agent.MonitorInformationReporting.WmiProvider";
        private static readonly string obvilixAgentMonitorAssemblyToken = "BF-20-B5-DA-62-22-36-3C";

        /// <summary>
        /// Used only in Start to resolve IObvilixCoreAgent at run time rather than at construction.
        /// </summary>
        private IServiceProvider _serviceProvider;
        private readonly ILogger<ObvilixEndpointInsightsAgent> _logger;

        public ObvilixEndpointInsightsAgent(IServiceProvider serviceProvider, ILogger<ObvilixEndpointInsightsAgent> logger)
        {
            _serviceProvider = serviceProvider;
            _logger = logger;
        }

        /// <summary>
        /// Gates all setup on the license. The registry step runs before the namespace step, and
        /// the namespace step only runs if the registry step returns without throwing.
        /// </summary>
        public async Task Start()
        {
            try
            {
                _logger.LogInformation($"Run(): Starting Obvilix Endpoint Insights Agent");
                // If the service is not registered this yields null and the next line throws; the
                // outer catch turns that into a logged error and no setup is done.
                IObvilixCoreAgent obvilixCoreAgent = _serviceProvider.GetService<IObvilixCoreAgent>();
                // Awaited so the license lookup can finish before any registry or WMI change is
                // made; without a valid license nothing is created or modified.
                if (await obvilixCoreAgent.IsLicensed(LicenseType.EndpointInsights))
                {
                    _logger.LogDebug("Run(): Valid Endpoint Insights license found.");
                    VerifyEndpointInsightRegistryKeys();
                    await VerifyEndpointInsightsNamespaces();
                }
                else
                {
                    _logger.LogWarning("Run(): Obvilix Agent Could not find a valid license.");
                }
                _logger.LogInformation("Run(): Obvilix Core Agent Exited");
            }
            catch (Exception ex)
            {
                // Catches everything from both setup steps, so Start completes normally even after
                // a failure and the host keeps running.
                _logger.LogError(ex, $"Run(): ");
            }
        }

        /// <summary>
        /// Builds the Endpoint Insights registry tree under the agent key. The pattern repeated for
        /// each subkey is: create it if the name is missing, dispose the created handle at once,
        /// then reopen it writable and fill in values. Most values are written only when absent, so
        /// edits made on the machine survive restarts; the user and group lists and the module
        /// flags are rewritten every time. A failure to open any key is logged as a warning and the
        /// next section still runs.
        /// </summary>
        private void VerifyEndpointInsightRegistryKeys()
        {
            _logger.LogDebug($"{MethodBase.GetCurrentMethod().Name}() Start.");

            // Supplies the hive, view and subkey path used below; the same object is read again
            // for the warning message if the subkey cannot be opened.
            ObvilixAgentRegKey obvilixAgentRegKey = new ObvilixAgentRegKey();
            // The hive and registry view come from ObvilixAgentRegKey, so 32- and 64-bit processes
            // see the same key.
            using (RegistryKey baseReg = RegistryKey.OpenBaseKey(obvilixAgentRegKey.GetHive(), obvilixAgentRegKey.GetView()))
            {
                // Only when this base key is open is anything else attempted; otherwise the method
                // simply logs its end.
                if (baseReg != null)
                {
                    // Opened writable because the product subkey and its children may need to be
                    // created beneath it.
                    using (RegistryKey obvilixReg = baseReg.OpenSubKey(obvilixAgentRegKey.GetKey(), true))
                    {
                        if (obvilixReg != null)
                        {
                            // Checks by name before creating so an existing product key and its
                            // values are left alone.
                            if (!obvilixReg.GetSubKeyNames().Contains(WmiGlobals.ProductName))
                            {
                                _logger.LogInformation($"{MethodBase.GetCurrentMethod().Name}() Creating {WmiGlobals.ProductName} registry key.");
                                // CreateSubKey returns an open handle; the empty using disposes it
                                // right away because the key is reopened on the next line.
                                using (obvilixReg.CreateSubKey(WmiGlobals.ProductName)) { }
                            }

                            // Reopened writable since every section below adds subkeys or values
                            // to it.
                            using (RegistryKey endpointInsightsReg = obvilixReg.OpenSubKey(WmiGlobals.ProductName, true))
                            {
                                if (endpointInsightsReg != null)
                                {
                                    // The setting is a semicolon-separated string, e.g.
                                    // "alice;bob" becomes the two-element array {"alice","bob"}; a
                                    // missing setting gives null, which the next line turns into
                                    // an empty array so an empty multi-string is written instead
                                    // of failing.
                                    string[] wellKnownUserNames = ConfigurationManager.AppSettings[ComputerUtils.WellKnownUsersRegName]?.Split(';');
                                    wellKnownUserNames = wellKnownUserNames ?? new string[] { };
                                    // The user and group lists are rewritten on every start, so
                                    // configuration changes always take effect.
                                    endpointInsightsReg.SetValue(ComputerUtils.WellKnownUsersRegName, wellKnownUserNames, RegistryValueKind.MultiString);

                                    // Same rules as the user list: split on ';', empty array when
                                    // the setting is missing, and overwritten on each start.
                                    string[] wellKnownUserGroups = ConfigurationManager.AppSettings[ComputerUtils.WellKnownGroupsRegName]?.Split(';');
                                    wellKnownUserGroups = wellKnownUserGroups ?? new string[] { };
                                    endpointInsightsReg.SetValue(ComputerUtils.WellKnownGroupsRegName, wellKnownUserGroups, RegistryValueKind.MultiString);

                                    // Written only when absent, so a verbose-logging switch set by
                                    // hand on the machine is kept.
                                    if (!endpointInsightsReg.GetValueNames().Contains(WmiGlobals.EIVerboseLoggingRegName))
                                    {
                                        endpointInsightsReg.SetValue(WmiGlobals.EIVerboseLoggingRegName, WmiGlobals.EIVerboseLoggingRegDefault, RegistryValueKind.DWord);
                                    }

                                    // Module flags live in their own subkey, created the same way
                                    // as the product key.
                                    if (!endpointInsightsReg.GetSubKeyNames().Contains(WmiGlobals.ModulesRegName))
                                    {
                                        _logger.LogInformation($"{MethodBase.GetCurrentMethod().Name}() Creating {WmiGlobals.ModulesRegName} registry key.");
                                        using (endpointInsightsReg.CreateSubKey(WmiGlobals.ModulesRegName)) { }
                                    }
                                    using (RegistryKey obvilixModules = endpointInsightsReg.OpenSubKey(WmiGlobals.ModulesRegName, true))
                                    {
                                        if (obvilixModules != null)
                                        {
                                            // Each name of the enum becomes a value set to true,
                                            // which the DWord kind stores as 1. These are written
                                            // every start, so any module turned off by hand is
                                            // switched back on.
                                            foreach (string name in Enum.GetNames(typeof(EndpointInsightsModuleType)))
                                            {
                                                obvilixModules.SetValue(name, true, RegistryValueKind.DWord);
                                            }
                                            // User module names go into the same key as the module
                                            // names above; a name present in both enums ends up as
                                            // one value.
                                            foreach (string name in Enum.GetNames(typeof(EndpointInsightsUserModuleType)))
                                            {
                                                obvilixModules.SetValue(name, true, RegistryValueKind.DWord);
                                            }
                                        }
                                        else
                                        {
                                            _logger.LogWarning($"{MethodBase.GetCurrentMethod().Name}" +
                                                $": Failed to create Endpoint Insights Modules registry key: {WmiGlobals.ModulesRegKey}");
                                        }
                                    }

                                    // Monitor settings subkey, created only if missing.
                                    if (!endpointInsightsReg.GetSubKeyNames().Contains(MonitorUtils.RegistryName))
                                    {
                                        _logger.LogInformation($"{MethodBase.GetCurrentMethod().Name}() Creating {MonitorUtils.RegistryName} registry key.");
                                        using (endpointInsightsReg.CreateSubKey(MonitorUtils.RegistryName)) { }
                                    }
                                    using (RegistryKey monitorKey = endpointInsightsReg.OpenSubKey(MonitorUtils.RegistryName, true))
                                    {
                                        if (monitorKey != null)
                                        {
                                            // Value names are read once, so each of the three
                                            // defaults below is added only if that single value is
                                            // missing and the others are left as found.
                                            string[] monitorValues = monitorKey.GetValueNames();
                                            if (!monitorValues.Contains(MonitorUtils.ActiveMonitorFilterRegName))
                                            {
                                                // No value kind is given here, so the registry type
                                                // comes from the runtime type of the default.
                                                monitorKey.SetValue(MonitorUtils.ActiveMonitorFilterRegName, MonitorUtils.ActiveMonitorFilterRegDefault);
                                            }
                                            if (!monitorValues.Contains(MonitorUtils.IncludeDefaultIncludedRegName))
                                            {
                                                monitorKey.SetValue(MonitorUtils.IncludeDefaultIncludedRegName, MonitorUtils.IncludedDefaultRegDefault, RegistryValueKind.DWord);
                                            }
                                            if (!monitorValues.Contains(MonitorUtils.SwapSerialRegName))
                                            {
                                                monitorKey.SetValue(MonitorUtils.SwapSerialRegName, MonitorUtils.SwapSerialRegDefault, RegistryValueKind.DWord);
                                            }
                                        }
                                        else
                                        {
                                            _logger.LogWarning($"{MethodBase.GetCurrentMethod().Name}" +
                                                $": Failed to create Endpoint Insights Monitor registry key: {MonitorUtils.RegistryName}");
                                        }
                                    }

                                    // Task settings subkey, created only if missing.
                                    if (!endpointInsightsReg.GetSubKeyNames().Contains(WmiGlobals.EITaskInfoRegName))
                                    {
                                        _logger.LogInformation($"{MethodBase.GetCurrentMethod().Name}() Creating {WmiGlobals.EITaskInfoRegName} registry key.");
                                        using (endpointInsightsReg.CreateSubKey(WmiGlobals.EITaskInfoRegName)) { }
                                    }
                                    using (RegistryKey taskInfoKey = endpointInsightsReg.OpenSubKey(WmiGlobals.EITaskInfoRegName, true))
                                    {
                                        if (taskInfoKey != null)
                                        {
                                            // As with the monitor key, each setting below is
                                            // written only when its name is not already present.
                                            string[] taskInfoValueNames = taskInfoKey.GetValueNames();
                                            if (!taskInfoValueNames.Contains(WmiGlobals.EITaskInfoCleanUpRegName))
                                            {
                                                // Convert.ToInt32 returns 0 for a missing (null)
                                                // setting, and 0 is then replaced by the built-in
                                                // default; e.g. no setting gives the default, "14"
                                                // gives 14. An explicit "0" also falls back to the
                                                // default. A non-numeric setting throws
                                                // FormatException, which leaves this method and,
                                                // through Start's catch, skips the namespace step.
                                                int intSetting = Convert.ToInt32(ConfigurationManager.AppSettings[WmiGlobals.EITaskInfoCleanUpRegName]);
                                                intSetting = (intSetting == 0) ? WmiGlobals.EITaskInfoCleanUpRegDefault : intSetting;
                                                taskInfoKey.SetValue(WmiGlobals.EITaskInfoCleanUpRegName, intSetting, RegistryValueKind.DWord);
                                            }
                                            // Install flag has no configuration override; only the
                                            // built-in default is used.
                                            if (!taskInfoValueNames.Contains(WmiGlobals.EITaskInfoInstallRegName))
                                            {
                                                bool boolSetting = WmiGlobals.EITaskInfoInstallRegDefault;
                                                taskInfoKey.SetValue(WmiGlobals.EITaskInfoInstallRegName, boolSetting, RegistryValueKind.DWord);
                                            }
                                            if (!taskInfoValueNames.Contains(WmiGlobals.EITaskInfoUserRegName))
                                            {
                                                // A missing or empty setting falls back to the
                                                // built-in default user; any other text is stored as
                                                // a plain string.
                                                string strSetting = ConfigurationManager.AppSettings[WmiGlobals.EITaskInfoUserRegName]?.ToString();
                                                strSetting = string.IsNullOrEmpty(strSetting) ? WmiGlobals.EITaskInfoUserRegDefault : strSetting;
                                                taskInfoKey.SetValue(WmiGlobals.EITaskInfoUserRegName, strSetting, RegistryValueKind.String);
                                            }
                                        }
                                        else
                                        {
                                            _logger.LogWarning($"{MethodBase.GetCurrentMethod().Name}" +
                                                $": Failed to create Endpoint Insights Tasks registry key: {WmiGlobals.EITaskInfoRegName}");
                                        }
                                    }

                                    // Inventory reset subkey, created only if missing; it holds
                                    // three groups of four values each.
                                    if (!endpointInsightsReg.GetSubKeyNames().Contains(WmiGlobals.EIInventoryResetRegName))
                                    {
                                        _logger.LogInformation($"{MethodBase.GetCurrentMethod().Name}() Creating {WmiGlobals.EIInventoryResetRegName} registry key.");
                                        using (endpointInsightsReg.CreateSubKey(WmiGlobals.EIInventoryResetRegName)) { }
                                    }
                                    using (RegistryKey inventoryResetKey = endpointInsightsReg.OpenSubKey(WmiGlobals.EIInventoryResetRegName, true))
                                    {
                                        if (inventoryResetKey != null)
                                        {
                                            // Each group (hardware inventory, software inventory,
                                            // software updates) has an enabled flag, a day count,
                                            // a force flag and a force-now flag. Only the day
                                            // counts can come from configuration; the flags use
                                            // built-in defaults. All of them are written only when
                                            // absent.
                                            string[] inventoryResetValueNames = inventoryResetKey.GetValueNames();
                                            if (!inventoryResetValueNames.Contains(WmiGlobals.EIInventoryResetHInvEnabledRegName))
                                            {
                                                bool boolSetting = WmiGlobals.EIInventoryResetHInvEnabledRegDefault;
                                                inventoryResetKey.SetValue(WmiGlobals.EIInventoryResetHInvEnabledRegName, boolSetting, RegistryValueKind.DWord);
                                            }
                                            // Day count follows the same rule as the cleanup
                                            // interval: missing or 0 gives the default,
                                            // non-numeric throws.
                                            if (!inventoryResetValueNames.Contains(WmiGlobals.EIInventoryResetHInvDaysRegName))
                                            {
                                                int intSetting = Convert.ToInt32(ConfigurationManager.AppSettings[WmiGlobals.EIInventoryResetHInvDaysRegName]);
                                                intSetting = (intSetting == 0) ? WmiGlobals.EIInventoryResetHInvDaysRegDefault : intSetting;
                                                inventoryResetKey.SetValue(WmiGlobals.EIInventoryResetHInvDaysRegName, intSetting, RegistryValueKind.DWord);
                                            }
                                            if (!inventoryResetValueNames.Contains(WmiGlobals.EIInventoryResetHInvForceRegName))
                                            {
                                                bool boolSetting = WmiGlobals.EIInventoryResetHInvForceRegDefault;
                                                inventoryResetKey.SetValue(WmiGlobals.EIInventoryResetHInvForceRegName, boolSetting, RegistryValueKind.DWord);
                                            }
                                            if (!inventoryResetValueNames.Contains(WmiGlobals.EIInventoryResetHInvForceNowRegName))
                                            {
                                                bool boolSetting = WmiGlobals.EIInventoryResetHInvForceNowRegDefault;
                                                inventoryResetKey.SetValue(WmiGlobals.EIInventoryResetHInvForceNowRegName, boolSetting, RegistryValueKind.DWord);
                                            }
                                            if (!inventoryResetValueNames.Contains(WmiGlobals.EIInventoryResetSInvEnabledRegName))
                                            {
                                                bool boolSetting = WmiGlobals.EIInventoryResetSInvEnabledRegDefault;
                                                inventoryResetKey.SetValue(WmiGlobals.EIInventoryResetSInvEnabledRegName, boolSetting, RegistryValueKind.DWord);
                                            }
                                            if (!inventoryResetValueNames.Contains(WmiGlobals.EIInventoryResetSInvDaysRegName))
                                            {
                                                int intSetting = Convert.ToInt32(ConfigurationManager.AppSettings[WmiGlobals.EIInventoryResetSInvDaysRegName]);
                                                intSetting = (intSetting == 0) ? WmiGlobals.EIInventoryResetSInvDaysRegDefault : intSetting;
                                                inventoryResetKey.SetValue(WmiGlobals.EIInventoryResetSInvDaysRegName, intSetting, RegistryValueKind.DWord);
                                            }
                                            if (!inventoryResetValueNames.Contains(WmiGlobals.EIInventoryResetSInvForceRegName))
                                            {
                                                bool boolSetting = WmiGlobals.EIInventoryResetSInvForceRegDefault;
                                                inventoryResetKey.SetValue(WmiGlobals.EIInventoryResetSInvForceRegName, boolSetting, RegistryValueKind.DWord);
                                            }
                                            if (!inventoryResetValueNames.Contains(WmiGlobals.EIInventoryResetSInvForceNowRegName))
                                            {
                                                bool boolSetting = WmiGlobals.EIInventoryResetSInvForceNowRegDefault;
                                                inventoryResetKey.SetValue(WmiGlobals.EIInventoryResetSInvForceNowRegName, boolSetting, RegistryValueKind.DWord);
                                            }
                                            if (!inventoryResetValueNames.Contains(WmiGlobals.EIInventoryResetSUEnabledRegName))
                                            {
                                                bool boolSetting = WmiGlobals.EIInventoryResetSUEnabledRegDefault;
                                                inventoryResetKey.SetValue(WmiGlobals.EIInventoryResetSUEnabledRegName, boolSetting, RegistryValueKind.DWord);
                                            }
                                            if (!inventoryResetValueNames.Contains(WmiGlobals.EIInventoryResetSUDaysRegName))
                                            {
                                                int intSetting = Convert.ToInt32(ConfigurationManager.AppSettings[WmiGlobals.EIInventoryResetSUDaysRegName]);
                                                intSetting = (intSetting == 0) ? WmiGlobals.EIInventoryResetSUDaysRegDefault : intSetting;
                                                inventoryResetKey.SetValue(WmiGlobals.EIInventoryResetSUDaysRegName, intSetting, RegistryValueKind.DWord);
                                            }
                                            if (!inventoryResetValueNames.Contains(WmiGlobals.EIInventoryResetSUForceRegName))
                                            {
                                                bool boolSetting = WmiGlobals.EIInventoryResetSUForceRegDefault;
                                                inventoryResetKey.SetValue(WmiGlobals.EIInventoryResetSUForceRegName, boolSetting, RegistryValueKind.DWord);
                                            }
                                            if (!inventoryResetValueNames.Contains(WmiGlobals.EIInventoryResetSUForceNowRegName))
                                            {
                                                bool boolSetting = WmiGlobals.EIInventoryResetSUForceNowRegDefault;
                                                inventoryResetKey.SetValue(WmiGlobals.EIInventoryResetSUForceNowRegName, boolSetting, RegistryValueKind.DWord);
                                            }
                                        }
                                        else
                                        {
                                            _logger.LogWarning($"{MethodBase.GetCurrentMethod().Name}" +
                                                $": Failed to create Endpoint Insights Inventory Reset registry key: {WmiGlobals.EIInventoryResetRegName}");
                                        }
                                    }

                                }
                                else
                                {
                                    _logger.LogWarning($"{MethodBase.GetCurrentMethod().Name}" +
                                        $": Failed to create Endpoint Insights base registry key: {WmiGlobals.EIRegKey}");
                                }
                            }
                        }
                        else
                        {
                            _logger.LogWarning($"{MethodBase.GetCurrentMethod().Name}" +
                                $": Failed to open the base Obvilix Agent base registry key: {obvilixAgentRegKey.GetKey()}");
                        }
                    }
                }
            }

            _logger.LogDebug($"{MethodBase.GetCurrentMethod().Name}() End.");
        }

        /// <summary>
        /// Runs the four namespace checks one after another; each awaits its own work, so a
        /// provider that is slow to reach the GAC delays the checks after it.
        /// </summary>
        private async Task VerifyEndpointInsightsNamespaces()
        {
            _logger.LogDebug($"VerifyObvilixAgentNamespaces() - Start.");

            // The root Obvilix namespace must exist first, because every other namespace below is
            // created beneath its path.
            await VerifyNamespace(WmiGlobals.rootNamespace, WmiGlobals.ObvilixRootNamespaceName);

            _logger.LogDebug($"VerifyObvilixAgentNamespaces() Verifying other namespaces.");
            // Computer and monitor namespaces are produced by their provider assemblies, so name
            // and token are passed to locate, install and load each one.
            await VerifyNamespace(WmiGlobals.ObvilixRootNamespacePath, ComputerUtils.NamespaceName,
                obvilixAgentComputerAssemblyName, obvilixAgentComputerAssemblyToken);
            await VerifyNamespace(WmiGlobals.ObvilixRootNamespacePath, MonitorUtils.NamespaceName,
                obvilixAgentMonitorAssemblyName, obvilixAgentMonitorAssemblyToken);
            // No assembly is given, so this namespace is created directly through WMI instead of
            // through a provider.
            await VerifyNamespace(WmiGlobals.ObvilixRootNamespacePath, UserUtils.NamespaceName);

            _logger.LogDebug($"VerifyObvilixAgentNamespaces() - End.");
        }

        /// <summary>
        /// Ensures one namespace under namespaceRoot exists and then applies access permissions to
        /// it. If it is missing, it is created either by registering the provider assembly or
        /// directly, and then checked again. Permissions are reapplied on every run whenever the
        /// namespace exists, even if it was already there.
        /// </summary>
        private async Task VerifyNamespace(string namespaceRoot, string namespaceName, string assemblyName = null, string assemblyPublicToken = null)
        {
            _logger.LogDebug("VerifyNamespace({0},{1},{2},{3}) - Start.", namespaceRoot, namespaceName, assemblyName, assemblyPublicToken);
            // Exactly one of the two being empty is rejected, e.g. a name with a null token gives
            // true ^ false = true, so the method returns without touching WMI.
            if (string.IsNullOrEmpty(assemblyName) ^ string.IsNullOrEmpty(assemblyPublicToken))
            {
                _logger.LogError($"VerifyNamespace() You must provide both or neither assemblyName and assemblyPublicToken parameters.");
                return;
            }

            // Starts false so that a failed existence check is treated as "missing" and creation
            // is attempted.
            bool namespaceExists = false;
            try
            {
                // A throwing check is logged and the flow carries on into the creation branch.
                namespaceExists = WmiOps.WmiNamespaceExists(namespaceRoot, namespaceName);
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"VerifyNamespace() Failed to verify {namespaceName} namespace.");
            }

            if (namespaceExists == false)
            {
                _logger.LogInformation($"VerifyNamespace() {namespaceName} namespace not found.");
                // With an assembly, the namespace is expected to appear as a result of installing
                // and loading that provider, not from a direct create call.
                if (!string.IsNullOrEmpty(assemblyName))
                {
                    try
                    {
                        // This call can wait up to its timeout for the assembly to show up in the
                        // GAC before returning; null means it never did or could not be loaded.
                        Assembly providerAssembly = await LoadAssemblyAsync(assemblyName, assemblyPublicToken);
                        if (providerAssembly != null)
                        {
                            RegisterProvider(Path.Combine(namespaceRoot, namespaceName), providerAssembly);
                        }
                        else
                        {
                            _logger.LogError($"VerifyNamespace() Failed to find and load {assemblyName} assembly.");
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, $"VerifyNamespace() Failed to register {assemblyName} assembly.");
                    }
                }
                else
                {
                    // Direct creation is used only when no provider assembly was supplied.
                    try
                    {
                        WmiOps.CreateWmiNamespace(namespaceRoot, namespaceName);
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, $"VerifyNamespace() Failed to create {namespaceName} namespace.");
                    }
                }

                try
                {
                    // Checked again because neither creation path reports success itself; this
                    // result decides whether permissions are applied.
                    namespaceExists = WmiOps.WmiNamespaceExists(namespaceRoot, namespaceName);
                }
                catch (Exception e)
                {
                    _logger.LogError(e, $"VerifyNamespace() Failed to verify {namespaceName} namespace was created.");
                }

                if (!namespaceExists)
                {
                    _logger.LogError($"VerifyNamespace() The provider failed to register {namespaceName} namespace.");
                }
                else
                {
                    _logger.LogInformation($"VerifyNamespace() Successfully verified the {namespaceName} namespace.");
                }
            }
            // Reached both when the namespace already existed and when it was just created; a
            // failed creation skips permissions.
            if (namespaceExists)
            {
                try
                {
                    // The combined path, e.g. root "root\\X" and name "Y" gives "root\\X\\Y" on
                    // Windows. The SID list is rebuilt on each call.
                    WmiOps.SetWmiNamespaceSecurityPermissions(Path.Combine(namespaceRoot, namespaceName), LoadProviderPermissions().ToArray());
                    _logger.LogInformation($"VerifyNamespace() Successfully verified the {namespaceName} namespace permissions.");
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, $"VerifyNamespace() Failed to add permissions to the {namespaceName} namespace.");
                }
            }

            _logger.LogDebug("VerifyNamespace({0},{1},{2},{3}) - End.", namespaceRoot, namespaceName, assemblyName, assemblyPublicToken);
        }

        /// <summary>
        /// Resolves the fixed group list to SIDs for the namespace permissions. Names that cannot
        /// be resolved are logged and skipped, so the list may be empty; it is still handed on to
        /// the permission call.
        /// </summary>
        private List<string> LoadProviderPermissions()
        {
            _logger.LogDebug($"{MethodBase.GetCurrentMethod().Name}() Start.");

            // A single built-in group name, so in practice the result holds at most one SID.
            List<string> groupUserNames = new List<string>
            {
                "Authenticated Users"
            };

            List<string> returnList = new List<string>();
            foreach (string user in groupUserNames)
            {
                _logger.LogDebug($"{MethodBase.GetCurrentMethod().Name}() Adding permissions to {ComputerUtils.NamespaceName} for user '{user}'.");
                try
                {
                    // Both an empty result and an exception count as failure for this name and
                    // only produce a log entry.
                    string currentSid = WmiOps.GetSIDFromUser(user);
                    if (!string.IsNullOrEmpty(currentSid))
                    {
                        returnList.Add(currentSid);
                    }
                    else
                    {
                        _logger.LogError($"{MethodBase.GetCurrentMethod().Name}() Failed to get SID for '{user}'.");
                    }
                }
                catch
                {
                    _logger.LogError($"{MethodBase.GetCurrentMethod().Name}() Failed to get SID for '{user}'.");
                }
            }
            _logger.LogDebug($"{MethodBase.GetCurrentMethod().Name}() End.");

            return returnList;
        }

        /// <summary>
        /// Installs the provider assembly and then asks WMI to load it into the given namespace.
        /// The two steps are in separate try blocks, so the load is attempted even when the install
        /// throws.
        /// </summary>
        private void RegisterProvider(string wmiNamespace, Assembly assembly)
        {
            if (assembly == null) return;

            _logger.LogDebug(MethodBase.GetCurrentMethod().Name + "({0}) - Start.", assembly.FullName);

            // Shared by Install and Commit; the installer framework records state in it during
            // Install and reads it back in Commit.
            IDictionary savedState = new Hashtable();

            try
            {
                // Runs the installer classes found in the assembly; a null command line means no
                // extra install arguments.
                using (AssemblyInstaller ai = new AssemblyInstaller(assembly, null))
                {
                    // Gives this install its own install context rather than reusing an existing
                    // one.
                    ai.UseNewContext = true;
                    ai.Install(savedState);
                    // Commit finalizes the installation using the state Install recorded; it is
                    // only reached if Install did not throw.
                    ai.Commit(savedState);
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"{MethodBase.GetCurrentMethod().Name}() Failed to register provider assembly: {assembly.FullName}");
            }

            // Second step: the Load method of the Msft_Providers class in ROOT\CIMV2 is invoked
            // with the namespace and the provider's full assembly name.
            try
            {
                string scope = "ROOT\\CIMV2";
                string path = "Msft_Providers";

                string methodName = "Load";
                using (ManagementBaseObject methodParams = WmiOps.GetMethodParameters(scope, path, methodName))
                {
                    foreach (PropertyData param in methodParams.Properties)
                    {
                        _logger.LogDebug($"RegisterProvider() Method ({methodName}) property: {param.Name}");
                    }
                    // The full name includes version, culture and public key token, so the exact
                    // assembly found in the GAC is the one named.
                    methodParams.SetPropertyValue("Namespace", wmiNamespace);
                    methodParams.SetPropertyValue("provider", assembly.FullName);

                    _logger.LogDebug($"RegisterProvider() Set properties.");

                    // The method's return object is not inspected; it is disposed at once, and
                    // only an exception counts as failure.
                    using (ManagementBaseObject methodRes = WmiOps.InvokeMethod(scope, path, methodName, methodParams)) { }
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"{MethodBase.GetCurrentMethod().Name}() Failed to load provider assembly ({assembly.FullName}) for namespace ({wmiNamespace}).");
            }

            _logger.LogDebug(MethodBase.GetCurrentMethod().Name + "({0}) - End.", assembly.FullName);
        }

        /// <summary>
        /// Polls the GAC folder for the named assembly and returns a loaded copy, or null on bad
        /// input, timeout or load failure. With the default timeout of 1,800,000 ms (30 minutes), a
        /// first wait of 5 s and 30 s between scans, that is about 60 scans, at 0 s, 30 s, ... 1770
        /// s from the start time, before giving up.
        /// </summary>
        private async Task<Assembly> LoadAssemblyAsync(string assemblyName, string assemblyToken = "", int timeout = 1800000)
        {
            _logger.LogDebug("LoadAssemblyAsync({0},{1}) - Start.", assemblyName, assemblyToken);

            if (string.IsNullOrEmpty(assemblyName))
            {
                _logger.LogError("LoadAssemblyAsync({0},{1}) - assemblyName must not be null.", assemblyName, assemblyToken);
                return null;
            }

            // A short first wait before any scan; it is not counted in the timeout because the
            // start time is taken afterwards.
            await Task.Delay(5000);

            // assembly files will be written to C:\Windows\Microsoft.NET\assembly\GAC_MSIL\{assemblyName}\*
            DirectoryInfo assemblyDirectory = new DirectoryInfo(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.Windows),
                @"Microsoft.NET\assembly\GAC_MSIL",
                assemblyName));

            // Measured with the local clock after the first delay; the check at the top of each
            // loop ends the wait once the elapsed time reaches the timeout.
            DateTime startTime = DateTime.Now;
            Assembly providerAssembly;
            // Leaves only by returning null on timeout or by breaking once a candidate is found,
            // whether or not the final load succeeds.
            while (true)
            {
                if (DateTime.Now - startTime >= TimeSpan.FromMilliseconds(timeout))
                {
                    _logger.LogWarning("LoadAssemblyAsync({0},{1}) Timeout Reached.", assemblyName, assemblyToken);
                    return null;
                }

                // A missing folder just means the assembly is not installed yet; the loop waits
                // and checks again.
                if (assemblyDirectory.Exists)
                {
                    Assembly foundAssembly = null;
                    try
                    {
                        // use Reflection to really make sure publicKeyToken is right
                        // recursive in case we have more than one assembly for some reason
                        foreach (FileInfo dllFile in assemblyDirectory.GetFiles("*.dll", SearchOption.AllDirectories))
                        {
                            // Reflection-only loading lets the name, version and token be read
                            // without running the file's code.
                            Assembly dll = Assembly.ReflectionOnlyLoadFrom(dllFile.FullName);
                            // A file is only considered if nothing has been chosen yet or it is
                            // newer, so the highest matching version wins. For example, with 1.0
                            // and 2.0 both matching, 2.0 is kept whichever is seen first; a newer
                            // file with a wrong token is ignored and the older match stays.
                            if (foundAssembly == null || dll.GetName().Version > foundAssembly.GetName().Version)
                            {
                                if (string.IsNullOrEmpty(assemblyToken))
                                {
                                    foundAssembly = dll;
                                }
                                else
                                {
                                    // Compares with the same dash-separated text layout as the
                                    // token fields.
                                    if (BitConverter.ToString(dll.GetName().GetPublicKeyToken()) == assemblyToken)
                                    {
                                        foundAssembly = dll;
                                    }
                                }
                            }
                        }
                    }
                    catch { }

                    // Any exception during the scan ends the loop early, but a match found before
                    // it is still used; no match means waiting and scanning again.
                    if (foundAssembly != null)
                    {
                        try
                        {
                            // Loads the chosen assembly by its full name for normal execution,
                            // because the reflection-only copy cannot be run or installed.
                            providerAssembly = Assembly.Load(foundAssembly.GetName());
                        }
                        catch (Exception ex)
                        {
                            _logger.LogError(ex, "LoadAssemblyAsync() Failed to load assembly: " + assemblyName);
                            providerAssembly = null;
                        }
                        break;
                    }
                }

                // Waits between scans so the GAC folder is checked twice a minute rather than in a
                // busy loop.
                await Task.Delay(30000);
            }

            // Holds the loaded assembly, or null if the final load threw.
            return providerAssembly;
        }
    }
}
