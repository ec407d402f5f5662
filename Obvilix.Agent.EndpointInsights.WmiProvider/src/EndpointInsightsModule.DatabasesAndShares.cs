/*
 * Collects SQL Server database entries and Windows file shares for the inventory, filling lists
 * the caller passes in and returning error messages. The database method first walks the WMI
 * namespaces from GetWMIProviderList. It reads MSSQL_Database rows straight from
 * root\MicrosoftSQLServer, and from every other namespace it reads SQL service names, turns them
 * into local instance names and hands each one to GatherSQLInformation. Instance names from the
 * x86 and x64 registry views then go down the same GatherSQLInformation path. One list of
 * connection strings, shared by the WMI and registry phases, keeps each instance from being
 * queried twice. The share method enumerates Win32_Share, and both methods catch failures around
 * each property read, log them and add them to the returned list.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Management.Instrumentation;
using System.Reflection;
using Obvilix.Agent.EndpointInsights.WmiUtilities;

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    public partial class EndpointInsightsModule
    {
        // Populates Array list with the below properties
        // SQLServerName
        // DatabaseName
        // CompatibilityLevel
        public static List<string> EI_DatabaseDetails(ref List<Database_T> DatabaseList)
        {
            #region Global Variables
            // Each entry is "method name: message"; the list is passed by ref to the helpers, so
            // their errors gather in the same list that is returned at the end.
            List<string> ErrorList = new List<string>();
            // Connection string prefix that uses Windows integrated authentication; the data
            // source and then ";DATABASE=" are appended to it to form the string for each
            // instance.
            string SQLRoot = @"Integrated Security=SSPI;Persist Security Info=False;DATA SOURCE=";
            string DefaultName = @";DATABASE=";
            // "." is the local default instance; a named instance becomes ".\NAME" by appending a
            // backslash and the instance name to this value.
            string InstanceName = ".";
            string DatabaseInfo = SQLRoot + InstanceName + DefaultName;
            // Called before the try block, so its errors reach ErrorList through ref, but any
            // exception it throws leaves this method instead of being caught here.
            List<string> WMIProviders = GetWMIProviderList(ref ErrorList);
            // Holds every connection string already passed to GatherSQLInformation and is shared
            // by the WMI service loop and both registry loops; e.g. service "MSSQL$SQLEXPRESS" and
            // registry item "SQLEXPRESS" both give "...DATA SOURCE=.\SQLEXPRESS;DATABASE=", so the
            // second one is skipped.
            List<string> SQLServices = new List<string>();
            #endregion

            #region WMI Queries
            Logger.AddLine("....Getting database information", 1);
            try
            {
                // Namespaces are told apart by exact string equality with root\MicrosoftSQLServer,
                // and all others take the service-query branch; each branch has its own try, so a
                // failing namespace does not stop the loop.
                foreach (string wmiNamespace in WMIProviders)
                {
                    // Query for sqlServerName
                    if (wmiNamespace == @"root\MicrosoftSQLServer")
                    {
                        // Only the last path segment is logged; e.g. root\MicrosoftSQLServer
                        // splits into "root" and "MicrosoftSQLServer", and the latter is shown.
                        string[] RootWMI = wmiNamespace.Split('\\');
                        Logger.AddLine("....Getting database information from '" + RootWMI[RootWMI.Length - 1] + "' provider", 1);
                        try
                        {
                            ManagementScope Classes = new ManagementScope(wmiNamespace);
                            // Each MSSQL_Database instance the query returns becomes one
                            // Database_T, and no instance name is derived or deduplicated on this
                            // branch.
                            ObjectQuery query = new WqlObjectQuery("select CompatibilityLevel, Name, SQLServerName from MSSQL_Database");
                            foreach (ManagementObject obj in new ManagementObjectSearcher(Classes, query).Get())
                            {
                                // Instantiate
                                Database_T clsDatabases = new Database_T();

                                #region SQLServerName
                                Logger.AddLine("........Get SQLServer", 1);
                                // A missing property makes obj[...] null, so ToString throws
                                // NullReferenceException; the catch logs it, leaves the field at
                                // its default and the row is still added below.
                                try { clsDatabases.SQLServerName = obj["SQLServerName"].ToString(); }
                                catch (NullReferenceException e)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                                    ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                }
                                catch (Exception e)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                                    ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                }
                                Logger.AddVLine("............Value: " + clsDatabases.SQLServerName, 1);
                                #endregion

                                #region DatabaseName
                                Logger.AddLine("........Get DatabaseName", 1);
                                // Same pattern as above: a failed read leaves DatabaseName unset
                                // without skipping the row.
                                try { clsDatabases.DatabaseName = obj["Name"].ToString(); }
                                catch (NullReferenceException e)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                                    ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                }
                                catch (Exception e)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                                    ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                }
                                Logger.AddVLine("............Value: " + clsDatabases.DatabaseName, 1);
                                #endregion

                                #region CompatibilityLevel
                                Logger.AddLine("........Get CompatibilityLevel", 1);
                                // Same pattern again: CompatibilityLevel stays unset on failure,
                                // and the value is kept as a string, not a number.
                                try { clsDatabases.CompatibilityLevel = obj["CompatibilityLevel"].ToString(); }
                                catch (NullReferenceException e)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                                    ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                }
                                catch (Exception e)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                                    ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                }
                                Logger.AddVLine("............Value: " + clsDatabases.CompatibilityLevel, 1);
                                #endregion

                                // Add to EI table
                                clsDatabases.__exists = true;
                                // Rows are added even when some of their three properties failed
                                // to read, so consumers may see partly filled entries marked as
                                // existing.
                                DatabaseList.Add(clsDatabases);
                                Logger.AddLine();
                            }
                        }
                        catch (NullReferenceException e)
                        {
                            // An exception during the query or its enumeration ends this namespace
                            // only; rows already added to DatabaseList stay there.
                            Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                            ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                        }
                        catch (Exception e)
                        {
                            Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                            ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                        }
                    }
                    // Query for Services
                    else
                    {
                        string[] RootWMI = wmiNamespace.Split('\\');
                        Logger.AddLine("....Getting database information from '" + RootWMI[RootWMI.Length - 1] + "' provider", 1);
                        try
                        {
                            ManagementScope Classes = new ManagementScope(wmiNamespace);
                            // Only rows whose PropertyName is SKUNAME are asked for, which yields
                            // roughly one row per SQL service; only ServiceName is used, to derive
                            // the instance to connect to.
                            ObjectQuery query = new WqlObjectQuery("select PropertyName, ServiceName from sqlServiceAdvancedProperty where PropertyName ='SKUNAME'");
                            foreach (ManagementObject obj in new ManagementObjectSearcher(Classes, query).Get())
                            {
                                // Instantiate
                                string CurrentInstanceName = InstanceName;

                                #region Get SQLInstance
                                try
                                {
                                    // A null ServiceName throws here, and the catch below leaves
                                    // CurrentInstanceName at "." so the default instance is
                                    // queried for this row.
                                    Logger.AddLine("....Found service: " + obj["ServiceName"].ToString(), 1);
                                    if (obj["ServiceName"].ToString().Contains("MSSQL$"))
                                    {
                                        string ExistingName = obj["ServiceName"].ToString();
                                        string ReplaceThis = "MSSQL$";
                                        // This code strips the service prefix to get the instance name
                                        string newString = ExistingName.Substring(ExistingName.IndexOf(ReplaceThis) + ReplaceThis.Length);
                                        // E.g. "MSSQL$SQLEXPRESS": IndexOf returns 0, plus the
                                        // prefix length 6 gives substring "SQLEXPRESS", so the
                                        // instance becomes ".\SQLEXPRESS".
                                        CurrentInstanceName = InstanceName + @"\" + newString;
                                    }
                                    else { CurrentInstanceName = InstanceName; }
                                }
                                catch (NullReferenceException e)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                                    ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                }
                                catch (Exception e)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                                    ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                }

                                // If default then we don't need an instance name
                                try
                                {
                                    // The exact name MSSQLSERVER maps to the default instance ".";
                                    // the comparison is case-sensitive.
                                    if (obj["ServiceName"].ToString() == "MSSQLSERVER")
                                    {
                                        CurrentInstanceName = InstanceName;
                                    }
                                }
                                catch (NullReferenceException e)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                                    ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                }
                                catch (Exception e)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                                    ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                }
                                #endregion

                                // Try to prevent duplicates
                                DatabaseInfo = SQLRoot + CurrentInstanceName + DefaultName;
                                // The check compares whole connection strings with ordinal,
                                // case-sensitive string equality, so instance names that differ
                                // only in case count as different instances.
                                if (!SQLServices.Contains(DatabaseInfo))
                                {
                                    // GatherSQLInformation adds to DatabaseList and ErrorList
                                    // through ref. The string is recorded only after the call
                                    // returns; if the call throws, it is not recorded and the
                                    // catch below ends this namespace's remaining services.
                                    GatherSQLInformation(ref ErrorList, ref DatabaseList, DatabaseInfo, CurrentInstanceName);
                                    SQLServices.Add(DatabaseInfo);
                                }
                                else
                                {
                                    Logger.AddVLine("....Skipping duplicate: " + CurrentInstanceName, 1);
                                }

                            }
                        }
                        catch (NullReferenceException e)
                        {
                            Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                            ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                        }
                        catch (Exception e)
                        {
                            // A namespace without the sqlServiceAdvancedProperty class is
                            // recognised by this exact message text and logged at level 2 with a
                            // fixed text; any other message is logged as it stands at level 3.
                            if (e.Message == "Invalid class")
                            {
                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + "sqlServiceAdvancedProperty does not exist.", 2);
                                ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + "sqlServiceAdvancedProperty does not exist.");
                            }
                            else
                            {
                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                                ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                            }
                        }
                    }
                }
            }
            catch (NullReferenceException e)
            {
                // Catches anything escaping the namespace loop itself; execution then goes on to
                // the registry phase either way.
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
            }
            catch (Exception e)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
            }

            // Registry
            List<string> x86Regs = GetRegDatabases(ref ErrorList, WmiGlobals.ArchType.x86);
            // Both registry views are read before either is processed, and x86 is processed first,
            // so an instance listed in both views is queried through its x86 entry and skipped as
            // a duplicate for x64.
            List<string> x64Regs = GetRegDatabases(ref ErrorList, WmiGlobals.ArchType.x64);
            Logger.AddLine("....Getting database information from additional databases", 1);
            foreach (string Item in x86Regs)
            {
                // Registry items are instance names; e.g. "SQLEXPRESS" becomes ".\SQLEXPRESS",
                // while "MSSQLSERVER" is changed to "." on the next line.
                string CurrentInstanceName = InstanceName + @"\" + Item;
                if (Item == "MSSQLSERVER") { CurrentInstanceName = InstanceName; }

                // Prevent duplicates
                DatabaseInfo = SQLRoot + CurrentInstanceName + DefaultName;
                // Checks the same list as the WMI phase, so instances already found through
                // services are skipped here.
                if (!SQLServices.Contains(DatabaseInfo))
                {
                    // This loop has no try, so an exception from GatherSQLInformation leaves this
                    // method, and the registry loops after it do not run.
                    GatherSQLInformation(ref ErrorList, ref DatabaseList, DatabaseInfo, CurrentInstanceName);
                    SQLServices.Add(DatabaseInfo);
                }
                else
                {
                    Logger.AddVLine("....Skipping duplicate: " + CurrentInstanceName, 1);
                }
            }
            // Same steps as the x86 loop; an entry already queried through WMI or the x86 view is
            // logged as a duplicate instead.
            foreach (string Item in x64Regs)
            {
                string CurrentInstanceName = InstanceName + @"\" + Item;
                if (Item == "MSSQLSERVER") { CurrentInstanceName = InstanceName; }

                // Prevent duplicates
                DatabaseInfo = SQLRoot + CurrentInstanceName + DefaultName;
                if (!SQLServices.Contains(DatabaseInfo))
                {
                    GatherSQLInformation(ref ErrorList, ref DatabaseList, DatabaseInfo, CurrentInstanceName);
                    SQLServices.Add(DatabaseInfo);
                }
                else
                {
                    Logger.AddVLine("....Skipping duplicate: " + CurrentInstanceName, 1);
                }
            }
            #endregion
            // Only errors are returned; the gathered databases reach the caller through the
            // DatabaseList reference.
            return ErrorList;
        }

        // Populate the following properties
        // Name
        // Caption
        // Path
        // Type
        public static List<string> EI_ShareDetails(ref List<Share_T> ShareList)
        {
            #region Global Variables
            List<string> ErrorList = new List<string>();
            // Built before the try block; the instances are fetched inside it, so enumeration
            // failures are caught below.
            ManagementClass Classes = new ManagementClass(new ManagementScope(WmiGlobals.cimv2Scope), new ManagementPath("Win32_Share"), null); // Win32_Share class in cimv2 scope
            #endregion

            try
            {
                // Each Win32_Share instance in the cimv2 scope becomes at most one Share_T.
                foreach (ManagementObject obj in Classes.GetInstances())
                {
                    Share_T clsShares = new Share_T(); // Instantiate

                    #region Name
                    // Name is the only property whose failure skips the share: continue moves to
                    // the next instance without adding anything for this one.
                    try { clsShares.Name = obj["Name"].ToString(); }
                    catch (NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                        ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                        continue; // skip bad data
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                        ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                        continue; // skip bad data
                    }
                    Logger.AddLine("....Share: " + clsShares.Name, 1);
                    #endregion

                    #region Caption
                    Logger.AddLine("........Get Caption", 1);
                    // Unlike Name, a failed Caption read leaves the field at its default and the
                    // share is still added.
                    try { clsShares.Caption = obj["Caption"].ToString(); }
                    catch (NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                        ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                        ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    Logger.AddVLine("............Value: " + clsShares.Caption, 1);
                    #endregion

                    #region Path
                    Logger.AddLine("........Get Path", 1);
                    // Path follows the Caption pattern: a failure is recorded but does not drop
                    // the share.
                    try { clsShares.Path = obj["Path"].ToString(); }
                    catch (NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                        ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                        ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    Logger.AddVLine("............Value: " + clsShares.Path, 1);
                    #endregion

                    #region Type
                    Logger.AddLine("........Get Type", 1);
                    // Type arrives as a numeric code and is turned into text through
                    // WmiGlobals.Win32_ShareTypes; if the value is null, the unboxing cast throws
                    // NullReferenceException, and if the lookup fails, the error goes to the
                    // general catch.
                    try { clsShares.Type = WmiGlobals.Win32_ShareTypes[(uint)obj["Type"]]; }
                    catch (NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                        ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                        ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    Logger.AddVLine("............Value: " + clsShares.Type, 1);
                    #endregion

                    // Add to EI table
                    clsShares.__exists = true;
                    // The share is added once all four reads have been tried, with __exists set
                    // even if Caption, Path or Type failed.
                    ShareList.Add(clsShares);
                    Logger.AddLine();
                }
            }
            catch (NullReferenceException e)
            {
                // An exception during enumeration stops the scan; shares already added to
                // ShareList stay there.
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
            }
            catch (Exception e)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                ErrorList.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
            }

            // Only errors are returned; the shares reach the caller through the ShareList
            // reference.
            return ErrorList;
        }
    }
}
