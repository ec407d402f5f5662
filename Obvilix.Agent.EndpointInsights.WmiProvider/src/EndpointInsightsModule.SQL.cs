/*
 * Collects SQL Server inventory through WMI and ADO.NET. EI_SQLDetails is the public entry point.
 * It runs GetRegList over the 64-bit registry view and then the Wow6432Node view, reading the
 * Instance Names key and its component subkeys through the WMI StdRegProv class, and fills one
 * shared SQL_T list. GetWMIProviderList walks child namespaces under the WMI root to find SQL
 * Server provider namespaces. GatherSQLInformation connects to master and lists each database with
 * its compatibility level, and GetRegDatabases returns the value names under the SQL component
 * key. The methods catch the exceptions of their WMI, registry and SQL calls, log them and append
 * "MethodName: message" to an error list passed by ref, so a failing step gives fewer results
 * instead of throwing.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Management.Instrumentation;
using System.Reflection;
using System.Security.Principal;
using Obvilix.Agent.EndpointInsights.WmiUtilities;
using System.Data.SqlClient;
using System.Data;

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    public partial class EndpointInsightsModule
    {

        /// <summary>
        /// Reads one registry view and appends one SQL_T per instance value found under the OLAP,
        /// RS and SQL subkeys of Instance Names. arch chooses both the key path and the
        /// Architecture text stored on each record. The method does not return errors; it adds them
        /// to err. SQLList is shared across calls, so records from an earlier pass stay in it and
        /// are seen by the duplicate check.
        /// </summary>
        private static void GetRegList(ref List<string> err, ref List<SQL_T> SQLList, WmiGlobals.ArchType arch)
        {
            Logger.AddLine("....Searching for " + arch.ToString() + " SQL Server instances", 1);
            // Registry access goes through the WMI StdRegProv class on WmiGlobals.defaultScope
            // rather than the .NET registry API. All later EnumKey, EnumValues and GetStringValue
            // calls use this one object.
            ManagementClass oReg = new ManagementClass(new ManagementScope(WmiGlobals.defaultScope), new ManagementPath("StdRegProv"), null);
            string instanceNamesKeyPath = "Software\\Microsoft\\Microsoft SQL Server\\Instance Names";
            // The Wow6432Node path is the 32-bit view of the same key, so the two passes from
            // EI_SQLDetails can find different instances.
            if (arch == WmiGlobals.ArchType.wow6432node)
            {
                instanceNamesKeyPath = "Software\\Wow6432Node\\Microsoft\\Microsoft SQL Server\\Instance Names";
            }
            
            // InvokeMethod with an object array copies out parameters back into the array, so
            // results are read from its slots after each call. The array is reused for three
            // methods. For EnumKey, slot 2 receives the subkey names. For EnumValues, slot 2
            // receives the value names and slot 3 the types. For GetStringValue, slot 2 is the
            // value name passed in and slot 3 receives the string.
            object[] methodArgs = { WmiGlobals.HKEY_LOCAL_MACHINE, instanceNamesKeyPath, null, null };            
            string[] subValues = null;

            try
            {
                oReg.InvokeMethod("EnumKey", methodArgs);
                subValues = (string[])methodArgs[2];
            }
            catch (NullReferenceException)
            {
                Logger.AddLine("Instances do not exist.", 1);
            }
            catch (Exception VErr)
            {
                Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
            }

            // subValues stays null when the call threw or left slot 2 empty. Returning here means
            // a missing key ends this pass quietly without an entry in err.
            if (subValues == null)
            {
                Logger.AddLine("Instances do not exist, no keys returned.", 1);
                return;
            }

            try
            {
                foreach (string subValue in subValues)
                {
                    string compName;
                    // Only three subkeys are used, and each is mapped to a display name: OLAP
                    // becomes Analysis Services, RS becomes Reporting Services and SQL becomes SQL
                    // Server. Any other subkey is skipped by the continue.
                    if (subValue == "OLAP")
                        {
                            compName = "Analysis Services"; 
                        }
                        else if (subValue == "RS")
                        {
                            compName = "Reporting Services";
                        }
                        else if (subValue != "SQL")
                        {
                            continue;
                        }
                        else
                        {
                            compName = "SQL Server";
                        }

                        Logger.AddLine("........Found instances of " + arch.ToString() + " " + compName, 1);

                        //Check to see if it exists 
                        string componentKeyPath = instanceNamesKeyPath + "\\" + subValue;
                        // Slot 1 is overwritten so that the next calls target the component
                        // subkey, for example Instance Names\SQL. Slot 2 still holds the old
                        // output here and is replaced by EnumValues.
                        methodArgs[1] = componentKeyPath;

                        string[] nodeNamesArr = null;
                        //Check if there are any values (it won't exist for the analysis and reporting components if we are using native tools)
                        try
                        {
                            // After this call, slot 2 holds the value names. These names are fed
                            // one at a time back into slot 2 for GetStringValue below.
                            oReg.InvokeMethod("EnumValues", methodArgs);
                            nodeNamesArr = (string[])methodArgs[2];
                        }
                        catch (NullReferenceException e)
                        {
                            Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + e.Message, 2);
                            err.Add(MethodInfo.GetCurrentMethod().Name + ": " + e.Message);

                        }
                        catch (Exception VErr)
                        {
                            Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                            err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
                        }

                        //Get the instance name & see if there are more than one
                        Logger.AddLine("............Enumerating instances", 1);
                        // If EnumValues failed, nodeNamesArr is still null. The foreach then
                        // throws a NullReferenceException, which the catch at the end of this
                        // block logs and records, and the loop moves on to the next component.
                        try
                        {
                            foreach (string nodeName in nodeNamesArr)
                            {
                                Logger.AddLine("................Value name: " + nodeName, 1);
                                // Writing the value name into slot 2 turns the shared array into
                                // the GetStringValue argument list (hive, component key, value
                                // name, out string).
                                methodArgs[2] = nodeName;

                                string sqlInstance = null;

                                try
                                {
                                    // If this read fails, sqlInstance stays null and processing of
                                    // this value continues with that null.
                                    oReg.InvokeMethod("GetStringValue", methodArgs);
                                    sqlInstance = (string)methodArgs[3];
                                }
                                catch (NullReferenceException e)
                                {
                                    Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + e.Message, 2);
                                    err.Add(MethodInfo.GetCurrentMethod().Name + ": " + e.Message);

                                }
                                catch (Exception VErr)
                                {
                                    Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                                    err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
                                }

                                // CheckForDuplicate gets the list as filled so far, including
                                // records from the amd64 pass when this is the Wow6432Node pass.
                                // When it reports a match, no new record is built.
                                if (CheckForDuplicate(ref SQLList, sqlInstance)) 
                                {
                                    continue;
                                }
                                SQL_T newSQLInst = new SQL_T();

                                // The Analysis Services and Reporting Services data names are
                                // stored as the instance name MSSQLServer. The registry lookups
                                // below still use the raw sqlInstance text, not this stored name.
                                if (sqlInstance == "MSSQLServerOLAPService" || sqlInstance == "ReportServer")
                                {
                                    newSQLInst.SQLInstance = "MSSQLServer";
                                }
                                else
                                {
                                    newSQLInst.SQLInstance = sqlInstance;
                                }

                                Logger.AddLine("................SQL Instance: " + sqlInstance, 1);

                                newSQLInst.Component = compName;

                                //Get the edition
                                Logger.AddLine("....................Getting Edition", 1);
                                // GatherRegInformation receives the architecture, the raw instance
                                // data, a subpath and a value name. A null result leaves the field
                                // at its SQL_T default, so a missing value becomes an unset field
                                // rather than an error here.
                                string value = GatherRegInformation(ref err, arch, sqlInstance, "\\Setup", "Edition");
                                if (value != null)
                                {
                                    newSQLInst.Edition = value;
                                }
                                Logger.AddVLine("........................Value: " + newSQLInst.Edition, 1);
                                

                                //Get the version
                                Logger.AddLine("....................Getting Version", 1);
                                value = GatherRegInformation(ref err, arch, sqlInstance, "\\Setup", "Version");
                                if (value != null)
                                {
                                    newSQLInst.Version = value;
                                }
                                Logger.AddVLine("........................Value: " + newSQLInst.Version, 1);
                                

                                //Get the directory
                                Logger.AddLine("....................Getting SQLPath", 1);
                                value = GatherRegInformation(ref err, arch, sqlInstance, "\\Setup", "SQLPath");
                                if (value != null)
                                {
                                    newSQLInst.Directory = value;
                                }

                                Logger.AddVLine("........................Value: " + newSQLInst.Directory, 1);
                                

                                //Get the patch level
                                Logger.AddLine("....................Getting PatchLevel", 1);
                                value = GatherRegInformation(ref err, arch, sqlInstance, "\\Setup", "PatchLevel");
                                if (value != null)
                                {
                                    newSQLInst.PatchLevel = value;
                                }
                                Logger.AddVLine("........................Value: " + newSQLInst.PatchLevel, 1);
                                

                                //Get the collation
                                Logger.AddLine("....................Getting Collation", 1);
                                value = GatherRegInformation(ref err, arch, sqlInstance, "\\Setup", "Collation");
                                if (value != null)
                                {
                                    newSQLInst.Collation = value;
                                }
                                Logger.AddVLine("........................Value: " + newSQLInst.Collation, 1);
                                

                                //Get the tcp port - this is a separate path
                                Logger.AddLine("....................Getting TcpPort", 1);
                                // The TCP port comes from the IPAll network subkey under the
                                // instance, not from Setup. It is therefore read with a different
                                // subpath and the same null handling.
                                value = GatherRegInformation(ref err, arch, sqlInstance, "\\MSSQLServer\\SuperSocketNetLib\\Tcp\\IPAll", "TcpPort");
                                if (value != null)
                                {
                                    newSQLInst.TCPPort = value;
                                }
                                Logger.AddVLine("........................Value: " + newSQLInst.TCPPort, 1);
                                // The record is marked as existing and added only after all six
                                // reads. A failure inside one read only leaves that field unset
                                // and does not drop the record.
                                newSQLInst.Architecture = arch.ToString();
                                newSQLInst.__exists = true;
                                SQLList.Add(newSQLInst);
                                Logger.AddLine();
                            }
                        }
                        catch (NullReferenceException e)
                        {
                            Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + e.Message, 2);
                            err.Add(MethodInfo.GetCurrentMethod().Name + ": " + e.Message);

                        }
                        catch (Exception VErr)
                        {
                            Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                            err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
                        }
                }
            }
            catch (NullReferenceException e)
            {
                Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + e.Message, 2);
                err.Add(MethodInfo.GetCurrentMethod().Name + ": " + e.Message);

            }
            catch (Exception VErr)
            {
                Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
            }
        } //Completed gathering registry information

        /// <summary>
        /// Public entry point. It returns the collected error messages and adds instances to the
        /// caller's list, which must be non-null because GetRegList calls Add on it. An empty
        /// returned list means no step recorded an error. It does not mean that instances were
        /// found.
        /// </summary>
        public static List<string> EI_SQLDetails(ref List<SQL_T> SQLList)
        {
            List<string> err = new List<string>();
            Logger.AddLine("....Beginning search for SQL Server instances", 1);

            // Populate the information to populate in registry
            GetRegList(ref err, ref SQLList, WmiGlobals.ArchType.amd64);
            // The 64-bit view is searched first. A duplicate seen again in the Wow6432Node pass is
            // therefore filtered against records that came from amd64.
            GetRegList(ref err, ref SQLList, WmiGlobals.ArchType.wow6432node);

            return err;
        }

        /// <summary>
        /// Searches WMI namespaces under WmiGlobals.rootNamespace and returns the full paths of SQL
        /// Server provider namespaces. The result is empty when none match or when the enumeration
        /// fails, and errors go to err. At most three levels are searched: root, root\Microsoft and
        /// root\Microsoft\SqlServer.
        /// </summary>
        private static List<string> GetWMIProviderList(ref List<string> err)
        {
            List<string> wmiproviders = new List<string>();
            Logger.AddLine("....Getting SQL Server Provider List", 1);
            try
            {
                // Instances of __NAMESPACE in a scope are its child namespaces, so enumerating
                // them lists the names directly below the root.
                ManagementClass oNamespaces = new ManagementClass(new ManagementScope(WmiGlobals.rootNamespace), new ManagementPath("__NAMESPACE"), null);
               
                foreach (ManagementObject ns in oNamespaces.GetInstances())
                {
                    string Name = null;
                    try
                    {
                        // A namespace whose Name cannot be read is logged, recorded and skipped by
                        // continue before the switch.
                        Name = ns["Name"].ToString();
                    }
                    catch (NullReferenceException e)
                    {
                        Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + e.Message, 2);
                        err.Add(MethodInfo.GetCurrentMethod().Name + ": " + e.Message);
                        continue;
                    }

                    catch (Exception VErr)
                    {
                        Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                        err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
                        continue;
                    }
                    // Only two child names matter. MicrosoftSQLServer is added as it is, and
                    // Microsoft is searched further. The switch has no default, so every other
                    // namespace is ignored.
                    switch (Name)
                    {
                        case "MicrosoftSQLServer":
                            Logger.AddLine("........Found Provider: " + Name, 1);
                            wmiproviders.Add(WmiGlobals.rootNamespace + "\\" + Name);
                            break;

                        case "Microsoft":
                            try
                            {
                                // A second __NAMESPACE enumeration, this time one level down under
                                // root\Microsoft.
                                ManagementClass oMNamespace = new ManagementClass(new ManagementScope(WmiGlobals.rootNamespace + "\\" + Name), new ManagementPath("__NAMESPACE"), null);
                                foreach (ManagementObject mns in oMNamespace.GetInstances())
                                {
                                    string mName = null;
                                    try
                                    {
                                        mName = mns["Name"].ToString();
                                    }
                                    catch (NullReferenceException e)
                                    {
                                        Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + e.Message, 2);
                                        err.Add(MethodInfo.GetCurrentMethod().Name + ": " + e.Message);
                                        continue;
                                    }
                                    catch (Exception VErr)
                                    {
                                        Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                                        err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
                                        continue;
                                    }
                                    if (mName == "SqlServer")
                                    {
                                        try
                                        {
                                            // Third level: the children of
                                            // root\Microsoft\SqlServer are enumerated. An
                                            // exception here is caught below and ends only this
                                            // SqlServer search.
                                            ManagementClass oMMNamespace = new ManagementClass(new ManagementScope(WmiGlobals.rootNamespace + "\\" + Name + "\\" + mName), new ManagementPath("__NAMESPACE"), null);
                                            foreach (ManagementObject mmns in oMMNamespace.GetInstances())
                                            {
                                                string mmName = null;
                                                try
                                                {
                                                    mmName = mmns["Name"].ToString();
                                                }
                                                catch (NullReferenceException e)
                                                {
                                                    Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + e.Message, 2);
                                                    err.Add(MethodInfo.GetCurrentMethod().Name + ": " + e.Message);
                                                }
                                                catch (Exception VErr)
                                                {
                                                    Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                                                    err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
                                                }
                                                // The match is by substring. For example, a child
                                                // named ComputerManagement12 gives
                                                // rootNamespace\Microsoft\SqlServer\ComputerManagement12,
                                                // and several such children are all added. If the
                                                // name read above failed, mmName is null. Contains
                                                // then throws, and the catch below ends the search
                                                // of this level.
                                                if (mmName.Contains("ComputerManagement"))
                                                {
                                                    Logger.AddLine("........Found Provider: " + mmName, 1);
                                                    wmiproviders.Add(WmiGlobals.rootNamespace + "\\" + Name + "\\" + mName + "\\" + mmName);
                                                }
                                            }
                                        }
                                        catch (NullReferenceException e)
                                        {
                                            Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + e.Message, 2);
                                            err.Add(MethodInfo.GetCurrentMethod().Name + ": " + e.Message);
                                        }
                                        catch (Exception VErr)
                                        {
                                            Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                                            err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
                                        }
                                    }
                                }
                            }
                            catch (NullReferenceException e)
                            {
                                Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + e.Message, 2);
                                err.Add(MethodInfo.GetCurrentMethod().Name + ": " + e.Message);
                            }
                            catch (Exception VErr)
                            {
                                Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                                err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
                            }
                            break;
                    }
                }
            }
            catch (NullReferenceException e)
            {
                Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + e.Message, 2);
                err.Add(MethodInfo.GetCurrentMethod().Name + ": " + e.Message);
            }
            catch (Exception VErr)
            {
                Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
            }

            // The list is returned even after errors, holding whatever was found before the
            // failure.
            return wmiproviders;
        } //End of WMI check

        /// <summary>
        /// Opens a connection for one server, queries the system database list and appends one
        /// Database_T per row, tagged with sqlServer. Results go into dbList and failures go into
        /// err. If the connection cannot be opened, the outer catch records the error and nothing
        /// is added.
        /// </summary>
        private static void GatherSQLInformation(ref List<string> err, ref List<Database_T> dbList, string databaseConnection, string sqlServer)
        {
            string initialCatalog = "master"; //This needs to always be here - master means we have access to all databases, instead of a single one
            try
            {
                // The connection string is built by plain concatenation. The caller's
                // databaseConnection must end where the catalog name goes, so that appending
                // master completes it.
                SqlConnection thisConnection = new SqlConnection(databaseConnection + initialCatalog);
                thisConnection.Open();
                // sysdatabases is read from master, so one query lists every database on the
                // server, ordered by name.
                string selectCommand = "select name, CmptLevel from sysdatabases order by name";
                SqlDataAdapter thisTable = new SqlDataAdapter(selectCommand, thisConnection);
                DataSet aDataset = new DataSet();

                //Populate the data from the SQL Server databases from the instance defined
                try
                {
                    // If Fill fails, the DataSet has no table. Tables[0] below then throws, the
                    // catch after the loop records it, and cleanup still runs.
                    thisTable.Fill(aDataset);
                }
                catch (Exception VErr)
                {
                    Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                    err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
                }

                //Start adding the databases to an active list
                try
                {
                    // countTotal fixes the number of rows before the loop. Zero rows adds nothing
                    // and gives no error.
                    int countTotal = aDataset.Tables[0].Rows.Count;

                    for (int countOuter = 0; countOuter < countTotal; countOuter++)
                    {
                        Database_T nextDB = new Database_T();
                        nextDB.SQLServerName = sqlServer;
                        try
                        {
                            // The query returns the column as name while this reads Name. The
                            // DataRow name lookup falls back to a case-insensitive match, so both
                            // refer to the same column.
                            nextDB.DatabaseName = aDataset.Tables[0].Rows[countOuter].Field<string>("Name");
                        }
                        catch (NullReferenceException e)
                        {
                            Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + e.Message, 2);
                            err.Add(MethodInfo.GetCurrentMethod().Name + ": " + e.Message);
                            // A row whose name cannot be read is skipped entirely. No Database_T
                            // is added for it.
                            continue;
                        }
                        catch (Exception VErr)
                        {
                            Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                            err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
                            continue;
                        }
                        Logger.AddLine("........Database: " + nextDB.DatabaseName, 1);

                        //Get the compatibility level
                        try
                        {
                            // Field<Byte> needs the column to hold a byte value. Any other type
                            // throws, CompatibilityLevel keeps its default, and the database is
                            // still added below.
                            nextDB.CompatibilityLevel = aDataset.Tables[0].Rows[countOuter].Field<Byte>("CmptLevel").ToString();
                        }
                        catch (NullReferenceException e)
                        {
                            Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + e.Message, 2);
                            err.Add(MethodInfo.GetCurrentMethod().Name + ": " + e.Message);
                        }
                        catch (Exception VErr)
                        {
                            Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                            err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
                        }
                        Logger.AddLine("........Compatibility Level: " + nextDB.CompatibilityLevel, 1);

                        // Each database that gets this far is added, even when its compatibility
                        // level could not be read.
                        nextDB.__exists = true;
                        dbList.Add(nextDB);
                        Logger.AddLine();
                    }
                }
                catch (Exception VErr)
                {
                    Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                    err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
                }

                //Close the connection
                aDataset.Dispose();
                // The adapter and DataSet are disposed before the connection is closed. An
                // exception thrown after Open and outside the inner try blocks skips these calls
                // and goes to the outer catch.
                thisTable.Dispose();

                try
                {
                    // A failed Close is recorded in err like the other steps.
                    thisConnection.Close();
                }
                catch (Exception VErr)
                {
                    Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                    err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
                }
            }
            catch (Exception VErr)
            {
                Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
            }
        } //End of gathering other database information

        //Get any additional registry keys

        private static List<string> GetRegDatabases(ref List<string> err, WmiGlobals.ArchType arch)
        {
            // Returns the value names, not their data, found under Instance Names\SQL in the
            // chosen registry view. Analysis and reporting subkeys are not read. The list is empty
            // when nothing is found, and errors go to err.
            List<string> sqlInstances = new List<string>();
            Logger.AddLine("....Checking for additional " + arch.ToString() + " SQL Server database instances", 1);

            //Search the registry for additional instances
            ManagementClass oReg = new ManagementClass(new ManagementScope(WmiGlobals.defaultScope), new ManagementPath("StdRegProv"), null);

            string instanceNamesKeyPath = "Software\\Microsoft\\Microsoft SQL Server\\Instance Names";
            if (arch == WmiGlobals.ArchType.wow6432node)
            {
                instanceNamesKeyPath = "Software\\Wow6432Node\\Microsoft\\Microsoft SQL Server\\Instance Names";
            }
            // The same shared argument array is used as in GetRegList. Slot 2 receives names from
            // EnumKey and then from EnumValues.
            object[] methodArgs = { WmiGlobals.HKEY_LOCAL_MACHINE, instanceNamesKeyPath, null, null };
            string[] subValues = null;
            Logger.AddLine("........Enumerating instances", 1);
            try
            {

                // On a NullReferenceException, subValues stays null and only a level 1 line is
                // logged.
                oReg.InvokeMethod("EnumKey", methodArgs);
                subValues = (string[])methodArgs[2];
            }
            catch (NullReferenceException)
            {
                Logger.AddLine("Additional Instances do not exist.", 1);
            }
            catch (Exception VErr)
            {
                Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
            }

            // Unlike GetRegList, there is no early return on null subValues. The foreach then
            // throws a NullReferenceException that the final catch logs and adds to err, and the
            // empty list is returned.
            try
            {
                foreach (string subValue in subValues)
                {
                    Logger.AddVLine("............Found: " + subValue, 1);
                    // Every subkey name is logged, but only SQL is searched. The empty branch is
                    // what skips the rest.
                    if (subValue != "SQL")
                    {
                        //Skip analysis and reporting - these will have already been verified
                    }
                    else
                    {

                        //Check to see if it exists 
                        string componentKeyPath = instanceNamesKeyPath + "\\" + subValue;
                        methodArgs[1] = componentKeyPath;

                        string[] nodeNamesArr = null;
                        //Check if there are any values (it won't exist for the analysis and reporting components if we are using native tools)
                        try
                        {

                            // This lists the value names under Instance Names\SQL. Their string
                            // data is not read in this method.
                            oReg.InvokeMethod("EnumValues", methodArgs);
                            nodeNamesArr = (string[])methodArgs[2];
                        }
                        catch (NullReferenceException e)
                        {
                            Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + e.Message, 2);
                            err.Add(MethodInfo.GetCurrentMethod().Name + ": " + e.Message);

                        }
                        catch (Exception VErr)
                        {
                            Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                            err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
                        }

                        //Get the instance name & see if there are more than one
                        try
                        {
                            foreach (string nodeName in nodeNamesArr)
                            {
                                Logger.AddLine("................Found " + subValue + " instance: " + nodeName, 1);
                                // The value name itself is added. GetRegList instead reads each
                                // name's string data, so the two methods can return different text
                                // for the same instance.
                                sqlInstances.Add(nodeName);
                            }
                        }
                        catch (NullReferenceException e)
                        {
                            Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + e.Message, 2);
                            err.Add(MethodInfo.GetCurrentMethod().Name + ": " + e.Message);
                        }
                        catch (Exception VErr)
                        {
                            Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                            err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
                        }
                    }
                }
            }
            catch (NullReferenceException e)
            {
                Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + e.Message, 2);
                err.Add(MethodInfo.GetCurrentMethod().Name + ": " + e.Message);

            }
            catch (Exception VErr)
            {
                Logger.AddLine(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message, 3);
                err.Add(MethodInfo.GetCurrentMethod().Name + ": " + VErr.Message);
            }
            // The list is returned even after a failure, with whatever names were added before it.
            return sqlInstances;
        }
    }
}
