/*
 * Publishes six WMI classes (ODBC data sources, ODBC drivers, TLS protocol settings, PowerShell,
 * .NET versions and EI_WIRE_SN tags) through System.Management.Instrumentation. Each class follows
 * the same pattern: a static constructor hooks assembly resolution, key and probe properties
 * define the WMI schema, a constructor copies values in, and a static enumerator builds the
 * instances. Each enumerator runs under the current Windows identity, calls Program.Main as a
 * setup step, and on a zero return code looks up its WMI class into the shared
 * EI_Plus.endpointInsightsScopeClasses dictionary. It then calls EI_Plus.PopulateModuleClass and
 * copies the matching EI_Plus list into its results before creating the registry entry. A nonzero
 * setup code yields a single "Error" instance instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Instrumentation;
using System.Security.Principal;
using Obvilix.Agent.EndpointInsights.WmiUtilities;
using System.Collections;
using System.Security.Cryptography.X509Certificates;

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    /// <summary>
    /// Exposes one WMI instance per entry of EI_Plus.ODBCInstances. Name, UserName and BitType are
    /// all keys, so two data sources that differ only in user or bit type remain separate
    /// instances.
    /// </summary>
    [ManagementEntity(Name = "EI_ODBC")]
    public class EI_ODBC
    {
        /// <summary>
        /// Runs once, before the first use of the type. It adds AssemblyResolver.LoadFromAppFolder
        /// to the domain's AssemblyResolve event, so that assembly loads the runtime cannot satisfy
        /// go to that handler before the enumerator body touches any other type.
        /// </summary>
        static EI_ODBC()
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver.LoadFromAppFolder);
        }

        [ManagementKey]
        public string Name { get; set; }
        [ManagementKey]
        public string UserName { get; set; }
        [ManagementKey]
        public string BitType { get; set; }
        [ManagementProbe]
        public string ClientCertificate { get; set; }
        [ManagementProbe]
        public string Database { get; set; }
        [ManagementProbe]
        public string Description { get; set; }
        [ManagementProbe]
        public string Driver { get; set; }
        [ManagementProbe]
        public string Encrypt { get; set; }
        [ManagementProbe]
        public string KeystoreAuthentication { get; set; }
        [ManagementProbe]
        public string KeystoreLocation { get; set; }
        [ManagementProbe]
        public string KeystorePrincipalId { get; set; }
        [ManagementProbe]
        public string KeystoreSecret { get; set; }
        [ManagementProbe]
        public string Server { get; set; }
        [ManagementProbe]
        public string TrustedConnection { get; set; }
        [ManagementProbe]
        public string TrustServerCertificate { get; set; }
        
        /// <summary>
        /// The parameter order is name, user, bit type, then the probe values, even though BitType
        /// is assigned last. All parameters are strings, so the compiler cannot catch a swapped
        /// argument at the call site.
        /// </summary>
        public EI_ODBC(string sName, string sUserName, string sBitType, string sCCert, string sDB, string sDesc, string sDriver, string sEncrypt, string sKeyAuth, string sKeyLoc, string sKeyID, string sKeySecret, string sServer, string sTConnect, string sTSC) {
            Name = sName;
            Description = sDesc;
            UserName = sUserName;
            ClientCertificate = sCCert;
            Database = sDB;
            Driver = sDriver;
            Encrypt = sEncrypt;
            KeystoreAuthentication = sKeyAuth;
            KeystoreLocation = sKeyLoc;
            KeystorePrincipalId = sKeyID;
            KeystoreSecret = sKeySecret;
            Server = sServer;
            TrustedConnection = sTConnect;
            TrustServerCertificate = sTSC;
            BitType = sBitType;
        }

        /// <summary>
        /// This is the method WMI calls to list instances. It fills a complete list before
        /// returning rather than yielding lazily, so all collection happens inside the impersonated
        /// block.
        /// </summary>
        [ManagementEnumerator]
        public static IEnumerable GetODBCDetails()
        {
            // The list is declared outside the lambda so the lambda can add to it and the method
            // can return it after impersonation ends.
            List<EI_ODBC> results = new List<EI_ODBC>();
            // RunImpersonated runs the action synchronously, so disposing the identity at the end
            // of this block happens only after collection is finished.
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                WindowsIdentity.RunImpersonated(
                identity.AccessToken, () =>
                {

                    // This is set before any logging, so every line that follows, including the
                    // setup return code, is tagged with this class's name.
                    Logger.Component = "EI_ODBC";
                    // The setup result gates everything that follows. Only 0 leads to collection;
                    // any other value produces the single "Error" instance.
                    int rCode = Program.Main();
                    Logger.AddLine("Return Code from setup: " + rCode, 1);
                    if (rCode == 0)
                    {
                        Logger.AddLine("================", 1);
                        Logger.AddLine("Beginning Data Collection for EI_ODBC.", 1);
                        // When the module flag is false, the class lookup, population and copy are
                        // all skipped. The result is an empty list, but the registry entry and log
                        // outro still run.
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_MODULE_ODBC])
                        {
                            try
                            {
                                // A failed lookup is logged with level 3 instead of the 1 used for
                                // progress lines and is not rethrown, so PopulateModuleClass still
                                // runs afterwards.
                                EI_Plus.endpointInsightsScopeClasses["EI_ODBC"] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_ODBC");
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine("Failed to get EI_ODBC class:" + ex.Message, 3);
                            }
                            // The copy loop below reads EI_Plus.ODBCInstances after this call
                            // returns.
                            EI_Plus.PopulateModuleClass(EndpointInsightsModuleType.EI_MODULE_ODBC);
                        }
                        // The flag is read a second time after population, so the copy step
                        // follows whatever value the flag holds at that point.
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_MODULE_ODBC])
                        {
                            Logger.AddLine("--------", 1);
                            var odbcScopePath = EI_Plus.endpointInsightsScopeClasses["EI_ODBC"];
                            Logger.AddLine("Writing new EI_ODBC instances.", 1);
                            // Entries are copied one by one in list order. An empty list leaves
                            // results empty without producing the error row.
                            for (int i = 0; i < EI_Plus.ODBCInstances.Count; i++) {
                                // Arguments follow the constructor's order: Name, UserName and
                                // BitType first, then ClientCertificate through
                                // TrustServerCertificate.
                                results.Add(new EI_ODBC(EI_Plus.ODBCInstances[i].Name, EI_Plus.ODBCInstances[i].UserName, EI_Plus.ODBCInstances[i].BitType, EI_Plus.ODBCInstances[i].ClientCertificate, EI_Plus.ODBCInstances[i].Database, EI_Plus.ODBCInstances[i].Description, EI_Plus.ODBCInstances[i].Driver, EI_Plus.ODBCInstances[i].Encrypt, EI_Plus.ODBCInstances[i].KeystoreAuthentication, EI_Plus.ODBCInstances[i].KeystoreLocation, EI_Plus.ODBCInstances[i].KeystorePrincipalId, EI_Plus.ODBCInstances[i].KeystoreSecret, EI_Plus.ODBCInstances[i].Server, EI_Plus.ODBCInstances[i].TrustedConnection, EI_Plus.ODBCInstances[i].TrustServerCertificate));
                            }
                        }
                        Logger.AddLine("Creating registry entry", 1);
                        // This is reached only on the zero-return path, whether or not the module
                        // flag allowed collection.
                        Program.CreateRegistryEntry();
                        Logger.AddLogOutro();
                    }
                    else
                    {
                        // The sentinel puts "Error" in Name and leaves every other field,
                        // including the UserName and BitType keys, as an empty string.
                        results.Add(new EI_ODBC("Error", "", "", "", "", "", "",  "", "", "", "", "", "", "", ""));
                    }


                }
                );
            }
            // The list holds either the copied instances, nothing, or the single "Error" row,
            // depending on the setup code and the module flag.
            return results;
        }
    }

    /// <summary>
    /// Exposes one WMI instance per entry of EI_Plus.ODBCDriversInstances, keyed by DriverName,
    /// UserName and BitType together.
    /// </summary>
    [ManagementEntity(Name = "EI_ODBCDrivers")]
    public class EI_ODBCDrivers
    {
        /// <summary>
        /// Registers the same assembly resolver as the other classes, once, on the first use of
        /// this type.
        /// </summary>
        static EI_ODBCDrivers()
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver.LoadFromAppFolder);
        }

        [ManagementKey]
        public string DriverName { get; set; }
        [ManagementKey]
        public string UserName { get; set; }
        [ManagementKey]
        public string BitType { get; set; }
        [ManagementProbe]
        public string APILevel { get; set; }
        [ManagementProbe]
        public string ConnectedFunctions { get; set; }
        [ManagementProbe]
        public string CPTimeout { get; set; }
        [ManagementProbe]
        public string Driver { get; set; }
        [ManagementProbe]
        public string DriverODBCVer { get; set; }
        [ManagementProbe]
        public string FileUsage { get; set; }
        [ManagementProbe]
        public string Setup { get; set; }
        [ManagementProbe]
        public string SQLLevel { get; set; }
        [ManagementProbe]
        public string UsageCount { get; set; }

        /// <summary>
        /// SQLLevel has no parameter here, so it stays null unless the caller sets it afterwards.
        /// BitType is the third argument even though it is assigned last.
        /// </summary>
        public EI_ODBCDrivers(string sDName, string sUName, string sBitType, string sAPI, string sCFunc, string sCP, string sDriver, string sDODBC, string sUsage, string sSetup, string sUsageCt) {
            DriverName = sDName;
            UserName = sUName;
            APILevel = sAPI;
            ConnectedFunctions = sCFunc;
            CPTimeout = sCP;
            Driver = sDriver;
            DriverODBCVer = sDODBC;
            FileUsage = sUsage;
            Setup = sSetup;
            UsageCount = sUsageCt;
            BitType = sBitType;
        }

        /// <summary>
        /// WMI lists EI_ODBCDrivers instances through this method. The flow is the same as for data
        /// sources, but it uses the EI_MODULE_ODBCDrivers flag and the ODBCDriversInstances list.
        /// </summary>
        [ManagementEnumerator]
        public static IEnumerable GetUDSCDriversDetails()
        {
            List<EI_ODBCDrivers> results = new List<EI_ODBCDrivers>();
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                WindowsIdentity.RunImpersonated(
                identity.AccessToken, () =>
                {

                    // The component name is set first so the setup return code is logged under
                    // this class.
                    Logger.Component = "EI_ODBCDrivers";
                    int rCode = Program.Main();
                    Logger.AddLine("Return Code from setup: " + rCode, 1);
                    if (rCode == 0)
                    {
                        Logger.AddLine("================", 1);
                        Logger.AddLine("Beginning Data Collection for EI_ODBCDrivers.", 1);
                        // A false flag skips the lookup, population and copy, but the registry
                        // entry and outro still follow.
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_MODULE_ODBCDrivers])
                        {
                            try
                            {
                                // The lookup result is stored under "EI_ODBCDrivers". If it
                                // throws, the failure is only logged and population continues.
                                EI_Plus.endpointInsightsScopeClasses["EI_ODBCDrivers"] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_ODBCDrivers");
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine("Failed to get EI_ODBCDrivers class:" + ex.Message, 3);
                            }
                            EI_Plus.PopulateModuleClass(EndpointInsightsModuleType.EI_MODULE_ODBCDrivers);
                        }
                        // The flag is checked again after PopulateModuleClass, right before
                        // reading the shared list.
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_MODULE_ODBCDrivers])
                        {
                            Logger.AddLine("--------", 1);
                            var odbcScopePath = EI_Plus.endpointInsightsScopeClasses["EI_ODBCDrivers"];
                            Logger.AddLine("Writing new EI_ODBCDrivers instances.", 1);
                            // Each driver entry becomes one result, in list order.
                            for (int i = 0; i < EI_Plus.ODBCDriversInstances.Count; i++)
                            {
                                // The object initializer fills SQLLevel, which the constructor
                                // does not take. Without it, every exported driver would report
                                // SQLLevel as null.
                                results.Add(new EI_ODBCDrivers(EI_Plus.ODBCDriversInstances[i].DriverName, EI_Plus.ODBCDriversInstances[i].UserName, EI_Plus.ODBCDriversInstances[i].BitType, EI_Plus.ODBCDriversInstances[i].APILevel, EI_Plus.ODBCDriversInstances[i].ConnectedFunctions, EI_Plus.ODBCDriversInstances[i].CPTimeout, EI_Plus.ODBCDriversInstances[i].Driver, EI_Plus.ODBCDriversInstances[i].DriverODBCVer, EI_Plus.ODBCDriversInstances[i].FileUsage, EI_Plus.ODBCDriversInstances[i].Setup, EI_Plus.ODBCDriversInstances[i].UsageCount) { SQLLevel = EI_Plus.ODBCDriversInstances[i].SQLLevel });
                            }
                        }
                        Logger.AddLine("Creating registry entry", 1);
                        // Creating the registry entry depends only on a zero setup code, not on
                        // the module flag.
                        Program.CreateRegistryEntry();
                        Logger.AddLogOutro();
                    }
                    else
                    {
                        // The error row sets DriverName to "Error" and all ten other constructor
                        // fields to empty strings. SQLLevel is left null.
                        results.Add(new EI_ODBCDrivers("Error", "", "", "", "", "", "", "", "", "", ""));
                    }
                }
                );
            }
            return results;
        }
    }
    
    /// <summary>
    /// Exposes one WMI instance per entry of EI_Plus.TLSInstances. Protocol is the only key, so it
    /// alone has to distinguish instances.
    /// </summary>
    [ManagementEntity(Name = "EI_TLS")]
    public class EI_TLS
    {
        /// <summary>
        /// Hooks the shared assembly resolver the first time this type is used.
        /// </summary>
        static EI_TLS()
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver.LoadFromAppFolder);
        }

        [ManagementKey]
        public string Protocol { get; set; }
        [ManagementProbe]
        public string ClientEnabled { get; set; }
        [ManagementProbe]
        public string ClientDisabledByDefault { get; set; }
        [ManagementProbe]
        public string ServerEnabled { get; set; }
        [ManagementProbe]
        public string ServerDisabledByDefault { get; set; }
        /// <summary>
        /// The argument order is protocol, then the client pair, then the server pair. Each value
        /// of the Enabled/DisabledByDefault pair is passed as a separate string.
        /// </summary>
        public EI_TLS(string sProtocol, string sClientEnabled, string sClientDisabledByDefault, string sServerEnabled, string sServerDisabledByDefault) {
            Protocol = sProtocol;
            ClientEnabled = sClientEnabled;
            ClientDisabledByDefault = sClientDisabledByDefault;
            ServerEnabled = sServerEnabled;
            ServerDisabledByDefault = sServerDisabledByDefault;
        }
        /// <summary>
        /// WMI enumerates EI_TLS through this method, gated by EI_MODULE_TLS and filled from
        /// EI_Plus.TLSInstances.
        /// </summary>
        [ManagementEnumerator]
        public static IEnumerable GetTLSDetails()
        {
            List<EI_TLS> results = new List<EI_TLS>();
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                WindowsIdentity.RunImpersonated(
                identity.AccessToken, () =>
                {

                    // The component is set before the setup call so its return code is attributed
                    // to EI_TLS.
                    Logger.Component = "EI_TLS";
                    int rCode = Program.Main();
                    Logger.AddLine("Return Code from setup: " + rCode, 1);
                    if (rCode == 0)
                    {
                        Logger.AddLine("================", 1);
                        Logger.AddLine("Beginning Data Collection for EI_TLS.", 1);
                        // A false TLS flag returns an empty list; the registry entry and outro are
                        // still written.
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_MODULE_TLS])
                        {
                            try
                            {
                                // Lookup failures are logged and swallowed so that population
                                // still runs.
                                EI_Plus.endpointInsightsScopeClasses["EI_TLS"] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_TLS");
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine("Failed to get EI_TLS class:" + ex.Message, 3);
                            }
                            EI_Plus.PopulateModuleClass(EndpointInsightsModuleType.EI_MODULE_TLS);
                        }
                        // The flag is read again after PopulateModuleClass, just before copying.
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_MODULE_TLS])
                        {
                            Logger.AddLine("--------", 1);
                            var odbcScopePath = EI_Plus.endpointInsightsScopeClasses["EI_TLS"];
                            Logger.AddLine("Writing new EI_TLS instances.", 1);
                            // Copies each TLS entry, preserving list order.
                            for (int i = 0; i < EI_Plus.TLSInstances.Count; i++)
                            {
                                results.Add(new EI_TLS(EI_Plus.TLSInstances[i].Protocol, EI_Plus.TLSInstances[i].ClientEnabled, EI_Plus.TLSInstances[i].ClientDisabledByDefault, EI_Plus.TLSInstances[i].ServerEnabled, EI_Plus.TLSInstances[i].ServerDisabledByDefault));
                            }
                        }
                        Logger.AddLine("Creating registry entry", 1);
                        Program.CreateRegistryEntry();
                        Logger.AddLogOutro();
                    }
                    else
                    {
                        // On a nonzero setup code, the only instance has Protocol "Error" and four
                        // empty flag strings.
                        results.Add(new EI_TLS("Error", "", "", "", ""));
                    }
                }
                );
            }
            return results;
        }
    }


    /// <summary>
    /// WMI sees this class as EI_Powershell, not under the C# type name. It exposes one instance
    /// per entry of EI_Plus.PowerShellInstances, keyed by RegKey.
    /// </summary>
    [ManagementEntity(Name = "EI_Powershell")]
    public class EI_PowerShell
    {
        /// <summary>
        /// Adds the shared assembly resolver once, before the enumerator body runs.
        /// </summary>
        static EI_PowerShell()
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver.LoadFromAppFolder);
        }

        [ManagementKey]
        public string RegKey { get; set; }
        [ManagementProbe]
        public string PowerShellVersion { get; set; }
        [ManagementProbe]
        public string PSCompatibleVersion { get; set; }
        [ManagementProbe]
        public string RuntimeVersion { get; set; }
        /// <summary>
        /// Takes the registry key first, followed by the three version strings in the same order as
        /// the properties.
        /// </summary>
        public EI_PowerShell(string sRegKey, string sPowerShellVersion, string sPSCompatibleVersion, string sRuntimeVersion) {
            RegKey = sRegKey;
            PowerShellVersion = sPowerShellVersion;
            PSCompatibleVersion = sPSCompatibleVersion;
            RuntimeVersion = sRuntimeVersion;
        }

        /// <summary>
        /// The enumerator is gated by EI_MODULE_Powershell and filled from
        /// EI_Plus.PowerShellInstances.
        /// </summary>
        [ManagementEnumerator]
        public static IEnumerable GetPSDetails()
        {
            List<EI_PowerShell> results = new List<EI_PowerShell>();
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                WindowsIdentity.RunImpersonated(
                identity.AccessToken, () =>
                {

                    // This logger component string and the dictionary key below both use the C#
                    // type name "EI_PowerShell".
                    Logger.Component = "EI_PowerShell";
                    int rCode = Program.Main();
                    Logger.AddLine("Return Code from setup: " + rCode, 1);
                    if (rCode == 0)
                    {
                        Logger.AddLine("================", 1);
                        Logger.AddLine("Beginning Data Collection for EI_PowerShell.", 1);
                        // When the flag is false, nothing is collected, but the success-path
                        // registry entry and outro still run.
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_MODULE_Powershell])
                        {
                            try
                            {
                                // The class is looked up as "EI_PowerShell" and stored under that
                                // key. A failure is logged, not rethrown.
                                EI_Plus.endpointInsightsScopeClasses["EI_PowerShell"] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_PowerShell");
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine("Failed to get EI_PowerShell class:" + ex.Message, 3);
                            }
                            EI_Plus.PopulateModuleClass(EndpointInsightsModuleType.EI_MODULE_Powershell);
                        }
                        // The flag is re-read after population and before the copy.
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_MODULE_Powershell])
                        {
                            Logger.AddLine("--------", 1);
                            var odbcScopePath = EI_Plus.endpointInsightsScopeClasses["EI_PowerShell"];
                            Logger.AddLine("Writing new EI_PowerShell instances.", 1);
                            // Produces one result per PowerShell entry, in list order.
                            for (int i = 0; i < EI_Plus.PowerShellInstances.Count; i++)
                            {
                                results.Add(new EI_PowerShell(EI_Plus.PowerShellInstances[i].RegKey, EI_Plus.PowerShellInstances[i].PowerShellVersion, EI_Plus.PowerShellInstances[i].PSCompatibleVersion, EI_Plus.PowerShellInstances[i].RuntimeVersion));
                            }
                        }
                        Logger.AddLine("Creating registry entry", 1);
                        Program.CreateRegistryEntry();
                        Logger.AddLogOutro();
                    }
                    else
                    {
                        // The sentinel has RegKey "Error" and empty version fields.
                        results.Add(new EI_PowerShell("Error", "", "", ""));
                    }


                }
                );
            }
            return results;
        }
    }

    /// <summary>
    /// Exposes one WMI instance per entry of EI_Plus.NetInstances, keyed by Version alone.
    /// </summary>
    [ManagementEntity(Name = "EI_DotNet")]
    public class EI_DotNet
    {
        /// <summary>
        /// Hooks the shared assembly resolver on the first use of the type.
        /// </summary>
        static EI_DotNet()
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver.LoadFromAppFolder);
        }

        [ManagementKey]
        public string Version { get; set; }

        [ManagementProbe]
        public string BuildNumber { get; set; }
        [ManagementProbe]
        public string InstalledFlag { get; set; }
        [ManagementProbe]
        public string Release { get; set; }
        [ManagementProbe]
        public string ServicePack { get; set; }
        /// <summary>
        /// Version comes first, then build number, installed flag, release and service pack, all
        /// passed through as strings.
        /// </summary>
        public EI_DotNet(string sVersion, string sBuildNumber, string sInstalledFlag, string sRelease, string sServicePack) {
            Version = sVersion;
            BuildNumber = sBuildNumber;
            InstalledFlag = sInstalledFlag;
            Release = sRelease;
            ServicePack = sServicePack;
        }

        /// <summary>
        /// The enumerator is gated by EI_MODULE_DotNetVersions and filled from
        /// EI_Plus.NetInstances.
        /// </summary>
        [ManagementEnumerator]
        public static IEnumerable GetNetDetails()
        {
            List<EI_DotNet> results = new List<EI_DotNet>();
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                WindowsIdentity.RunImpersonated(
                identity.AccessToken, () =>
                {

                    // The component name is set before the setup call so its return code is logged
                    // under EI_DotNet.
                    Logger.Component = "EI_DotNet";
                    int rCode = Program.Main();
                    Logger.AddLine("Return Code from setup: " + rCode, 1);
                    if (rCode == 0)
                    {
                        Logger.AddLine("================", 1);
                        Logger.AddLine("Beginning Data Collection for EI_DotNet.", 1);
                        // The module enum member here is EI_MODULE_DotNetVersions, while the class
                        // and dictionary key are "EI_DotNet".
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_MODULE_DotNetVersions])
                        {
                            try
                            {
                                // A failed class lookup is logged and swallowed so that population
                                // still runs.
                                EI_Plus.endpointInsightsScopeClasses["EI_DotNet"] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_DotNet");
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine("Failed to get EI_DotNet class:" + ex.Message, 3);
                            }
                            EI_Plus.PopulateModuleClass(EndpointInsightsModuleType.EI_MODULE_DotNetVersions);
                        }
                        // The flag is checked again after PopulateModuleClass, just before reading
                        // NetInstances.
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_MODULE_DotNetVersions])
                        {
                            Logger.AddLine("--------", 1);
                            var odbcScopePath = EI_Plus.endpointInsightsScopeClasses["EI_DotNet"];
                            Logger.AddLine("Writing new EI_DotNet instances.", 1);
                            // Each .NET entry becomes one result, in list order. An empty list
                            // yields no instances.
                            for (int i = 0; i < EI_Plus.NetInstances.Count; i++)
                            {
                                results.Add(new EI_DotNet(EI_Plus.NetInstances[i].Version, EI_Plus.NetInstances[i].BuildNumber, EI_Plus.NetInstances[i].InstalledFlag, EI_Plus.NetInstances[i].Release, EI_Plus.NetInstances[i].ServicePack));
                            }
                        }
                        Logger.AddLine("Creating registry entry", 1);
                        Program.CreateRegistryEntry();
                        Logger.AddLogOutro();
                    }
                    else
                    {
                        // The error instance has Version "Error" and empty strings for the other
                        // four fields.
                        results.Add(new EI_DotNet("Error", "", "", "", ""));
                    }


                }
                );
            }
            return results;
        }
    }

    /// <summary>
    /// Exposes one WMI instance per entry of EI_Plus.WIRESNInstances, keyed by Tag, with
    /// SerialNumber as its only probe.
    /// </summary>
    [ManagementEntity(Name = "EI_WIRE_SN")]
    public class EI_WIRE_SN
    {
        /// <summary>
        /// Adds the shared assembly resolver once, the first time this type is used.
        /// </summary>
        static EI_WIRE_SN()
        {
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver.LoadFromAppFolder);
        }

        [ManagementKey]
        public string Tag { get; set; }
        [ManagementProbe]
        public string SerialNumber { get; set; }
        public EI_WIRE_SN(string sTag, string sSerialNumber) {
            Tag = sTag;
            SerialNumber = sSerialNumber;
        }
        /// <summary>
        /// The enumerator is gated by the EI_MODULE_ServiceTag flag, although the class and
        /// dictionary key are named EI_WIRE_SN.
        /// </summary>
        [ManagementEnumerator]
        public static IEnumerable GetWIRESNDetails()
        {
            List<EI_WIRE_SN> results = new List<EI_WIRE_SN>();
            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                WindowsIdentity.RunImpersonated(
                identity.AccessToken, () =>
                {

                    // The component is set before the setup call so its return code is tagged
                    // EI_WIRE_SN.
                    Logger.Component = "EI_WIRE_SN";
                    int rCode = Program.Main();
                    Logger.AddLine("Return Code from setup: " + rCode, 1);
                    if (rCode == 0)
                    {
                        Logger.AddLine("================", 1);
                        Logger.AddLine("Beginning Data Collection for EI_WIRE_SN.", 1);
                        // A false ServiceTag flag skips collection, but the registry entry and
                        // outro still run.
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_MODULE_ServiceTag])
                        {
                            try
                            {
                                // Lookup failures are logged and not rethrown, so population
                                // continues.
                                EI_Plus.endpointInsightsScopeClasses["EI_WIRE_SN"] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_WIRE_SN");
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine("Failed to get EI_WIRE_SN class:" + ex.Message, 3);
                            }
                            EI_Plus.PopulateModuleClass(EndpointInsightsModuleType.EI_MODULE_ServiceTag);
                        }
                        // The flag is re-read after PopulateModuleClass and before the copy.
                        if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_MODULE_ServiceTag])
                        {
                            Logger.AddLine("--------", 1);
                            var odbcScopePath = EI_Plus.endpointInsightsScopeClasses["EI_WIRE_SN"];
                            Logger.AddLine("Writing new EI_WIRE_SN instances.", 1);
                            // Copies the Tag and SerialNumber pair of each entry, in list order.
                            for (int i = 0; i < EI_Plus.WIRESNInstances.Count; i++)
                            {
                                results.Add(new EI_WIRE_SN(EI_Plus.WIRESNInstances[i].Tag, EI_Plus.WIRESNInstances[i].SerialNumber));
                            }
                        }
                        Logger.AddLine("Creating registry entry", 1);
                        Program.CreateRegistryEntry();
                        Logger.AddLogOutro();
                    }
                    else
                    {
                        // On a nonzero setup code, the only instance has Tag "Error" and an empty
                        // SerialNumber.
                        results.Add(new EI_WIRE_SN("Error", ""));
                    }
                }
                );
            }
            // Returned after impersonation ends. The list holds the copied tags, nothing, or the
            // single "Error" row.
            return results;
        }
    }
}
