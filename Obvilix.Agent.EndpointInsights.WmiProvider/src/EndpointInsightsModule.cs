/*
 * Collects software distribution execution history from the HKEY_LOCAL_MACHINE registry into
 * CM12Package_T records, one per GUID subkey found under Execution History\<user>\<package>. Two
 * readers do the same three-level walk. EI_CM12PackageDetails opens keys directly with
 * RegistryKey, trying the 64-bit view before the 32-bit view at each level. EI_CM12PackageDetails3
 * asks the WMI StdRegProv class at WmiGlobals.defaultScope to enumerate keys and values. Both turn
 * each user subkey name into a user name through WmiOps when it is not one already, append records
 * to the caller's list and return error messages, absorbing failures so that a bad key skips only
 * its own branch.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Management;
using System.Reflection;
using Obvilix.Agent.EndpointInsights.WmiUtilities;

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    public partial class EndpointInsightsModule
    {
        /// <summary>
        /// Walks Execution History with RegistryKey and adds one record for every GUID key it can
        /// open, whether or not any of its five values can be read. The list argument is only
        /// appended to, never replaced, and each added entry has __exists set to true. The returned
        /// list holds only failures of the SID-to-name step; registry failures go to the log alone.
        /// </summary>
        public static List<string> EI_CM12PackageDetails(ref List<CM12Package_T> CM12PackageList)
        {
            List<string> errors = new List<string>();
            string[] users;
            string[] packageIDs = null;
            string[] packageInfoGUIDs = null;
            // Reused for every key opened below: each level closes the key left by the previous
            // level before reassigning it, and the last key is closed before returning.
            RegistryKey rkLocalMachine = null;
            // Relative to HKEY_LOCAL_MACHINE; its subkeys are user IDs, theirs are package IDs,
            // and theirs are GUID keys whose values become records.
            string regRUserHistoryPath = @"Software\Microsoft\SMS\Mobile Client\Software Distribution\Execution History";
            Logger.AddLine("....Checking for inventory packages", 1);

            try
            {
                // Check 64 bit registry first 
                rkLocalMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                // OpenSubKey returns null when the path is absent in this view, which sends
                // control to the 32-bit view below.
                rkLocalMachine = rkLocalMachine.OpenSubKey(regRUserHistoryPath);

                if (rkLocalMachine != null)
                {
                    // Later levels redo the 64-then-32 check on their own, so a user listed from
                    // one view may have its packages read from the other view if the same path
                    // exists there.
                    users = rkLocalMachine.GetSubKeyNames();
                }
                else
                {
                    // Check 32 bit registry
                    rkLocalMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                    // If the path is absent in the 32-bit view too, OpenSubKey returns null and
                    // the next call throws NullReferenceException; the outermost catch logs
                    // "Packages User not found" and nothing is added to the list.
                    rkLocalMachine = rkLocalMachine.OpenSubKey(regRUserHistoryPath);
                    users = rkLocalMachine.GetSubKeyNames();
                }

                // If registry keys exist, record inventory packages
                foreach (string userID in users)
                {
                    // Each path is built in full because every level reopens from the hive root
                    // instead of from its parent key.
                    string userPath = regRUserHistoryPath + @"\" + userID;
                    Logger.AddLine("........User ID: " + userID, 1);

                    //extra step to attmept to return a user name from the user SID if possibe
                    string userName = null;
                    // A subkey name that IsUserName rejects is treated as a SID and converted; on
                    // any exception the raw subkey name is used instead and the message is added
                    // to errors.
                    if (WmiOps.IsUserName(userID) == false)
                    {
                        try
                        {
                            Logger.AddLine("........Attempting to convert user Sid to user name.", 1);
                            userName = WmiOps.GetUserFromSID(userID);
                            Logger.AddLine("........Result: " + userName, 1);
                        }
                        catch (NullReferenceException e)
                        {
                            // NullReferenceException is logged at level 2 and any other exception
                            // at level 3; both add the method name and message to errors.
                            Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                            errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                            userName = userID;
                        }
                        catch (Exception e)
                        {
                            Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                            errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                            userName = userID;
                        }
                    }
                    else
                    {
                        userName = userID;
                    }

                    // Check 64 bit registry first   
                    if (rkLocalMachine != null) rkLocalMachine.Close();
                    rkLocalMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                    rkLocalMachine = rkLocalMachine.OpenSubKey(userPath);

                    if (rkLocalMachine != null)
                    {
                        packageIDs = rkLocalMachine.GetSubKeyNames();
                    }
                    else
                    {
                        // Check 32 bit registry
                        rkLocalMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                        // This lookup is outside the package try, so a user key missing from both
                        // views throws to the outermost catch and stops processing of every
                        // remaining user.
                        rkLocalMachine = rkLocalMachine.OpenSubKey(userPath);
                        packageIDs = rkLocalMachine.GetSubKeyNames();
                    }

                    try
                    {
                        foreach (string packageID in packageIDs)
                        {
                            string packagePath = userPath + @"\" + packageID;
                            string packageName = packageID;
                            Logger.AddLine("............Package ID: " + packageName, 1);

                            // Check 64 bit registry first   
                            if (rkLocalMachine != null) rkLocalMachine.Close();
                            rkLocalMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                            rkLocalMachine = rkLocalMachine.OpenSubKey(packagePath);

                            if (rkLocalMachine != null)
                            {
                                packageInfoGUIDs = rkLocalMachine.GetSubKeyNames();
                            }
                            else
                            {
                                // Check 32 bit registry
                                rkLocalMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                                // A package key missing from both views throws here, outside the
                                // GUID try, so the "PackageID not found" catch skips the remaining
                                // packages of this user.
                                rkLocalMachine = rkLocalMachine.OpenSubKey(packagePath);
                                packageInfoGUIDs = rkLocalMachine.GetSubKeyNames();
                            }

                            try
                            {
                                foreach (string packageInfoGUID in packageInfoGUIDs)
                                {
                                    string packageInfoPath = packagePath + @"\" + packageInfoGUID;
                                    string packageInfoName = packageInfoGUID;
                                    Logger.AddLine("................GUID: " + packageInfoName, 1);

                                    // Check 64 bit registry first   
                                    if (rkLocalMachine != null) rkLocalMachine.Close();
                                    // Reopening from the root leaves rkLocalMachine on the GUID
                                    // key itself, which is the key every GetValue below reads
                                    // from; this order must hold for the values to come from the
                                    // right key.
                                    rkLocalMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                                    rkLocalMachine = rkLocalMachine.OpenSubKey(packageInfoPath);

                                    if (rkLocalMachine != null)
                                    {
                                        // The names are not kept. In the 32-bit branch a missing
                                        // key makes this call throw, and the "GUID not found"
                                        // catch then skips the rest of this package's GUIDs.
                                        rkLocalMachine.GetSubKeyNames();
                                    }
                                    else
                                    {
                                        // Check 32 bit registry
                                        rkLocalMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                                        rkLocalMachine = rkLocalMachine.OpenSubKey(packageInfoPath);
                                        rkLocalMachine.GetSubKeyNames();
                                    }

                                    try
                                    {
                                        // Each field is read in its own try so that a missing
                                        // value leaves only that field at its default; GetValue
                                        // returns null for an absent name, and ToString on null
                                        // throws.
                                        CM12Package_T package = new CM12Package_T();

                                        // Record registry values to class
                                        package.UserID = userName;
                                        package.PackageID = packageName;
                                        Logger.AddLine("....................Package UserID: " + package.UserID, 1);
                                        Logger.AddLine("....................Package PackageID: " + package.PackageID, 1);

                                        try
                                        {
                                            package.ProgramID = rkLocalMachine.GetValue("_ProgramID").ToString();
                                            Logger.AddLine("....................ProgramID: " + package.ProgramID, 1);
                                        }
                                        catch (Exception)
                                        {
                                            Logger.AddLine(".................... ProgramID not found", 2);
                                        }

                                        // _RunStartTime registry value
                                        try
                                        {
                                            // Convert.ToDateTime parses with the current culture;
                                            // text that does not parse throws before the
                                            // assignment, so RunStartTime keeps its default and
                                            // the log says not found.
                                            string timeString = rkLocalMachine.GetValue("_RunStartTime").ToString();
                                            package.RunStartTime = Convert.ToDateTime(timeString);
                                            Logger.AddLine("....................RunStartTime: " + timeString, 1);
                                        }
                                        catch (Exception)
                                        {
                                            Logger.AddLine(".................... RunStartTime not found", 2);
                                        }

                                        // _State registry value
                                        try
                                        {
                                            package.State = rkLocalMachine.GetValue("_State").ToString();
                                            Logger.AddLine("...................._State: " + package.State, 1);
                                        }
                                        catch (Exception)
                                        {
                                            Logger.AddLine(".................... _State not found", 2);
                                        }

                                        // SuccessOrFailureCode registry value
                                        try
                                        {
                                            package.SuccessOrFailureCode = rkLocalMachine.GetValue("SuccessOrFailureCode").ToString();
                                            Logger.AddLine("....................SuccessOrFailureCode: " + package.SuccessOrFailureCode, 1);
                                        }
                                        catch (Exception)
                                        {
                                            Logger.AddLine(".................... SuccessOrFailureCode not found", 2);
                                        }

                                        // SuccessOrFailureReason registry value
                                        try
                                        {
                                            package.SuccessOrFailureReason = rkLocalMachine.GetValue("SuccessOrFailureReason").ToString();
                                            Logger.AddLine("....................SuccessOrFailureReason: " + package.SuccessOrFailureReason, 1);
                                        }
                                        catch (Exception)
                                        {
                                            Logger.AddLine(".................... SuccessOrFailureReason not found", 2);
                                        }

                                        package.__exists = true;
                                        // Reached for every GUID key that opened, even when all
                                        // five reads failed, so a record may carry only UserID and
                                        // PackageID.
                                        CM12PackageList.Add(package);
                                        Logger.AddLine();
                                    }
                                    catch (Exception)
                                    {
                                        // The value reads catch their own exceptions, so this
                                        // handler is reached when construction, a log call or Add
                                        // throws, for example Add on a null list.
                                        Logger.AddLine(".................... RegKeys not found", 2);
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                Logger.AddLine(".................... GUID not found", 2);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        Logger.AddLine(".................... PackageID not found", 2);
                    }
                }
            }
            catch (Exception)
            {
                Logger.AddLine(".................... Packages User not found", 2);
            }

            // Only the key from the last level opened is still open here; earlier ones were closed
            // as the loops moved on.
            if (rkLocalMachine != null) rkLocalMachine.Close();
            // Registry failures never appear in this list, so an empty list does not mean any
            // packages were found.
            return errors;
        }

        /// <summary>
        /// Performs the same walk through WMI StdRegProv in the scope WmiGlobals.defaultScope
        /// instead of opening keys directly. Unlike EI_CM12PackageDetails, every caught failure is
        /// logged and added to errors, not only the SID lookup, and a GUID key yields a record only
        /// when its value names could be enumerated. Each value is fetched with GetStringValue and
        /// only five names are stored.
        /// </summary>
        public static List<string> EI_CM12PackageDetails3(ref List<CM12Package_T> CM12PackageList)
        {
            List<string> errors = new List<string>();
            // This construction is outside every try, so an exception from it reaches the caller
            // instead of the errors list.
            ManagementClass clsReg = new ManagementClass(new ManagementScope(WmiGlobals.defaultScope), new ManagementPath("StdRegProv"), null);
            String regRUserHistoryPath = @"Software\Microsoft\SMS\Mobile Client\Software Distribution\Execution History";
            // Shared by every InvokeMethod call: [0] is the hive, [1] the key path, [2] receives
            // names from EnumKey or EnumValues and carries the value name into GetStringValue, and
            // [3] receives the GetStringValue result (EnumValues writes its type array there).
            // InvokeMethod writes out parameters back into this array, so each result is copied to
            // a local before the next call overwrites it.
            Object[] parameters = { WmiGlobals.HKEY_LOCAL_MACHINE, regRUserHistoryPath, null, null };
            String[] users = null;
            Logger.AddLine("....Checking for inventory packages", 1);

            try
            {
                clsReg.InvokeMethod("EnumKey", parameters); // If try above succeeds, registry key exists
                // users stays null when the call throws; the foreach below then throws
                // NullReferenceException, which the outermost catch records, so no users are
                // processed.
                users = (String[])parameters[2];
            }
            catch (NullReferenceException e)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
            }
            catch (Exception e)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
            }

            try
            {
                // If registry keys exist, record inventory packages
                foreach (string userID in users)
                {
                    String userPath = regRUserHistoryPath + @"\" + userID;
                    Logger.AddLine("........User ID: " + userID, 1);

                    //extra step to attmept to return a user name from the user SID if possibe
                    string userName = null;
                    // Same SID-to-name step as in EI_CM12PackageDetails: on any exception the raw
                    // subkey name is used and the message goes to errors.
                    if (WmiOps.IsUserName(userID) == false)
                    {
                        try
                        {
                            Logger.AddLine("........Attempting to convert user Sid to user name.", 1);
                            userName = WmiOps.GetUserFromSID(userID);
                            Logger.AddLine("........Result: " + userName, 1);
                        }
                        catch (NullReferenceException e)
                        {
                            Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                            errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                            userName = userID;
                        }
                        catch (Exception e)
                        {
                            Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                            errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                            userName = userID;
                        }
                    }
                    else
                    {
                        userName = userID;
                    }

                    // Only [1] changes from call to call; [0] stays HKEY_LOCAL_MACHINE throughout.
                    parameters[1] = userPath;
                    String[] packageIDs = null;
                    try
                    {
                        clsReg.InvokeMethod("EnumKey", parameters);
                        // packageIDs is reset to null for each user, so a failed enumeration makes
                        // the foreach below throw and the catch after the package loop skips just
                        // this user.
                        packageIDs = (String[])parameters[2];
                    }
                    catch (NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                        errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                        errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }

                    try
                    {
                        foreach (string packageID in packageIDs)
                        {
                            String packagePath = userPath + @"\" + packageID;
                            String packageName = packageID;
                            Logger.AddLine("............Package ID: " + packageName, 1);
                            parameters[1] = packagePath;
                            String[] packageInfoGUIDs = null;
                            try
                            {
                                clsReg.InvokeMethod("EnumKey", parameters);
                                // A failed enumeration leaves packageInfoGUIDs null, so the GUID
                                // foreach throws and the catch after it skips only this package.
                                packageInfoGUIDs = (String[])parameters[2];
                            }
                            catch (NullReferenceException e)
                            {
                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                            }
                            catch (Exception e)
                            {
                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                            }

                            try
                            {
                                foreach (String packageInfoGUID in packageInfoGUIDs)
                                {
                                    String packageInfoPath = packagePath + @"\" + packageInfoGUID;
                                    String packageInfoName = packageInfoGUID;
                                    Logger.AddLine("................GUID: " + packageInfoName, 1);
                                    // [1] now names the GUID key and stays so for EnumValues and
                                    // every GetStringValue in the value loop.
                                    parameters[1] = packageInfoPath;
                                    String[] valueNames = null;
                                    try
                                    {
                                        // EnumValues puts the GUID key's value names in [2]; if it
                                        // throws, valueNames stays null and the foreach over it
                                        // throws before Add, so no record is made for this GUID.
                                        clsReg.InvokeMethod("EnumValues", parameters); // Should exist but care not otherwise
                                        valueNames = (String[])parameters[2];
                                    }
                                    catch (NullReferenceException e)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                                        errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                    }
                                    catch (Exception e)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                                        errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                    }

                                    try
                                    {
                                        CM12Package_T package = new CM12Package_T();

                                        // Record registry values to class
                                        package.UserID = userName;
                                        package.PackageID = packageName;
                                        Logger.AddLine("....................Package UserID: " + package.UserID, 1);
                                        Logger.AddLine("....................Package PackageID: " + package.PackageID, 1);

                                        // Iterating the local valueNames lets [2] be overwritten
                                        // with each name in turn without losing the list.
                                        foreach (string valueName in valueNames)
                                        {
                                            // GetStringValue reads the value name from [2] and
                                            // writes the string into [3].
                                            parameters[2] = valueName;
                                            try
                                            {
                                                clsReg.InvokeMethod("GetStringValue", parameters);
                                            }
                                            catch (NullReferenceException e)
                                            {
                                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                                                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                            }
                                            catch (Exception e)
                                            {
                                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                                                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                            }

                                            // string == compares case-sensitively, so only names
                                            // matching these five exactly fill fields; every other
                                            // name is fetched and then ignored.
                                            if (valueName == "_ProgramID")
                                            {
                                                Logger.AddLine("....................Get _ProgramID", 1);
                                                try
                                                {
                                                    // The cast and Length check throw when [3] is null
                                                    // or not a string, so the field is set only for a
                                                    // non-empty string; an empty string leaves the
                                                    // default with no error.
                                                    if (((String)parameters[3]).Length > 0)
                                                        package.ProgramID = (String)parameters[3];
                                                }
                                                catch (NullReferenceException e)
                                                {
                                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                                }
                                                catch (Exception e)
                                                {
                                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                                }
                                                // Logged whether or not the assignment above
                                                // succeeded, so after a failure it shows the field's
                                                // current value.
                                                Logger.AddVLine("........................Value: " + package.ProgramID, 1);
                                            }
                                            else if (valueName == "_RunStartTime")
                                            {
                                                Logger.AddLine("....................Get _RunStartTime", 1);
                                                try
                                                {
                                                    // Convert.ToDateTime uses the current culture; a
                                                    // string it cannot parse throws FormatException,
                                                    // which the general catch records while RunStartTime
                                                    // stays unchanged.
                                                    if (((String)parameters[3]).Length > 0)
                                                        package.RunStartTime = Convert.ToDateTime((String)parameters[3]);
                                                }
                                                catch (NullReferenceException e)
                                                {
                                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                                }
                                                catch (Exception e)
                                                {
                                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                                }
                                                Logger.AddVLine("........................Value: " + package.RunStartTime.ToString(), 1);
                                            }
                                            else if (valueName == "_State")
                                            {
                                                Logger.AddLine("....................Get _State", 1);
                                                try
                                                {
                                                    if (((String)parameters[3]).Length > 0)
                                                        package.State = (String)parameters[3];
                                                }
                                                catch (NullReferenceException e)
                                                {
                                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                                }
                                                catch (Exception e)
                                                {
                                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                                }
                                                Logger.AddVLine("........................Value: " + package.State, 1);
                                            }
                                            else if (valueName == "SuccessOrFailureCode")
                                            {
                                                Logger.AddLine("....................Get SuccessOrFailureCode", 1);
                                                try
                                                {
                                                    if (((String)parameters[3]).Length > 0)
                                                        package.SuccessOrFailureCode = (String)parameters[3];
                                                }
                                                catch (NullReferenceException e)
                                                {
                                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                                }
                                                catch (Exception e)
                                                {
                                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                                }
                                                Logger.AddVLine("........................Value: " + package.SuccessOrFailureCode, 1);
                                            }
                                            else if (valueName == "SuccessOrFailureReason")
                                            {
                                                Logger.AddLine("....................Get SuccessOrFailureReason", 1);
                                                try
                                                {
                                                    if (((String)parameters[3]).Length > 0)
                                                        package.SuccessOrFailureReason = (String)parameters[3];
                                                }
                                                catch (NullReferenceException e)
                                                {
                                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                                }
                                                catch (Exception e)
                                                {
                                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                                }
                                                Logger.AddVLine("........................Value: " + package.SuccessOrFailureReason, 1);
                                            }
                                        } //End foreach (string valueName in valueNames)
                                        package.__exists = true;
                                        // Reached once the value loop ends, even if none of the
                                        // five names was present, so a record may hold only UserID
                                        // and PackageID.
                                        CM12PackageList.Add(package);
                                        Logger.AddLine();
                                    }
                                    catch (NullReferenceException e)
                                    {
                                        // Reached when valueNames is null, or when construction, a
                                        // log call or Add throws, since each value step has its
                                        // own catch.
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                                        errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                    }
                                    catch (Exception e)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                                        errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                                    }
                                }
                            }
                            catch (NullReferenceException e)
                            {
                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                            }
                            catch (Exception e)
                            {
                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                            }
                        } // End of foreach (string packageID in packageIDs)
                    }
                    catch (NullReferenceException e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                        errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                    catch (Exception e)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                        errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
                    }
                } // End of foreach (string userID in users)
            }
            catch (NullReferenceException e)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 2);
                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
            }
            catch (Exception e)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + e.Message, 3);
                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + e.Message);
            }

            // An empty list means none of the guarded steps threw; records already added to the
            // caller's list stay there even when errors is not empty.
            return errors;
        }
    }
}
