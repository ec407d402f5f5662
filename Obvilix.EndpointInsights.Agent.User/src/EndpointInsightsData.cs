/*
 * Collects per-user data for the EI_UserPrinter, EI_UserDrive, EI_UserARP and EI_UserODBC modules
 * and stores it in custom WMI classes, next to one status instance per module in a shared root
 * class. CollectData is the only public entry and fixes the order of the steps. It resets the
 * static dictionaries and enabled lists, confirms the namespace exists and grants full access,
 * loads or rebuilds the root class, and indexes its instances by their Module value. It then adds
 * missing status instances, aligns each enabled module class with its .NET type, resets status
 * fields, and finally gathers and writes the data. Every step reads state that an earlier step
 * left in the shared static fields.
 */
using Obvilix.Agent.EndpointInsights.WmiUtilities;
using System;
using System.Collections.Generic;
using System.Management;

namespace Obvilix.EndpointInsights.Agent.User
{
    /// <summary>
    /// Every member is static, so one run's state is shared process-wide, and each CollectData call
    /// replaces the dictionaries that its later steps read.
    /// </summary>
    class EndpointInsightsData
    {
        /// <summary>
        /// ManagementClass for the EI_User custom class
        /// </summary>
        static ManagementClass EIUserClass = null;
        /// <summary>
        /// Dictionary of all ManagementObjects related to the EI_User.
        /// </summary>
        static Dictionary<string, ManagementObject> EIUserObjects = null;
        /// <summary>
        /// Dictionary of all individual EI_User modules.
        /// </summary>
        static Dictionary<string, ManagementClass> EIUserScopeClasses = null;

        // Local List<T> variables used when collecting user data
        static List<UserPrinter_T> UserPrinterInstances = null;
        /// <summary>
        /// Like UserPrinterInstances above, these lists stay null until their module is enabled.
        /// Only code guarded by the same enabled flag reads them: PopulateModuleClass, reached
        /// through CollectModuleData, and WriteToWmi.
        /// </summary>
        static List<UserDrive_T> UserDriveInstances = null;
        static List<UserARP_T> UserARPInstances;
        static List<UserODBC_T> UserODBCInstances;

        /// <summary>
        /// Unified method to collect the EI_User module data.
        /// </summary>
        /// <param name="modulesConfigCheck">Dictionary of modules that are to be enabled / checked.</param>
        public static bool CollectData(Dictionary<EndpointInsightsUserModuleType, bool> modulesConfigCheck)
        {

            // Initialize each list only if enabled.
            InitializeLocalVariables(modulesConfigCheck);

            // Returning here leaves WMI untouched. The dictionaries and enabled lists were already
            // reset, so a false result leaves both dictionaries empty.
            if (!CheckForNamespaceAccess())
            {
                return false;
            }

            // Must come first among the WMI steps. It sets EIUserClass, which
            // CreateModuleInstances needs for CreateInstance, and it fills EIUserObjects with the
            // status instances already stored.
            CreateClassInstances();

            // Adds an unsaved instance for every key in the config, enabled or not, so
            // ResetRootWMI can index EIUserObjects by any module name.
            CreateModuleInstances(modulesConfigCheck);

            // Aligns the schema of each enabled module class with its .NET type before any rows
            // are written into it.
            CreateUserScopeClasses(modulesConfigCheck);

            ResetRootWMI(modulesConfigCheck);

            // Re-reads each enabled module class, collects its data, stamps status, then writes
            // all module rows and the log outro.
            CollectModuleData(modulesConfigCheck);

            // True means only that the namespace checks passed. Failures in the later steps are
            // logged, not returned.
            return true;

        }

        /// <summary>
        /// Initialize the dictionaries and the lists of the enabled modules.
        /// </summary>
        private static void InitializeLocalVariables(Dictionary<EndpointInsightsUserModuleType, bool> modulesConfigCheck)
        {
            // Initialize Dictionaries
            EIUserObjects = new Dictionary<string, ManagementObject>();
            // New dictionaries on every call drop entries from an earlier call;
            // CreateClassInstances reloads them from WMI.
            EIUserScopeClasses = new Dictionary<string, ManagementClass>();

            //Initialize all WMI User arrays only if the config is set to config them
            if (modulesConfigCheck[EndpointInsightsUserModuleType.EI_UserPrinter])
            {
                // A disabled module keeps whatever list the field already held, null on the first
                // call. Callers read a list only when its flag is true.
                UserPrinterInstances = new List<UserPrinter_T>();
            }
            // The config is indexed directly, so it must contain all four module keys. A missing
            // key throws KeyNotFoundException here, before the namespace check runs.
            if (modulesConfigCheck[EndpointInsightsUserModuleType.EI_UserDrive])
            {
                UserDriveInstances = new List<UserDrive_T>();
            }
            if (modulesConfigCheck[EndpointInsightsUserModuleType.EI_UserARP])
            {
                UserARPInstances = new List<UserARP_T>();
            }
            if (modulesConfigCheck[EndpointInsightsUserModuleType.EI_UserODBC])
            {
                UserODBCInstances = new List<UserODBC_T>();
            }
        }

        /// <summary>
        /// Checks to see if the namespace is accessible for writing of WMI elements
        /// </summary>
        private static bool CheckForNamespaceAccess()
        {
            Logger.AddLine("================", 1);
            Logger.AddLine("Checking for " + UserUtils.NamespaceName + " namespace.", 1);
            //Make sure we have acces to root\\Obvilix namespace
            if (!WmiOps.WmiNamespaceExists(WmiGlobals.ObvilixRootNamespacePath, UserUtils.NamespaceName))
            {
                // This branch returns false without setting an exit code or writing the log outro.
                // Both access-failure branches below set Environment.ExitCode to 5 and write the
                // outro.
                Logger.AddLine(UserUtils.NamespaceName + " namespace does NOT exist. Program will exit.", 3);
                return false;
            }
            Logger.AddLine(UserUtils.NamespaceName + " namespace exists.", 1);
            Logger.AddLine("================", 1);
            Logger.AddLine("Checking For " + UserUtils.NamespaceName + " namespace read and write access.", 1);
            try
            {
                // Existence was checked by name under the Obvilix root path, while access is
                // probed on NamespacePath. Both checks must pass.
                if (!WmiOps.WmiNamespaceFullAccess(UserUtils.NamespacePath))
                {
                    Logger.AddLine(UserUtils.NamespaceName + " namespace access denied. Cannot continue.", 3);
                    Environment.ExitCode = 5;
                    // Write footer events to both CM Log and CMTrace logs.
                    Logger.AddLogOutro();
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception from the access probe is handled exactly like a denial.
                Logger.AddLine(UserUtils.NamespaceName + " error: " + e.Message + ". Cannot continue.", 3);
                Environment.ExitCode = 5;
                // Write footer events to both CM Log and CMTrace logs.
                Logger.AddLogOutro();
                return false;
            }
            Logger.AddLine("Namespace is accessible.", 1);

            return true;

        }

        /// <summary>
        /// Builds out the core class that will hold all of the discrete EI_User module classes
        /// </summary>
        private static void CreateClassInstances()
        {
            // CHECK EI_User Class
            Logger.AddLine("================", 1);
            Logger.AddLine("Checking for " + UserUtils.NamespaceName + ":" + UserUtils.EIUserClassName + "  class", 1);
            // There are three cases. If the class is missing, it is created and given the
            // EI_Module properties. If it exists and matches EI_Module, it is only loaded. If it
            // exists but differs, it is deleted, recreated and given the properties again.
            if (!WmiOps.WmiClassExists(UserUtils.NamespacePath, UserUtils.EIUserClassName))
            {
                try
                {
                    WmiOps.CreateWmiClass(UserUtils.NamespacePath, UserUtils.EIUserClassName);
                    EIUserClass = WmiOps.GetWmiClass(UserUtils.NamespacePath, UserUtils.EIUserClassName);
                    // The key property names come from a static __keys string array, read by
                    // reflection from EI_Module. If no public field of that name exists, GetField
                    // returns null, the GetValue call throws, and the catch below logs the
                    // failure.
                    EIUserModule.SetClassProperties(EIUserClass, typeof(EI_Module), false, (string[])typeof(EI_Module).GetField("__keys").GetValue(null));
                }
                catch (Exception e)
                {
                    Logger.AddLine("Failed to create " + UserUtils.EIUserClassName + " class:" + e.Message, 3);
                }
            }
            else
            {
                EIUserClass = WmiOps.GetWmiClass(UserUtils.NamespacePath, UserUtils.EIUserClassName);
                //Ensure we have current EI_User class
                if (!EIUserModule.CompareClassProperties(EIUserClass, typeof(EI_Module)))
                {
                    try
                    {
                        // Delete and create failures are logged separately, and the steps after
                        // them still run. The class that then exists is reloaded and given the
                        // EI_Module properties.
                        EIUserClass.Delete();
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine("Could not delete and update wmi class '" + UserUtils.EIUserClassName + "': " + e.Message + ".", 2);
                    }
                    try
                    {
                        WmiOps.CreateWmiClass(UserUtils.NamespacePath, UserUtils.EIUserClassName);
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine("Could not create wmi class '" + UserUtils.EIUserClassName + "': " + e.Message + ".", 2);
                    }
                    EIUserClass = WmiOps.GetWmiClass(UserUtils.NamespacePath, UserUtils.EIUserClassName);
                    EIUserModule.SetClassProperties(EIUserClass, typeof(EI_Module), false, (string[])typeof(EI_Module).GetField("__keys").GetValue(null));
                }
            }

            // CHECKING CLASS INSTANCES
            Logger.AddLine("================", 1);
            Logger.AddLine("Checking for " + UserUtils.NamespaceName + ":" + UserUtils.EIUserClassName + " Module class instances.", 1);
            ManagementObjectCollection EIUserClassInstances = null;
            try
            {
                // These are the status instances already stored in WMI, as saved by Put in
                // PopulateModuleClass.
                EIUserClassInstances = EIUserClass.GetInstances();
            }
            catch (Exception e)
            {
                Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message);
            }
            try
            {
                // Each instance is indexed by its Module value, so a later instance with the same
                // value replaces an earlier one. An instance whose Module is null throws on
                // ToString and is skipped by the inner catch.
                foreach (ManagementObject EIUserClassInstance in EIUserClassInstances)
                {
                    try
                    {
                        Logger.AddLine("Found Module: " + EIUserClassInstance["Module"].ToString(), 1);
                        EIUserObjects[EIUserClassInstance["Module"].ToString()] = EIUserClassInstance;
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message);
            }

        }

        /// <summary>
        /// Create the EI_User module instances that don't exist yet.
        /// </summary>
        /// <param name="modulesConfigCheck"></param>
        private static void CreateModuleInstances(Dictionary<EndpointInsightsUserModuleType, bool> modulesConfigCheck)
        {
            Logger.AddLine("================", 1);
            Logger.AddLine("Creating non-existing " + UserUtils.NamespaceName + ":" + UserUtils.EIUserClassName + " module class instances.", 1);
            //Add all EI_User module
            if (!EIUserObjects.ContainsKey(UserUtils.NamespaceName))
            {
                // Besides one instance per module, a status instance keyed by the namespace name
                // itself is ensured.
                try
                {
                    Logger.AddLine("Creating module: " + UserUtils.NamespaceName, 1);
                    // CreateInstance builds an instance in memory only. Nothing is stored in WMI
                    // until Put is called on it.
                    EIUserObjects[UserUtils.NamespaceName] = EIUserClass.CreateInstance();
                }
                catch (Exception e)
                {
                    Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                }
            }
            //Add all other module instances
            foreach (EndpointInsightsUserModuleType m in modulesConfigCheck.Keys)
            {
                // Disabled modules get an instance too, so ResetRootWMI can record them as
                // disabled. If creation fails, the key stays absent and later lookups for that
                // module throw.
                if (!EIUserObjects.ContainsKey(m.ToString()))
                {
                    try
                    {
                        Logger.AddLine("Creating Module: " + m.ToString(), 1);
                        EIUserObjects[m.ToString()] = EIUserClass.CreateInstance();
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Create all of the submodule classes, depending on what the config file says.
        /// </summary>
        private static void CreateUserScopeClasses(Dictionary<EndpointInsightsUserModuleType, bool> modulesConfigCheck)
        {
            Logger.AddLine("================", 1);
            Logger.AddLine("Checking for " + UserUtils.NamespaceName + " module classes.", 1);
            foreach (EndpointInsightsUserModuleType m in modulesConfigCheck.Keys)
            {
                // Only enabled modules have their class checked. A disabled module's class is left
                // as it is, whatever its schema.
                if (modulesConfigCheck[m])
                {
                    Logger.AddLine("Checking for existence of '" + UserUtils.NamespacePath + ":" + m.ToString() + "' WMI class.", 1);
                    try
                    {
                        // ModuleClasses maps each module to the .NET type that describes its
                        // properties. A missing mapping throws KeyNotFoundException, which the
                        // outer catch logs before the loop moves to the next module.
                        Type moduleType = UserUtils.ModuleClasses[m];
                        //If module class doesn't exist create it
                        if (!WmiOps.WmiClassExists(UserUtils.NamespacePath, m.ToString()))
                        {
                            try
                            {
                                WmiOps.CreateWmiClass(UserUtils.NamespacePath, m.ToString());
                            }
                            catch (Exception e)
                            {
                                Logger.AddLine("Could not create wmi class '" + m.ToString() + "': " + e.Message + ".", 2);
                                // Skips property setup, so this module is left without a class for
                                // the rest of the run.
                                continue;
                            }
                            ManagementClass EIModuleClass = WmiOps.GetWmiClass(UserUtils.NamespacePath, m.ToString());
                            Logger.AddLine("Setting '" + UserUtils.NamespacePath + ":" + m.ToString() + "' properties.", 1);
                            EIUserModule.SetClassProperties(EIModuleClass, moduleType, false, (string[])moduleType.GetField("__keys").GetValue(null));
                        }
                        //Compare class property list with new list. If outdated, delete, and recreate.
                        else
                        {
                            ManagementClass EIModuleClass = WmiOps.GetWmiClass(UserUtils.NamespacePath, m.ToString());
                            //Ensure we have current module class
                            if (!EIUserModule.CompareClassProperties(EIModuleClass, moduleType))
                            {
                                Logger.AddLine("WMI class '" + UserUtils.NamespacePath + ":" + m.ToString() + "' properties are out of date.", 1);
                                try
                                {
                                    // A delete failure does not skip the module, unlike a create
                                    // failure: creation and property setting are still tried.
                                    EIModuleClass.Delete();
                                }
                                catch (Exception)
                                {
                                    Logger.AddLine("Could not delete and update wmi class \"" + m.ToString() + "\".", 2);
                                }
                                try
                                {
                                    WmiOps.CreateWmiClass(UserUtils.NamespacePath, m.ToString());
                                }
                                catch (Exception e)
                                {
                                    Logger.AddLine("Could not create wmi class '" + m.ToString() + "': " + e.Message + ".", 2);
                                    continue;
                                }
                                EIModuleClass = WmiOps.GetWmiClass(UserUtils.NamespacePath, m.ToString());
                                Logger.AddLine("Setting '" + UserUtils.NamespacePath + ":" + m.ToString() + "' properties.", 1);
                                EIUserModule.SetClassProperties(EIModuleClass, moduleType, false, (string[])moduleType.GetField("__keys").GetValue(null));

                            }

                        }
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                    }
                    Logger.AddLine();
                }
            }
        }

        /// <summary>
        /// Resets module metadata in top-level EI_User class (such as enabled status, last module run, user running, etc.)
        /// </summary>
        /// <param name="modulesConfigCheck"></param>
        private static void ResetRootWMI(Dictionary<EndpointInsightsUserModuleType, bool> modulesConfigCheck)
        {
            Logger.AddLine("================", 1);
            // Every configured module, enabled or not, gets its Module name and Enabled flag.
            // Enabled is stored as the bool's string form, "True" or "False".
            Logger.AddLine("Resetting root\\cimv2:ER Module Class Instances.", 1);
            //reset module metadata
            foreach (EndpointInsightsUserModuleType m in modulesConfigCheck.Keys)
            {
                try
                {
                    Logger.AddLine("Resetting " + m.ToString() + " module.", 1);
                    EIUserObjects[m.ToString()]["Module"] = m.ToString();
                    EIUserObjects[m.ToString()]["Enabled"] = modulesConfigCheck[m].ToString();
                    if (!modulesConfigCheck[m])
                    {
                        // For a disabled module, fields that already hold a value keep it, so the
                        // details of its last enabled run stay in place. Only null fields receive
                        // the not-available placeholders.
                        if (EIUserObjects[m.ToString()]["Error"] == null)
                        {
                            EIUserObjects[m.ToString()]["Error"] = WmiGlobals.strNotAvailable;
                        }
                        if (EIUserObjects[m.ToString()]["LastRunDate"] == null)
                        {
                            // LastRunDate is a WMI datetime, so the placeholder date is converted
                            // to DMTF text before it is assigned.
                            EIUserObjects[m.ToString()]["LastRunDate"] = ManagementDateTimeConverter.ToDmtfDateTime(WmiGlobals.dateNotAvailable);
                        }
                        if (EIUserObjects[m.ToString()]["LastUser"] == null)
                        {
                            EIUserObjects[m.ToString()]["LastUser"] = WmiGlobals.strNotAvailable;
                        }
                        if (EIUserObjects[m.ToString()]["EIVersion"] == null)
                        {
                            EIUserObjects[m.ToString()]["EIVersion"] = WmiGlobals.strNotAvailable;
                        }
                        if (EIUserObjects[m.ToString()]["LogFileLocation"] == null)
                        {
                            EIUserObjects[m.ToString()]["LogFileLocation"] = WmiGlobals.strNotAvailable;
                        }
                    }
                    else
                    {
                        // An enabled module's Error is reset to the placeholder before collection.
                        // PopulateModuleClass then passes this run's errors to UpdateModuleError.
                        EIUserObjects[m.ToString()]["Error"] = WmiGlobals.strNotAvailable;
                    }
                }
                catch (Exception e)
                {
                    // A missing EIUserObjects entry, left by a failed CreateInstance, throws
                    // KeyNotFoundException here. The module is logged and the loop moves on.
                    Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                    continue;
                }
            }
        }

        /// <summary>
        /// Runs collection for each enabled module in the config's key order, then writes every
        /// module's rows in one pass and closes the log. Each enabled class is re-read here, after
        /// CreateUserScopeClasses may have recreated it, so WriteToWmi works with the current class
        /// object.
        /// </summary>
        private static void CollectModuleData(Dictionary<EndpointInsightsUserModuleType, bool> modulesConfigCheck)
        {
            // Collect data for EI_User modules
            Logger.AddLine("================", 1);
            Logger.AddLine("Beginning " + UserUtils.NamespaceName + " data collection.", 1);
            foreach (EndpointInsightsUserModuleType m in modulesConfigCheck.Keys)
            {
                if (modulesConfigCheck[m])
                {
                    EIUserScopeClasses[m.ToString()] = WmiOps.GetWmiClass(UserUtils.NamespacePath, m.ToString());
                    PopulateModuleClass(m);
                }
            }
            // Write to the WMI
            WriteToWmi(modulesConfigCheck);

            // Write footer events to both CM Log and CMTrace logs.
            Logger.AddLogOutro();

        }

        /// <summary>
        /// Gathers data for the specified (m) module class.
        /// </summary>
        private static void PopulateModuleClass(EndpointInsightsUserModuleType m)
        {
            Logger.AddLine("--------", 1);
            Logger.AddLine("Collecting data for " + m.ToString() + " module.", 1);

            // Uses different processess based on unique WMI class requirements.
            var moduleErrors = new List<string>();
            // Each case passes its list by ref, so the called method can fill it or replace it.
            // InitializeLocalVariables created the list for every enabled module.
            switch (m)
            {
                case EndpointInsightsUserModuleType.EI_UserPrinter:
                    moduleErrors = EIUserModule.ESP_UserPrinterDetails(ref UserPrinterInstances);
                    break;
                case EndpointInsightsUserModuleType.EI_UserDrive:
                    moduleErrors = EIUserModule.ESP_UserDriveDetails(ref UserDriveInstances);
                    break;
                case EndpointInsightsUserModuleType.EI_UserARP:
                    moduleErrors = EIUserModule.ESP_UserARPDetails(ref UserARPInstances);
                    break;
                case EndpointInsightsUserModuleType.EI_UserODBC:
                    moduleErrors = EIUserModule.ESP_UserODBCDetails(ref UserODBCInstances);
                    break;
                // An unknown module type yields no data and an empty error list, but its status
                // instance is still stamped and saved below.
                default:
                    Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": Invalid WMI module '" + m.ToString() + "'.", 2);
                    break;
            }

            // Collection errors are recorded on the module's status instance before the run
            // details are stamped.
            WmiOps.UpdateModuleError(EIUserObjects[m.ToString()], moduleErrors);
            try
            {
                // DateTime.Now is local time, so ToDmtfDateTime appends the local UTC offset in
                // minutes, for example +060 for one hour ahead of UTC.
                EIUserObjects[m.ToString()]["LastRunDate"] = ManagementDateTimeConverter.ToDmtfDateTime(DateTime.Now);
                EIUserObjects[m.ToString()]["LastUser"] = Logger.CurrentUser;
                EIUserObjects[m.ToString()]["EIVersion"] = Logger.Version;
                EIUserObjects[m.ToString()]["LogFileLocation"] = Logger.LogFile;
                // Put saves the status instance, including the Module, Enabled and Error values
                // that ResetRootWMI set earlier.
                EIUserObjects[m.ToString()].Put();
            }
            catch (Exception e)
            {
                Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 1);
            }
        }

        /// <summary>
        /// writes the data to WMI
        /// </summary>
        /// <param name="checkedModules">dictionary of endpoint insights modules and if they are enabled or disabled / checked.</param>
        private static void WriteToWmi(Dictionary<EndpointInsightsUserModuleType, bool> checkedModules)
        {
            Logger.AddLine("================", 1);
            Logger.AddLine("Writing " + UserUtils.NamespaceName + " data to WMI.", 1);
            // Each of the four blocks below follows the same pattern for one enabled module. It
            // deletes the prior rows, writes every item whose __exists flag is set, then records
            // the write errors on that module's status instance.
            ManagementClass ClassToWrite;
            ManagementObject ObjectToModify;
            List<string> moduleError;

            // ESP_UserPrinter
            if (checkedModules[EndpointInsightsUserModuleType.EI_UserPrinter])
            {
                Logger.AddLine("--------", 1);
                ClassToWrite = EIUserScopeClasses[EndpointInsightsUserModuleType.EI_UserPrinter.ToString()];
                ObjectToModify = EIUserObjects[EndpointInsightsUserModuleType.EI_UserPrinter.ToString()];
                moduleError = new List<string>();

                // Clear the prior info
                try
                {
                    // The match values are the current user's domain and name, so the deletion
                    // targets only rows carrying both. If it fails, the failure is logged and the
                    // new rows are still written.
                    WmiOps.DeleteWmiInstancesWithMatchingProperties(ClassToWrite, new string[] { "UserDomain", "UserName" }, new object[] { Logger.CurrentUserDomain, Logger.CurrentUserName });
                }
                catch (Exception e)
                {
                    Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                }

                Logger.AddLine("Writing new ESP_UserPrinter instances.", 1);
                for (int i = 0; i < UserPrinterInstances.Count; ++i)
                {
                    // Items whose __exists flag is false are not written. Each written item adds
                    // its error strings to moduleError.
                    if (UserPrinterInstances[i].__exists)
                    {
                        moduleError.AddRange(WmiOps.CreateOrUpdateClassInstance(ClassToWrite, UserPrinterInstances[i], typeof(UserPrinter_T)));
                    }
                }

                // Only write errors reach this call; collection errors were passed to
                // UpdateModuleError in PopulateModuleClass.
                WmiOps.UpdateModuleError(ObjectToModify, moduleError);
            }
            // ESP_UserDrive
            if (checkedModules[EndpointInsightsUserModuleType.EI_UserDrive])
            {
                Logger.AddLine("--------", 1);
                ClassToWrite = EIUserScopeClasses[EndpointInsightsUserModuleType.EI_UserDrive.ToString()];
                ObjectToModify = EIUserObjects[EndpointInsightsUserModuleType.EI_UserDrive.ToString()];
                moduleError = new List<string>();

                // Clear the prior info
                try
                {
                    WmiOps.DeleteWmiInstancesWithMatchingProperties(ClassToWrite, new string[] { "UserDomain", "UserName" }, new object[] { Logger.CurrentUserDomain, Logger.CurrentUserName });
                }
                catch (Exception e)
                {
                    Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                }

                Logger.AddLine("Writing new EI_UserDrive instances.", 1);
                // Same delete-then-write pattern as the printer block, against the drive class and
                // UserDriveInstances.
                for (int i = 0; i < UserDriveInstances.Count; ++i)
                {
                    if (UserDriveInstances[i].__exists)
                    {
                        moduleError.AddRange(WmiOps.CreateOrUpdateClassInstance(ClassToWrite, UserDriveInstances[i], typeof(UserDrive_T)));
                    }
                }

                // Write errors for drives are recorded on the EI_UserDrive status instance.
                WmiOps.UpdateModuleError(ObjectToModify, moduleError);
            }
            // ESP_UserARP
            if (checkedModules[EndpointInsightsUserModuleType.EI_UserARP])
            {
                Logger.AddLine("--------", 1);
                ClassToWrite = EIUserScopeClasses[EndpointInsightsUserModuleType.EI_UserARP.ToString()];
                ObjectToModify = EIUserObjects[EndpointInsightsUserModuleType.EI_UserARP.ToString()];
                moduleError = new List<string>();

                // Clear the prior info
                try
                {
                    WmiOps.DeleteWmiInstancesWithMatchingProperties(ClassToWrite, new string[] { "UserDomain", "UserName" }, new object[] { Logger.CurrentUserDomain, Logger.CurrentUserName });
                }
                catch (Exception e)
                {
                    Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                }

                Logger.AddLine("Writing new EI_UserARP instances.", 1);
                // Same pattern again, against the ARP class and UserARPInstances.
                for (int i =0; i < UserARPInstances.Count; ++i)
                {
                    if (UserARPInstances[i].__exists)
                    {
                        moduleError.AddRange(WmiOps.CreateOrUpdateClassInstance(ClassToWrite, UserARPInstances[i], typeof(UserARP_T)));
                    }
                }

                // Write errors for ARP are recorded on the EI_UserARP status instance.
                WmiOps.UpdateModuleError(ObjectToModify, moduleError);
            }
            // ESP_UserODBC
            if (checkedModules[EndpointInsightsUserModuleType.EI_UserODBC])
            {
                Logger.AddLine("--------", 1);
                ClassToWrite = EIUserScopeClasses[EndpointInsightsUserModuleType.EI_UserODBC.ToString()];
                ObjectToModify = EIUserObjects[EndpointInsightsUserModuleType.EI_UserODBC.ToString()];
                moduleError = new List<string>();

                // Clear the prior info
                try
                {
                    WmiOps.DeleteWmiInstancesWithMatchingProperties(ClassToWrite, new string[] { "UserDomain", "UserName" }, new object[] { Logger.CurrentUserDomain, Logger.CurrentUserName });
                }
                catch (Exception e)
                {
                    Logger.AddLine(System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                }

                Logger.AddLine("Writing new EI_UserODBC instances.", 1);
                // Same pattern again, against the ODBC class and UserODBCInstances.
                for (int i = 0; i < UserODBCInstances.Count; ++i)
                {
                    if (UserODBCInstances[i].__exists)
                    {
                        moduleError.AddRange(WmiOps.CreateOrUpdateClassInstance(ClassToWrite, UserODBCInstances[i], typeof(UserODBC_T)));
                    }
                }

                // Write errors for ODBC are recorded on the EI_UserODBC status instance, which
                // ends the write pass.
                WmiOps.UpdateModuleError(ObjectToModify, moduleError);
            }

        }
    }
}
