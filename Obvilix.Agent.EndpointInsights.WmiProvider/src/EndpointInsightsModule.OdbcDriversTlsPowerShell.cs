/*
 * Gathers three kinds of machine-wide inventory from the HKEY_LOCAL_MACHINE registry: installed
 * ODBC drivers, SCHANNEL protocol settings, and PowerShell engine entries. Each one becomes a
 * record in a list that the caller supplies. Every public method works the same way: it opens a
 * base key for one registry view, walks its subkeys, builds a record for each match, reads each
 * value inside its own try with an empty-string default, sets __exists to true and appends the
 * record. Caught exceptions are logged and also returned as strings prefixed with the method name.
 * The three methods share no state apart from the Logger calls, so they can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Management;
using System.Management.Instrumentation;
using System.Reflection;
using Microsoft.Win32;
using Obvilix.Agent.EndpointInsights.WmiUtilities;

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    public partial class EndpointInsightsModule
    {
        /// <summary>
        /// Appends one ODBCDrivers_T for every driver subkey under ODBCINST.INI that has a value
        /// named Driver, first in the 64-bit view and then in the 32-bit view. The returned list
        /// holds one message per caught exception and is empty if nothing failed. The caller's list
        /// is only appended to and is never replaced, so records from earlier calls stay in it.
        /// </summary>
        public static List<string> EI_ODBCDriversDetails(ref List<ODBCDrivers_T> ODBCDriversList)
        {
            List<string> errors = new List<string>();

            RegistryKey rk = null;
            RegistryKey rkb = null;
            bool x64bitOS;
            string odbcDriverRegKey = null;
            List<string> armList = new List<string>();

            // The order sets the order of the output: on a 64-bit OS all x64 records come before
            // all x86 records.
            armList.Add("x64");
            armList.Add("x86");

            try
            {
                Logger.AddLine("....Finding ODBCDrivers");

                x64bitOS = Environment.Is64BitOperatingSystem;
                
                Logger.AddLine("....This is 64 Bit Machine: " + x64bitOS.ToString());                
                odbcDriverRegKey = "Software\\ODBC\\ODBCINST.INI";

                // On a 32-bit OS the x64 pass is skipped, so only the 32-bit view is read and each
                // record gets BitType "x86".
                foreach (string arm in armList)
                {
                    if ((arm == "x64") && (!x64bitOS))
                    {
                        continue;
                    }
                    // Both handles from the previous pass are released before they are reassigned.
                    // The finally block only disposes whatever the variables hold at the end.
                    if (rk != null) rk.Dispose();
                    if (rkb != null) rkb.Dispose();
                    // The view picks which registry image is read. "x86" maps to
                    // RegistryView.Registry32, and the only other entry, "x64", maps to
                    // Registry64.
                    if (arm == "x86")
                    {
                        rkb = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                        Logger.AddLine(".....RegKey: x86");
                    }
                    else
                    {
                        rkb = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                        Logger.AddLine(".....RegKey: x64");
                    }

                    // OpenSubKey returns null when the path is absent in this view. GetSubKeyNames
                    // then throws a NullReferenceException, which reaches the outer catch and ends
                    // the whole scan, including a pass that has not run yet. Records appended
                    // before that point stay in the caller's list.
                    rk = rkb.OpenSubKey(odbcDriverRegKey);
                    // GetSubKeyNames returns an array, so disposing and replacing rk inside the
                    // loop does not disturb the enumeration over driver names.
                    foreach (string driver in rk.GetSubKeyNames())
                    {
                        if (rk != null) rk.Dispose();
                        // The driver key is reopened from the base key by its full path rather
                        // than from rk, because rk is about to be reused for the child key.
                        rk = rkb.OpenSubKey("Software\\ODBC\\ODBCINST.INI\\" + driver);
                        // A driver key becomes a record only if one of its value names equals
                        // "Driver", compared with exact case. Value names within one key are
                        // unique, so each driver key yields at most one record. Example: two
                        // subkeys where only the first has a Driver value give one record.
                        foreach (string value in rk.GetValueNames())
                        {
                            if (value == "Driver")
                            {
                                ODBCDrivers_T thisODBCDriver = new ODBCDrivers_T();
                                thisODBCDriver.DriverName = driver;
                                // Every entry from this hive is tagged "Computer" instead of a
                                // user name, because it is read from the machine-wide LocalMachine
                                // hive.
                                thisODBCDriver.UserName = "Computer";

                                Logger.AddLine("........ODBCDrivers DriverName: " + thisODBCDriver.DriverName);
                                Logger.AddLine("........ODBC UserName: " + thisODBCDriver.UserName);

                                Logger.AddLine("............Get API Level");
                                // Each field has its own try. A failed read logs one error and
                                // adds one message, then the remaining fields are still read and
                                // the record is still added.
                                try
                                {
                                    // The "" default makes a missing value come back as an empty
                                    // string instead of null, so ToString does not throw for an
                                    // absent value. Example: a driver key without APILevel gets
                                    // APILevel "".
                                    thisODBCDriver.APILevel = rk.GetValue("APILevel", "").ToString();
                                }
                                catch (NullReferenceException ex)
                                {
                                    // A NullReferenceException is logged at level 2 and any other
                                    // exception at level 3. Both kinds add the same "MethodName:
                                    // message" text to errors.
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                catch (Exception ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                Logger.AddVLine("................Value: " + thisODBCDriver.APILevel);

                                Logger.AddLine("............Get Connect Functions");
                                try
                                {
                                    // The registry value ConnectFunctions is stored in the
                                    // ConnectedFunctions field.
                                    thisODBCDriver.ConnectedFunctions = rk.GetValue("ConnectFunctions", "").ToString();
                                }
                                catch (NullReferenceException ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                catch (Exception ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                Logger.AddVLine("................Value: " + thisODBCDriver.ConnectedFunctions);

                                Logger.AddLine("............Get CPTimeout");
                                try
                                {
                                    thisODBCDriver.CPTimeout = rk.GetValue("CPTimeout", "").ToString();
                                }
                                catch (NullReferenceException ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                catch (Exception ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                Logger.AddVLine("................Value: " + thisODBCDriver.CPTimeout);

                                Logger.AddLine("............Get Driver");
                                try
                                {
                                    // Driver is known to exist at this point because the enclosing
                                    // check matched it, so this read returns its data rather than
                                    // the default.
                                    thisODBCDriver.Driver = rk.GetValue("Driver", "").ToString();
                                }
                                catch (NullReferenceException ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                catch (Exception ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                Logger.AddVLine("................Value: " + thisODBCDriver.Driver);

                                Logger.AddLine("............Get DriverODBCVer");
                                try
                                {
                                    thisODBCDriver.DriverODBCVer = rk.GetValue("DriverODBCVer", "").ToString();
                                }
                                catch (NullReferenceException ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                catch (Exception ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                Logger.AddVLine("................Value: " + thisODBCDriver.DriverODBCVer);

                                Logger.AddLine("............Get FileUsage");
                                try
                                {
                                    thisODBCDriver.FileUsage = rk.GetValue("FileUsage", "").ToString();
                                }
                                catch (NullReferenceException ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                catch (Exception ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                Logger.AddVLine("................Value: " + thisODBCDriver.FileUsage);

                                Logger.AddLine("............Get Setup");
                                try
                                {
                                    thisODBCDriver.Setup = rk.GetValue("Setup", "").ToString();
                                }
                                catch (NullReferenceException ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                catch (Exception ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                Logger.AddVLine("................Value: " + thisODBCDriver.Setup);

                                Logger.AddLine("............Get SQLLevel");
                                try
                                {
                                    thisODBCDriver.SQLLevel = rk.GetValue("SQLLevel", "").ToString();
                                }
                                catch (NullReferenceException ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                catch (Exception ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                Logger.AddVLine("................Value: " + thisODBCDriver.SQLLevel);

                                Logger.AddLine("............Get UsageCount");
                                try
                                {
                                    thisODBCDriver.UsageCount = rk.GetValue("UsageCount", "").ToString();
                                }
                                catch (NullReferenceException ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                catch (Exception ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                Logger.AddVLine("................Value: " + thisODBCDriver.UsageCount);

                                Logger.AddLine("............Get BitType");
                                // BitType records which registry view the entry came from, not
                                // what the driver binary targets.
                                thisODBCDriver.BitType = arm;
                                Logger.AddVLine("................Value: " + thisODBCDriver.BitType);

                                // __exists is set on every record that is appended here, including
                                // one whose field reads failed.
                                thisODBCDriver.__exists = true;

                                ODBCDriversList.Add(thisODBCDriver);
                                Logger.AddLine();
                            }
                        }
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                // This catches failures outside the per-field tries, such as a missing
                // ODBCINST.INI key or a driver key that cannot be opened. One error is added and
                // the scan stops.
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
            }
            catch (Exception ex)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
            }
            finally
            {
                // The finally block releases whichever handles are still open, whether the loop
                // finished or threw.
                if (rk != null) rk.Dispose();
                if (rkb != null) rkb.Dispose();
            }
            // Returning errors instead of throwing lets the caller continue with the other
            // inventory methods.
            return errors;
        }


        /// <summary>
        /// Appends one TLS_T for each subkey of SCHANNEL\Protocols whose name appears in the fixed
        /// list below. Each record holds the Enabled and DisabledByDefault values from the Client
        /// and Server subkeys, where those subkeys exist. Failures are returned as error strings in
        /// the same format as the other methods.
        /// </summary>
        public static List<string> EI_TLSDetails(ref List<TLS_T> TLSList)
        {
            List<string> errors = new List<string>();

            RegistryKey rk = null;
            RegistryKey rkb = null;
            RegistryKey rkc = null;
            string regKey = null;
            List<string> tlslist = new List<string>();

            // Only these eight exact names are reported. A protocol subkey with any other name, or
            // with different casing, is skipped because List.Contains uses ordinal, case-sensitive
            // string equality.
            tlslist.Add("TLS 1.0");
            tlslist.Add("TLS 1.1");
            tlslist.Add("TLS 1.2");
            tlslist.Add("TLS 1.3");
            tlslist.Add("DTLS 1.0");
            tlslist.Add("DTLS 1.2");
            tlslist.Add("SSL 2.0");
            tlslist.Add("SSL 3.0");

            try
            {
                Logger.AddLine("....Finding TLS");
                regKey = "System\\CurrentControlSet\\Control\\SecurityProviders\\SCHANNEL\\Protocols";
                // The 32-bit view is tried first, and the 64-bit view is used only when the key
                // cannot be opened there.
                rkb = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                rk = rkb.OpenSubKey(regKey);

                if (rk == null)
                {
                    // The 32-bit base handle is disposed before rkb is reassigned, so only one
                    // base handle is held at a time.
                    rkb.Dispose();
                    rkb = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                    rk = rkb.OpenSubKey(regKey);
                }

                // If the key is missing in both views, rk is still null here. The resulting
                // NullReferenceException goes to the outer catch and the method returns a single
                // error with no records.
                foreach (string protocol in rk.GetSubKeyNames())
                {
                    if (tlslist.Contains(protocol))
                    {
                        TLS_T thisTLS = new TLS_T();

                        thisTLS.Protocol = protocol;

                        Logger.AddLine("............Found: " + protocol);
                        // Reusing rk is safe here because the outer loop enumerates the array that
                        // GetSubKeyNames already returned.
                        if (rk != null) rk.Dispose();
                        rk = rkb.OpenSubKey(regKey + "\\" + protocol);

                        // Only child keys named exactly "Client" or "Server" are read, and any
                        // other child key is ignored. If a protocol key has neither, it still
                        // produces a record that holds only its Protocol name.
                        foreach (string value in rk.GetSubKeyNames())
                        {
                            if (value == "Client")
                            {
                                Logger.AddLine("........Get Client Info");
                                // rkc is shared by the Client and Server branches and across
                                // protocols, so it is disposed before each reopen.
                                if (rkc != null) rkc.Dispose();
                                rkc = rkb.OpenSubKey(regKey + "\\" + protocol + "\\Client");

                                Logger.AddLine("............Get ClientDisabledByDefault");
                                try
                                {
                                    // Registry DWORD data comes back as an Int32, so a stored 1
                                    // becomes "1". A missing value becomes "". If rkc failed to
                                    // open, the NullReferenceException is logged here and the
                                    // field stays unset.
                                    thisTLS.ClientDisabledByDefault = rkc.GetValue("DisabledByDefault", "").ToString();
                                }
                                catch (NullReferenceException ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                catch (Exception ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                Logger.AddVLine("................Value: " + thisTLS.ClientDisabledByDefault);

                                Logger.AddLine("............Get ClientEnabled");
                                try
                                {
                                    // Enabled is read from the same Client key opened above. A
                                    // failure here does not undo the DisabledByDefault value that
                                    // was already read.
                                    thisTLS.ClientEnabled = rkc.GetValue("Enabled", "").ToString();
                                }
                                catch (NullReferenceException ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                catch (Exception ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                Logger.AddVLine("................Value: " + thisTLS.ClientEnabled);
                            }
                            else if (value == "Server")
                            {
                                Logger.AddLine("........Get Server Info");
                                if (rkc != null) rkc.Dispose();
                                // The Server path mirrors the Client path, and its two values fill
                                // the Server fields of the same record.
                                rkc = rkb.OpenSubKey(regKey + "\\" + protocol + "\\Server");

                                Logger.AddLine("............Get ServerDisabledByDefault");
                                try
                                {
                                    thisTLS.ServerDisabledByDefault = rkc.GetValue("DisabledByDefault", "").ToString();
                                }
                                catch (NullReferenceException ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                catch (Exception ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                Logger.AddVLine("................Value: " + thisTLS.ServerDisabledByDefault);

                                Logger.AddLine("............Get ServerEnabled");
                                try
                                {
                                    thisTLS.ServerEnabled = rkc.GetValue("Enabled", "").ToString();
                                }
                                catch (NullReferenceException ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                catch (Exception ex)
                                {
                                    Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                                    errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                }
                                Logger.AddVLine("................Value: " + thisTLS.ServerEnabled);
                            }
                        }
                        // The record is marked as existing and appended even when some value reads
                        // failed and were logged.
                        thisTLS.__exists = true;

                        TLSList.Add(thisTLS);
                        Logger.AddLine();
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
            }
            catch (Exception ex)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
            }
            finally
            {
                // Handles are released from the innermost key out to the base key. Each check
                // skips a handle that was never opened.
                if (rkc != null) rkc.Dispose();
                if (rk != null) rk.Dispose();
                if (rkb != null) rkb.Dispose();
            }
            return errors;
        }



        /// <summary>
        /// Appends one PowerShell_T for each direct subkey of Software\Microsoft\PowerShell that
        /// contains a child key named PowerShellEngine. Only the 32-bit registry view is read.
        /// Errors are returned as strings and are not thrown.
        /// </summary>
        public static List<string> EI_PowerShellDetails(ref List<PowerShell_T> PowerShellList)
        {
            List<string> errors = new List<string>();

            RegistryKey rk = null;
            RegistryKey rkb = null;
            string regKey = null;

            try
            {
                Logger.AddLine("....Finding PowerShell");

                regKey = "Software\\Microsoft\\PowerShell";

                // Unlike the TLS method, this one has no fallback to the 64-bit view. Only this
                // view is searched.
                rkb = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

                // The helper opens and closes its own key, so no handle from the enumeration is
                // left for the finally block. If the PowerShell key is missing, the helper throws
                // a NullReferenceException, which the outer catch records, and no records are
                // returned.
                foreach (string regSubKey in EI_OpenSubKeyNames(rkb, regKey))
                {
                    // The child names of each version subkey are listed. A subkey that cannot be
                    // opened here also throws to the outer catch, which ends the scan.
                    foreach (string regSubValue in EI_OpenSubKeyNames(rkb, regKey + "\\" + regSubKey))
                    {
                        // The comparison is exact and case-sensitive, so a child key named with
                        // other casing is not matched.
                        if (regSubValue == "PowerShellEngine")
                        {
                            PowerShell_T thisPowerShell = new PowerShell_T();

                            // RegKey holds the name of the parent subkey. Example: a subkey "1"
                            // that contains PowerShellEngine gives RegKey "1".
                            thisPowerShell.RegKey = regSubKey;

                            if (rk != null) rk.Dispose();
                            // If this key cannot be opened, rk is null and each of the three reads
                            // below fails on its own. That logs three NullReferenceException
                            // errors, and the record is still appended with its fields unset.
                            rk = rkb.OpenSubKey(regKey + "\\" + regSubKey + "\\PowerShellEngine");
                            
                            Logger.AddLine("............Get PowerShellVersion");
                            try
                            {
                                // A missing value reads as "" because of the default argument, not
                                // as an error.
                                thisPowerShell.PowerShellVersion = rk.GetValue("PowerShellVersion", "").ToString();
                            }
                            catch (NullReferenceException ex)
                            {
                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                            }
                            Logger.AddVLine("................Value: " + thisPowerShell.PowerShellVersion);

                            Logger.AddLine("............Get PSCompatibleVersion");
                            try
                            {
                                thisPowerShell.PSCompatibleVersion = rk.GetValue("PSCompatibleVersion", "").ToString();
                            }
                            catch (NullReferenceException ex)
                            {
                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                            }
                            Logger.AddVLine("................Value: " + thisPowerShell.PSCompatibleVersion);

                            Logger.AddLine("............Get RuntimeVersion");
                            try
                            {
                                thisPowerShell.RuntimeVersion = rk.GetValue("RuntimeVersion", "").ToString();
                            }
                            catch (NullReferenceException ex)
                            {
                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                            }
                            Logger.AddVLine("................Value: " + thisPowerShell.RuntimeVersion);

                            // __exists is set to true regardless of how many value reads failed.
                            thisPowerShell.__exists = true;
                            PowerShellList.Add(thisPowerShell);
                            Logger.AddLine();
                        }
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2);
                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
            }
            catch (Exception ex)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3);
                errors.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
            }
            finally
            {
                // Only rk and the base key need releasing here, since the helper disposes every
                // key it opens.
                if (rk != null) rk.Dispose();
                if (rkb != null) rkb.Dispose();
            }
            return errors;
        }

        /// <summary>
        /// Returns the child key names of path under baseKey and closes the opened key before
        /// returning. When OpenSubKey returns null, GetSubKeyNames throws a NullReferenceException
        /// that propagates to the caller. The using statement skips Dispose for a null key.
        /// </summary>
        private static string[] EI_OpenSubKeyNames(RegistryKey baseKey, string path)
        {
            using (RegistryKey key = baseKey.OpenSubKey(path))
            {
                return key.GetSubKeyNames();
            }
        }

    }
}
