/*
 * Runs the Endpoint Insights WMI provider's per-run flow. Run checks the license and takes one of
 * two paths. Without a valid license, it stamps each existing module class with a single "License
 * Key Invalid." status instance and sets exit code 12. With a valid license, it makes sure the
 * Endpoint Insights namespace exists. InitializeVariables allocates a static list for each module
 * that ComputerUtils.modulesConfigCheck enables. PopulateModuleClass passes the matching list by
 * ref to an EndpointInsightsModule collector. WriteToWmi then turns each enabled module's
 * collected items into instances of its WMI class and records the errors on that module's status
 * object. All state is static and shared, so collection needs the lists allocated, and writing
 * needs the class map and status objects filled under each module's enum name.
 */
using Obvilix.Agent.EndpointInsights.WmiUtilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    /// <summary>
    /// Every member is static, so one process shares a single set of lists, class handles and
    /// status objects; nothing here belongs to an instance, and a second Run in the same process
    /// works on the same fields.
    /// </summary>
    class EI_Plus
    {
        /// <summary>
        /// Status objects keyed by module enum name, such as "NIC", plus WmiGlobals.strMain for the
        /// overall run. WriteToWmi hands each module's entry to WmiOps.UpdateModuleError, and
        /// SetMainError writes the Error property of the main entry. A lookup for a key that was
        /// never added throws KeyNotFoundException.
        /// </summary>
        private static Dictionary<string, ManagementObject> EI_Objects;
        /// <summary>
        /// WMI class handles keyed by EndpointInsightsModuleType name; for example,
        /// EndpointInsightsModuleType.SharePerms.ToString() yields "SharePerms". Run replaces this
        /// with an empty dictionary. Entries therefore have to be added after Run and before
        /// WriteToWmi, or every lookup there fails.
        /// </summary>
        public static Dictionary<string, ManagementClass> endpointInsightsScopeClasses;

        /// <summary>
        /// Collected items for each module, one list per module type. A list stays null unless
        /// InitializeVariables finds its module enabled. PopulateModuleClass passes it by ref to a
        /// collector, and WriteToWmi reads its Count and each item's __exists flag.
        /// </summary>
        public static List<NetworkInterfaceCard_T> NICInstances;
        public static List<Proxy_T> ProxyInstances;
        public static List<CM12Package_T> CM12PackageInstances;
        public static List<CM12Application_T> CM12ApplicationInstances;
        public static List<LocalUser_T> LocalUserInstances;
        public static List<LocalGroup_T> LocalGroupInstances;
        public static List<SQL_T> SQLInstances;
        public static List<Database_T> DatabaseInstances;
        public static List<Share_T> ShareInstances;
        public static List<SharePerm_T> SharePermInstances;
        public static List<Volume_T> VolumeInstances;
        public static List<Docking_T> DockingInstances;
        public static List<ODBC_T> ODBCInstances;
        public static List<ODBCDrivers_T> ODBCDriversInstances;
        public static List<TLS_T> TLSInstances;
        public static List<PowerShell_T> PowerShellInstances;
        public static List<Net_T> NetInstances;
        /// <summary>
        /// The WIRE_SN_T and WIRE_SKU_T lists belong to the WIRESN and WIRESKU enum members. The
        /// enum name, not the item type name, is the key used for the class and status lookups.
        /// </summary>
        public static List<WIRE_SN_T> WIRESNInstances;
        public static List<WIRE_SKU_T> WIRESKUInstances;

        /// <summary>
        /// Holds the result of Licensing.ValidEndpointInsightsLicense for the current run and
        /// selects which branch of Run executes.
        /// </summary>
        private static bool LicenseKeyValid;
        /// <summary>
        /// Set by Run to "Created" when the namespace had to be made, or "Exists" when it was
        /// already there. It stays empty if the existence check itself throws.
        /// </summary>
        private static string EndpointInsightsNamespaceStatus;


        /// <summary>
        /// Entry step of a run. It resets the shared class map and allocates the module lists, then
        /// branches on the license check. With no valid license it stores a disabled status
        /// instance in each module class that exists and sets Environment.ExitCode; otherwise it
        /// only ensures the namespace and leaves the exit code alone.
        /// </summary>
        public static void Run(ref string licenseKey, ref string companyName)
        {

            // A fresh map on each call, so class handles from an earlier Run are dropped rather
            // than reused.
            endpointInsightsScopeClasses = new Dictionary<string, ManagementClass>();

            // Lists are allocated before the license result is known, so they exist on both
            // branches, including the one that clears data.
            InitializeVariables();

            LicenseKeyValid = true;
            // Reset here so a status from an earlier Run in the same process cannot carry over
            // into this one.
            EndpointInsightsNamespaceStatus = string.Empty;


            Logger.AddLine("================");
            Logger.AddLine("Checking License Key Validity.");
            LicenseKeyValid = Licensing.ValidEndpointInsightsLicense();

            if (!LicenseKeyValid)
            {
                Logger.AddLine("A valid license was not found. Clearing Endpoint Insights Data.", 3);
                // Enum.GetNames returns every member name of EndpointInsightsModuleType, and each
                // name doubles as a WMI class name under ComputerUtils.NamespacePath. A module
                // whose class is not found is skipped, not created.
                foreach (string item in Enum.GetNames(typeof(EndpointInsightsModuleType)))
                {
                    try
                    {
                        if (WmiOps.WmiClassExists(ComputerUtils.NamespacePath, item))
                        {
                            // GetWmiClass fetches the class by that same enum name; CreateInstance
                            // on it gives a new instance that exists only in memory until Put
                            // runs.
                            ManagementClass m = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, item);
                            // Deleting first leaves the class holding exactly one instance, the
                            // status record built below, so data collected on earlier runs no
                            // longer appears in WMI.
                            WmiOps.DeleteWmiInstances(m);
                            ManagementObject obj = m.CreateInstance();
                            // false.ToString() produces the text "False", so Enabled is stored as
                            // a string value, not a WMI boolean.
                            obj["Enabled"] = false.ToString();
                            obj["Error"] = "License Key Invalid.";
                            // ToDmtfDateTime renders local time in the WMI datetime form
                            // yyyymmddHHMMSS.mmmmmm followed by the sign and minutes of the UTC
                            // offset.
                            obj["LastRunDate"] = ManagementDateTimeConverter.ToDmtfDateTime(DateTime.Now);
                            obj["LastUser"] = Logger.CurrentUser;
                            obj["EIVersion"] = Logger.Version;
                            obj["LogFileLocation"] = Logger.LogFile;
                            // Put commits the instance to the repository; if it throws, the catch
                            // below logs the module name and the loop continues.
                            obj.Put();
                        }
                    }
                    catch (Exception e)
                    {
                         // One failing module is logged and skipped, so a single broken class does
                         // not stop the remaining classes from being cleared.
                         Logger.AddLine("Failed to clear Endpoint Insights data from module " + item + ": " + e.Message, 3);
                    }
                }

                 Logger.AddLogOutro();
                // The exit code is set only on this branch, after every module has been processed.
                // SetMainError later reads Environment.ExitCode and names it through the
                // SystemError enum.
                Environment.ExitCode = 12;
            }
            else
            {
                 Logger.AddLine("License Key Valid.");
                 Logger.AddLine("================");
                //If necessary, create Endpoint Insights namespace
                 Logger.AddLine("Checking For Endpoint Insights Namespace.");
                try
                {
                    // The namespace is looked up by name under WmiGlobals.ObvilixRootNamespacePath
                    // and created there only when absent, so repeated runs reuse the same
                    // namespace.
                    if (!WmiOps.WmiNamespaceExists(WmiGlobals.ObvilixRootNamespacePath, ComputerUtils.NamespaceName))
                    {
                        EndpointInsightsNamespaceStatus = "Created";
                        WmiOps.CreateWmiNamespace(WmiGlobals.ObvilixRootNamespacePath, ComputerUtils.NamespaceName);
                    }
                    else
                    {
                        EndpointInsightsNamespaceStatus = "Exists";
                    }
                }
                catch (Exception e)
                {
                    // Failure is only logged. Run returns normally, and the exit code is not
                    // changed on this path.
                    Logger.AddLine("Failed to verify Endpoint Insights Namespace (" + WmiGlobals.ObvilixRootNamespacePath + "\\" + ComputerUtils.NamespaceName + "): " + e.Message, 3);
                }
            }
            
           
        }

        /// <summary>
        /// Allocates an empty list only for modules flagged true in
        /// ComputerUtils.modulesConfigCheck. A disabled module's list keeps its prior value, which
        /// is null on a first run. Because the method is public, calling it again replaces every
        /// enabled list with an empty one and discards items already collected.
        /// </summary>
        public static void InitializeVariables()
        {
            try
            {
                // The checks run in this fixed order. If any module key is missing, the dictionary
                // indexer throws KeyNotFoundException and jumps to the catch, so that list and
                // every list on the lines after it stay unallocated.
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.NIC]) { NICInstances = new List<NetworkInterfaceCard_T>(); }
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.Proxy]) { ProxyInstances = new List<Proxy_T>(); }
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.CM12Package]) { CM12PackageInstances = new List<CM12Package_T>(); }
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.CM12Application]) { CM12ApplicationInstances = new List<CM12Application_T>(); }
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.LocalUser]) { LocalUserInstances = new List<LocalUser_T>(); }
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.LocalGroup]) { LocalGroupInstances = new List<LocalGroup_T>(); }
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.SQL]) { SQLInstances = new List<SQL_T>(); }
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.Database]) { DatabaseInstances = new List<Database_T>(); }
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.Share]) { ShareInstances = new List<Share_T>(); }
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.SharePerms]) { SharePermInstances = new List<SharePerm_T>(); }
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.Volume]) { VolumeInstances = new List<Volume_T>(); }
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.Docking]) { DockingInstances = new List<Docking_T>(); }
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.ODBC]) { ODBCInstances = new List<ODBC_T>(); }
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.ODBCDrivers]) { ODBCDriversInstances = new List<ODBCDrivers_T>(); }
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.TLS]) { TLSInstances = new List<TLS_T>(); }
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.PowerShell]) { PowerShellInstances = new List<PowerShell_T>(); }
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.Net]) { NetInstances = new List<Net_T>(); }
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.WIRESN]) { WIRESNInstances = new List<WIRE_SN_T>(); }
                if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.WIRESKU]) { WIRESKUInstances = new List<WIRE_SKU_T>(); }
            }
            catch(Exception e)
            {
                // The exception is logged and swallowed, and the caller is not told. Any list left
                // null here is still null when PopulateModuleClass or WriteToWmi later reach it.
                Logger.AddLine("Error initializing modulesConfigCheck " + e.Message,2);
            }
        }

        /// <summary>
        /// Runs the collector for one module. It passes that module's static list by ref, so the
        /// collector can fill the list or assign a new one that the field then keeps. Each call
        /// handles exactly one module; a value with no matching case only produces a log line.
        /// </summary>
        public static void PopulateModuleClass(EndpointInsightsModuleType m)
        {
            Logger.AddLine("--------");
            Logger.AddLine("Collecting data for " + m.ToString() + " module.");
            List<String> m_Errors = new List<string>();
            // Each case maps an enum member to its collector one to one. Net, for example, is
            // served by EI_DotNetDetails, and the enum name stays the key used elsewhere.
            switch (m)
            {
                case EndpointInsightsModuleType.NIC:
                    //NIC Adapter Configuration Data
                    EndpointInsightsModule.EI_NICDetails(ref NICInstances);
                    break;
                case EndpointInsightsModuleType.Proxy:
                    EndpointInsightsModule.EI_ProxyDetails(ref ProxyInstances);
                    break;
                case EndpointInsightsModuleType.CM12Package:
                    EndpointInsightsModule.EI_CM12PackageDetails(ref CM12PackageInstances);
                    break;
                case EndpointInsightsModuleType.CM12Application:
                    EndpointInsightsModule.EI_CM12ApplicationDetails(ref CM12ApplicationInstances);
                    break;
                case EndpointInsightsModuleType.LocalUser:
                    EndpointInsightsModule.EI_LocalUserDetails(ref LocalUserInstances);
                    break;
                case EndpointInsightsModuleType.LocalGroup:
                    EndpointInsightsModule.EI_LocalGroupDetails(ref LocalGroupInstances);
                    break;
                case EndpointInsightsModuleType.SQL:
                    EndpointInsightsModule.EI_SQLDetails(ref SQLInstances);
                    break;
                case EndpointInsightsModuleType.Database:
                    EndpointInsightsModule.EI_DatabaseDetails(ref DatabaseInstances);
                    break;
                case EndpointInsightsModuleType.Share:
                    EndpointInsightsModule.EI_ShareDetails(ref ShareInstances);
                    break;
                case EndpointInsightsModuleType.SharePerms:
                    EndpointInsightsModule.EI_SharePermDetails(ref SharePermInstances);
                    break;
                case EndpointInsightsModuleType.Volume:
                    EndpointInsightsModule.EI_VolumeDetails(ref VolumeInstances);
                    break;
                case EndpointInsightsModuleType.Docking:
                    EndpointInsightsModule.EI_DockingDetails(ref DockingInstances);
                    break;
                case EndpointInsightsModuleType.ODBC:
                    EndpointInsightsModule.EI_ODBCDetails(ref ODBCInstances);
                    break;
                case EndpointInsightsModuleType.ODBCDrivers:
                    EndpointInsightsModule.EI_ODBCDriversDetails(ref ODBCDriversInstances);
                    break;
                case EndpointInsightsModuleType.TLS:
                    EndpointInsightsModule.EI_TLSDetails(ref TLSInstances);
                    break;
                case EndpointInsightsModuleType.PowerShell:
                    EndpointInsightsModule.EI_PowerShellDetails(ref PowerShellInstances);
                    break;
                case EndpointInsightsModuleType.Net:
                    EndpointInsightsModule.EI_DotNetDetails(ref NetInstances);
                    break;
                case EndpointInsightsModuleType.WIRESN:
                    EndpointInsightsModule.EI_WIRESNDetails(ref WIRESNInstances);
                    break;
                case EndpointInsightsModuleType.WIRESKU:
                    EndpointInsightsModule.EI_WIRESKUDetails(ref WIRESKUInstances);
                    break;
                default:
                     // Reached by any value with no case above, including integers cast to the
                     // enum. The method name comes from reflection, so the line reads
                     // "PopulateModuleClass: Invalid WMI module '...'", and a value with no named
                     // member prints as its number.
                     Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": Invalid WMI module '" + m.ToString() + "'.",2);
                    break;
            }
        }

        /// <summary>
        /// Writes each module flagged true in checkedModules, in a fixed order. For each one it
        /// looks up the class and status object by enum name, usually deletes existing instances,
        /// writes every collected item whose __exists is true, and passes the gathered error
        /// strings to WmiOps.UpdateModuleError. Nothing here catches exceptions, so a throw in one
        /// block stops the modules after it.
        /// </summary>
        private static void WriteToWmi(Dictionary<EndpointInsightsModuleType, bool> checkedModules)
        {
             Logger.AddLine("================");
             Logger.AddLine("Writing Endpoint Insights Data To WMI.");
            // checkedModules must contain a key for every module tested below; a missing key
            // throws KeyNotFoundException before that module is written.
            if (checkedModules[EndpointInsightsModuleType.NIC])
            {
                 Logger.AddLine("--------");
                #region NIC
                // Both lookups use the enum name as key, here "NIC", and throw
                // KeyNotFoundException if no entry was added under that name.
                ManagementClass NICClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.NIC.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.NIC.ToString()];
                List<String> m_Errors = new List<String>();


                // Existing instances are removed before writing, so the class ends up holding only
                // this run's items and none left over from earlier runs.
                WmiOps.DeleteWmiInstances(NICClass);
                Logger.AddLine("Writing new EI_NIC instances.");
                // NICInstances must be non-null whenever checkedModules enables NIC.
                // InitializeVariables allocates it only when ComputerUtils.modulesConfigCheck
                // flags NIC, so the two sets of flags need to agree.
                for (int i = 0; i < NICInstances.Count; i++)
                {
                    // Items whose __exists flag is false are skipped and never reach WMI. An empty
                    // list, or one where every flag is false, leaves the class empty after the
                    // delete.
                    if (NICInstances[i].__exists)
                    {
                        // The item's runtime type is passed along with the item and the class. The
                        // error strings returned are appended, and the loop goes on to the next
                        // item.
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(NICClass, NICInstances[i], typeof(NetworkInterfaceCard_T)));
                    }

                }
                // Called once per module after all items, with the collected list whether it is
                // empty or not.
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }

            if (checkedModules[EndpointInsightsModuleType.Proxy])
            {
                 Logger.AddLine("--------");
                #region Proxy
                ManagementClass ProxyClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.Proxy.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.Proxy.ToString()];
                List<String> m_Errors = new List<String>();
                //EI_Proxy
                Logger.AddLine("Writing new EI_Proxy instances.");
                for (int i = 0; i < ProxyInstances.Count; i++)
                {
                    if (ProxyInstances[i].__exists)
                    {
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(ProxyClass, ProxyInstances[i], typeof(Proxy_T)));
                    }
                }
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }
            // Same sequence as NIC, under the key "CM12Package": lookups, delete, write items
            // whose __exists flag is set, then record errors.
            if (checkedModules[EndpointInsightsModuleType.CM12Package])
            {
                 Logger.AddLine("--------");
                #region CM12Package
                ManagementClass CM12PackageClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.CM12Package.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.CM12Package.ToString()];
                List<String> m_Errors = new List<String>();

                WmiOps.DeleteWmiInstances(CM12PackageClass);
                //EI_CM12Package
                Logger.AddLine("Writing new EI_CM12Package instances.");
                for (int i = 0; i < CM12PackageInstances.Count; i++)
                {
                    if (CM12PackageInstances[i].__exists)
                    {
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(CM12PackageClass, CM12PackageInstances[i], typeof(CM12Package_T)));
                    }
                }
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }
            // The key is "CM12Application", taken from the enum member, whatever label the region
            // carries.
            if (checkedModules[EndpointInsightsModuleType.CM12Application])
            {
                 Logger.AddLine("--------");
                #region CM12PROD
                ManagementClass CM12ApplicationClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.CM12Application.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.CM12Application.ToString()];
                List<String> m_Errors = new List<String>();

                WmiOps.DeleteWmiInstances(CM12ApplicationClass);
                //EI_CM12Application
                Logger.AddLine("Writing new EI_CM12Application instances.");
                for (int i = 0; i < CM12ApplicationInstances.Count; i++)
                {
                    if (CM12ApplicationInstances[i].__exists)
                    {
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(CM12ApplicationClass, CM12ApplicationInstances[i], typeof(CM12Application_T)));
                    }
                }
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }

            if (checkedModules[EndpointInsightsModuleType.LocalUser])
            {
                 Logger.AddLine("--------");
                #region LocalUser
                ManagementClass LocalUserClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.LocalUser.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.LocalUser.ToString()];
                List<String> m_Errors = new List<String>();

                // The delete runs even when LocalUserInstances is empty, so a run that collects no
                // users leaves the class with no instances.
                WmiOps.DeleteWmiInstances(LocalUserClass);
                //EI_LocalUser
                Logger.AddLine("Writing new EI_LocalUser instances.");
                for (int i = 0; i < LocalUserInstances.Count; i++)
                {
                    if (LocalUserInstances[i].__exists)
                    {
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(LocalUserClass, LocalUserInstances[i], typeof(LocalUser_T)));
                    }
                }
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }
            if (checkedModules[EndpointInsightsModuleType.LocalGroup])
            {
                 Logger.AddLine("--------");
                #region LocalGroup
                ManagementClass LocalGroupClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.LocalGroup.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.LocalGroup.ToString()];
                List<String> m_Errors = new List<String>();

                WmiOps.DeleteWmiInstances(LocalGroupClass);
                //EI_LocalGroup
                Logger.AddLine("Writing new EI_LocalGroup instances.");
                for (int i = 0; i < LocalGroupInstances.Count; i++)
                {
                    if (LocalGroupInstances[i].__exists)
                    {
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(LocalGroupClass, LocalGroupInstances[i], typeof(LocalGroup_T)));
                    }
                }
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }

            // SQL and Database are separate modules with their own classes, status objects and
            // lists. Each is written only when its own flag is set.
            if (checkedModules[EndpointInsightsModuleType.SQL])
            {
                 Logger.AddLine("--------");
                #region SQL
                ManagementClass SQLClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.SQL.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.SQL.ToString()];
                List<String> m_Errors = new List<String>();

                WmiOps.DeleteWmiInstances(SQLClass);
                //EI_SQL
                Logger.AddLine("Writing new EI_SQL instances.");
                for (int i = 0; i < SQLInstances.Count; i++)
                {
                    if (SQLInstances[i].__exists)
                    {
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(SQLClass, SQLInstances[i], typeof(SQL_T)));
                    }
                }
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }
            if (checkedModules[EndpointInsightsModuleType.Database])
            {
                 Logger.AddLine("--------");
                #region Database
                ManagementClass DatabaseClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.Database.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.Database.ToString()];
                List<String> m_Errors = new List<String>();

                WmiOps.DeleteWmiInstances(DatabaseClass);
                //EI_Database
                Logger.AddLine("Writing new EI_Database instances.");
                for (int i = 0; i < DatabaseInstances.Count; i++)
                {
                    if (DatabaseInstances[i].__exists)
                    {
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(DatabaseClass, DatabaseInstances[i], typeof(Database_T)));
                    }
                }
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }
            if (checkedModules[EndpointInsightsModuleType.Share])
            {
                 Logger.AddLine("--------");
                #region Share
                ManagementClass ShareClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.Share.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.Share.ToString()];
                List<String> m_Errors = new List<String>();

                WmiOps.DeleteWmiInstances(ShareClass);
                //EI_Share
                Logger.AddLine("Writing new EI_Share instances.");
                for (int i = 0; i < ShareInstances.Count; i++)
                {
                    if (ShareInstances[i].__exists)
                    {
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(ShareClass, ShareInstances[i], typeof(Share_T)));
                    }
                }
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }
            // The enum member and key are "SharePerms", while the list field, local name and item
            // type use "SharePerm". Only the enum name matters for the two lookups.
            if (checkedModules[EndpointInsightsModuleType.SharePerms])
            {
                 Logger.AddLine("--------");
                #region SharePerm
                ManagementClass SharePermClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.SharePerms.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.SharePerms.ToString()];
                List<String> m_Errors = new List<String>();

                WmiOps.DeleteWmiInstances(SharePermClass);
                //EI_SharePerm
                Logger.AddLine("Writing new EI_SharePerm instances.");
                for (int i = 0; i < SharePermInstances.Count; i++)
                {
                    if (SharePermInstances[i].__exists)
                    {
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(SharePermClass, SharePermInstances[i], typeof(SharePerm_T)));
                    }
                }
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }
            if (checkedModules[EndpointInsightsModuleType.Volume])
            {
                 Logger.AddLine("--------");
                #region Volume
                ManagementClass VolumeClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.Volume.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.Volume.ToString()];
                List<String> m_Errors = new List<String>();

                // As in the other blocks, errors from one volume are collected and do not stop
                // later volumes from being written.
                WmiOps.DeleteWmiInstances(VolumeClass);
                //EI_Volume
                Logger.AddLine("Writing new EI_Volume instances.");
                for (int i = 0; i < VolumeInstances.Count; i++)
                {
                    if (VolumeInstances[i].__exists)
                    {
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(VolumeClass, VolumeInstances[i], typeof(Volume_T)));
                    }
                }
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }
            if (checkedModules[EndpointInsightsModuleType.Docking])
            {
                 Logger.AddLine("--------");
                #region Docking
                ManagementClass DockingClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.Docking.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.Docking.ToString()];
                List<String> m_Errors = new List<String>();

                WmiOps.DeleteWmiInstances(DockingClass);
                //EI_Docking
                Logger.AddLine("Writing new EI_Docking instances.");
                for (int i = 0; i < DockingInstances.Count; i++)
                {
                    if (DockingInstances[i].__exists)
                    {
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(DockingClass, DockingInstances[i], typeof(Docking_T)));
                    }
                }
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }
            if (checkedModules[EndpointInsightsModuleType.ODBC])
            {
                 Logger.AddLine("--------");
                #region ODBC
                ManagementClass ODBCClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.ODBC.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.ODBC.ToString()];
                List<String> m_Errors = new List<String>();

                WmiOps.DeleteWmiInstances(ODBCClass);
                //EI_ODBC
                Logger.AddLine("Writing new EI_ODBC instances.");
                for (int i = 0; i < ODBCInstances.Count; i++)
                {
                    if (ODBCInstances[i].__exists)
                    {
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(ODBCClass, ODBCInstances[i], typeof(ODBC_T)));
                    }
                }
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }
            // ODBC and ODBCDrivers are separate keys, so each can be enabled or disabled on its
            // own.
            if (checkedModules[EndpointInsightsModuleType.ODBCDrivers])
            {
                 Logger.AddLine("--------");
                #region ODBCDrivers
                ManagementClass ODBCDriversClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.ODBCDrivers.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.ODBCDrivers.ToString()];
                List<String> m_Errors = new List<String>();

                WmiOps.DeleteWmiInstances(ODBCDriversClass);
                //EI_ODBCDrivers
                Logger.AddLine("Writing new EI_ODBCDrivers instances.");
                for (int i = 0; i < ODBCDriversInstances.Count; i++)
                {
                    if (ODBCDriversInstances[i].__exists)
                    {
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(ODBCDriversClass, ODBCDriversInstances[i], typeof(ODBCDrivers_T)));
                    }
                    
                }
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }
            if (checkedModules[EndpointInsightsModuleType.TLS])
            {
                 Logger.AddLine("--------");
                #region SSL
                // Keyed by "TLS" from the enum member; the region label does not affect the
                // lookup.
                ManagementClass TLSClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.TLS.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.TLS.ToString()];
                List<String> m_Errors = new List<String>();

                WmiOps.DeleteWmiInstances(TLSClass);
                //EI_TLS
                Logger.AddLine("Writing new EI_TLS instances.");
                for (int i = 0; i < TLSInstances.Count; i++)
                {
                    if (TLSInstances[i].__exists)
                    {
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(TLSClass, TLSInstances[i], typeof(TLS_T)));
                    }
                }
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }
            if (checkedModules[EndpointInsightsModuleType.PowerShell])
            {
                 Logger.AddLine("--------");
                #region Powershell
                ManagementClass PowerShellClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.PowerShell.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.PowerShell.ToString()];
                List<String> m_Errors = new List<String>();

                WmiOps.DeleteWmiInstances(PowerShellClass);
                //EI_PowerShell
                Logger.AddLine("Writing new EI_PowerShell instances.");
                for (int i = 0; i < PowerShellInstances.Count; i++)
                {
                    if (PowerShellInstances[i].__exists)
                    {
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(PowerShellClass, PowerShellInstances[i], typeof(PowerShell_T)));
                    }
                }
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }
            // The key is the enum name "Net", even though the local variable is DotNetClass and
            // the log calls the instances EI_DotNet.
            if (checkedModules[EndpointInsightsModuleType.Net])
            {
                 Logger.AddLine("--------");
                #region Net
                ManagementClass DotNetClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.Net.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.Net.ToString()];
                List<String> m_Errors = new List<String>();

                WmiOps.DeleteWmiInstances(DotNetClass);
                //EI_DotNet
                Logger.AddLine("Writing new EI_DotNet instances.");
                for (int i = 0; i < NetInstances.Count; i++)
                {
                    if (NetInstances[i].__exists)
                    {
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(DotNetClass, NetInstances[i], typeof(Net_T)));
                    }
                }
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }
            if (checkedModules[EndpointInsightsModuleType.WIRESN])
            {
                 Logger.AddLine("--------");
                #region WIRESN
                // The key string is "WIRESN", while the items are WIRE_SN_T; the underscore
                // spelling is used only for the type and the log text.
                ManagementClass WIRESNClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.WIRESN.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.WIRESN.ToString()];
                List<String> m_Errors = new List<String>();

                WmiOps.DeleteWmiInstances(WIRESNClass);
                //EI_WIRE_SerialNumber
                Logger.AddLine("Writing new EI_WIRE_SN instances.");
                for (int i = 0; i < WIRESNInstances.Count; i++)
                {
                    if (WIRESNInstances[i].__exists)
                    {
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(WIRESNClass, WIRESNInstances[i], typeof(WIRE_SN_T)));
                    }
                }
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }
            if (checkedModules[EndpointInsightsModuleType.WIRESKU])
            {
                 Logger.AddLine("--------");
                #region WIRESKU
                // The last module written; after this block the method returns without touching
                // the main status object, which SetMainError handles separately.
                ManagementClass WIRESKUClass = endpointInsightsScopeClasses[EndpointInsightsModuleType.WIRESKU.ToString()];
                ManagementObject EI_ModuleObj = EI_Objects[EndpointInsightsModuleType.WIRESKU.ToString()];
                List<String> m_Errors = new List<String>();

                WmiOps.DeleteWmiInstances(WIRESKUClass);
                //EI_WIRE_Sku
                Logger.AddLine("Writing new EI_WIRE_SKU instances.");
                for (int i = 0; i < WIRESKUInstances.Count; i++)
                {
                    if (WIRESKUInstances[i].__exists)
                    {
                        m_Errors.AddRange(WmiOps.CreateOrUpdateClassInstance(WIRESKUClass, WIRESKUInstances[i], typeof(WIRE_SKU_T)));
                    }
                }
                WmiOps.UpdateModuleError(EI_ModuleObj, m_Errors);
                #endregion
            }

        }

        /// <summary>
        /// Copies the process exit code and its SystemError name onto the main status object stored
        /// under WmiGlobals.strMain, then commits it with Put.
        /// </summary>
        public static void SetMainError()
        {
            try
            {
                // Casting to SystemError and calling ToString gives the member name when one
                // matches the code. For a code with no member it prints the number, so exit code
                // 12 without a matching member yields "Exit Code: 12 - 12".
                EI_Objects[WmiGlobals.strMain]["Error"] = "Exit Code: " + Environment.ExitCode.ToString() + " - " + ((SystemError)Environment.ExitCode).ToString();
                EI_Objects[WmiGlobals.strMain].Put();
               


            }
            catch (Exception)
            {
                
            }

        }
    }
}
