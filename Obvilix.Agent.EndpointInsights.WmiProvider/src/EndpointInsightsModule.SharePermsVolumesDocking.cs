/*
 * Gathers share permissions, volume properties and docking stations through WMI, appending typed
 * records to lists the caller passes by reference and returning a list of failure messages instead
 * of throwing. Each property read sits in its own try block: a NullReferenceException, such as one
 * raised by a null WMI property, is logged at level 2, any other exception is logged at level 3,
 * and collection carries on. Share and volume records get __exists set to true just before they
 * are appended. Docking detection runs a fixed chain of probes that stops at the first one
 * returning true.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Management.Instrumentation;
using System.Configuration.Install;
using System.Reflection;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Security.Cryptography;

using Microsoft.Win32;

using Obvilix.Agent.EndpointInsights.WmiUtilities;
using Obvilix.EndpointInsights.Agent.User;

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    // Begin class EndpointInsightsModule
    public partial class EndpointInsightsModule
    {
        ///<summary> Share info retrieval will tell you about your Share (name) and associated
        ///          SD - if the share uses security. Some shares will be default administrative use shares.
        ///          Trustees are gathered and reported into a list using the SharePerm_T class</summary>
        ///<param name="SharePermList"> list of SharePerm_T objects </param>
        public static List<string> EI_SharePermDetails(ref List<SharePerm_T> SharePermList)
        {
            // Begin EI_SharePermDetails
            List<string> methodList = new List<string>();  // Method list string array for individual attribute rerieval failures
            // Tested against the descriptor's ControlFlags before the DACL is read; when this bit
            // is clear, the share gets one "No DACL" placeholder record instead of per-trustee
            // records.
            const int SE_DACL_PRESENT = 0x4;
            // Only these two AceType values are mapped. An ACE of any other type leaves
            // obj.Allowed as the new record started and gets no "DENIED " prefix.
            const int ACCESS_ALLOWED_ACE_TYPE = 0;
            const int ACCESS_DENIED_ACE_TYPE = 1;
            // The three masks nest bitwise: every READ bit is in CHANGE and every CHANGE bit is in
            // FULL. For example, 0x1200a9 & 0x1301bf equals 0x1200a9, so a change mask also passes
            // the read test. The access tests below depend on this nesting.
            const int FILE_ALL_ACCESS = 0x1f01ff;      // File access full control
            const int CHANGE_ACCESS = 0x1301bf;        // File access change (modify)
            const int READ_ACCESS = 0x1200a9;          // File access read
            // Cleared only by the "Not found" branch of the descriptor fetch; the null-reference
            // handler wrapped around descriptor processing checks it before logging anything.
            bool blnNoShareSecurity = true;              // to turn off the exception from reaching the log - some shares have no security setting (defaults)

            Logger.AddLine("....Retrieving share list", 1, "");

            // Instances are fetched only inside the following try. A failure while fetching or
            // iterating Win32_Share instances therefore lands in the outer catch, ends the scan
            // for all remaining shares, and leaves already appended records in SharePermList.
            ManagementClass mc = new ManagementClass(new ManagementScope(WmiGlobals.rootNamespace + @"\cimv2"), new ManagementPath("Win32_Share"), null);

            try
            {
                // Iterate through the instances of this class
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // Without a name the share cannot be matched to its security setting, so both
                    // catches skip to the next share and no record is produced for it.
                    string strShareName = null;
                    try
                    {
                        strShareName = mo["Name"].ToString();
                    }
                    catch (NullReferenceException ex)
                    {
                        // MethodBase.GetCurrentMethod().Name prefixes every message, so methodList
                        // entries can be traced back to this collector once the caller merges them
                        // with other results.
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2, "");
                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                        continue;
                    }
                    catch (Exception ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                        continue;
                    }

                    // The description is optional. A failed read is logged, and processing
                    // continues with strShareDesc still null, which the skip test below checks
                    // before calling ToLower on it.
                    string strShareDesc = null;
                    try
                    {
                        strShareDesc = mo["Description"].ToString();
                    }
                    catch (NullReferenceException ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2, "");
                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                    }

                    // strShareName is non-null from here on, because a failed name read has
                    // already moved on to the next share.
                    Logger.AddLine("........Share: " + strShareName, 1, "");

                    // No security information available for Default Administrative Shares
                    if ((strShareDesc != null && strShareDesc.ToLower() == "default share") | strShareName.ToLower() == "admin$" |
                        strShareName.ToLower() == "ipc$")
                    {
                        // Matching is case-insensitive through ToLower. A share is skipped when
                        // its description is "default share" or its name is ADMIN$ or IPC$, and a
                        // skipped share produces no record at all.
                        Logger.AddLine("............Skipping.", 1, "");
                        continue;
                    }

                    // Security information for Shares contain a descriptor
                    ManagementObject moSD = new ManagementObject("Win32_LogicalShareSecuritySetting='" + strShareName.Replace("\\", "\\\\").Replace("'", "\\'") + "'");
                    // The object path above doubles backslashes and escapes single quotes so the
                    // name forms a valid quoted key; a share named a'b becomes
                    // Win32_LogicalShareSecuritySetting='a\'b'. GetSecurityDescriptor writes its
                    // output descriptor into the single slot of this argument array.
                    object[] objShareSD = new object[1];
                    // Stays null if the call throws. The first property read in descriptor
                    // processing then raises a NullReferenceException, which the handler guarded
                    // by blnNoShareSecurity receives.
                    ManagementBaseObject mboShareSD = null;
                    blnNoShareSecurity = true;

                    // Obtain the Share Security Descriptor
                    try
                    {
                        moSD.InvokeMethod("GetSecurityDescriptor", objShareSD);
                        mboShareSD = (ManagementBaseObject)objShareSD[0];
                    }
                    catch (NullReferenceException ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2, "");
                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                    }
                    catch (Exception ex)
                    {
                        // A "Not found" message is treated as a share with no share permissions
                        // and is logged at level 2 with a readable message. Any other failure is
                        // logged at level 3 with the raw message.
                        if (ex.Message.Trim() == "Not found")
                        {
                            Logger.AddLine(MethodBase.GetCurrentMethod().Name + " No share permissions listed.", 2, "");
                            methodList.Add(MethodBase.GetCurrentMethod().Name + " No share permissions listed.");
                            // The flag is set back to true for each share, so only this share's
                            // NullReferenceException in descriptor processing goes unreported.
                            blnNoShareSecurity = false;
                        }
                        else
                        {
                            Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                        }
                        // This runs after both branches, so a "Not found" failure adds two
                        // methodList entries: the readable one and the raw exception message.
                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                    }

                    // Process the Security Descriptor to collect trustee information
                    try
                    {
                        // Indexing a null mboShareSD throws NullReferenceException here, which
                        // sends the share to the final handler. The AND yields 4 when the
                        // DACL-present bit is set and 0 otherwise, and Convert.ToBoolean maps any
                        // nonzero value to true.
                        if (Convert.ToBoolean((uint)mboShareSD["ControlFlags"] & SE_DACL_PRESENT))
                        {
                            // Attempt to produce share permission information
                            try
                            {
                                // Get the DACL
                                ManagementBaseObject[] intDACL = (ManagementBaseObject[])mboShareSD["DACL"];

                                // No DACL means there are no Share permissions, so no processing is required
                                if (intDACL.Length == 0)
                                {
                                    // An empty DACL array produces one placeholder record whose
                                    // trustee name and domain are both "No DACL". Allowed and
                                    // Access are left unassigned.
                                    Logger.AddLine("............No DACL", 1, "");
                                    SharePerm_T obj = new SharePerm_T();
                                    try
                                    {
                                        obj.ShareName = strShareName;
                                    }
                                    catch (NullReferenceException ex)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2, "");
                                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                    }
                                    obj.TrusteeName = "No DACL";
                                    obj.TrusteeDomain = "No DACL";
                                    obj.__exists = true;
                                    SharePermList.Add(obj);
                                    // This continue belongs to the share loop because the ACE loop
                                    // has not started yet, so execution moves straight to the next
                                    // share.
                                    continue;
                                }

                                // Iterate through the list of Trustees
                                foreach (ManagementBaseObject intACE in intDACL)
                                {
                                    // Each ACE gets its own record. A failure reading the share
                                    // name, the trustee or the trustee name skips the ACE without
                                    // a record. Failures after that point still append a partly
                                    // filled record.
                                    SharePerm_T obj = new SharePerm_T();

                                    // Get Share Name
                                    try
                                    {
                                        obj.ShareName = strShareName;
                                    }
                                    catch (NullReferenceException ex)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2, "");
                                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                        continue;
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                        continue;
                                    }

                                    // Iterate through each ACE of the share DACL to collect permission information
                                    ManagementBaseObject intTrustee = null;

                                    // Get the Trustee from the DACL
                                    try
                                    {
                                        // Trustee is an embedded WMI object. If it comes back
                                        // null, the Name read below throws NullReferenceException
                                        // and the ACE is skipped there.
                                        intTrustee = (ManagementBaseObject)intACE["Trustee"];
                                    }
                                    catch (NullReferenceException ex)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2, "");
                                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                        continue;
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                        continue;
                                    }

                                    // Get the Name from the Trustee
                                    try
                                    {
                                        obj.TrusteeName = intTrustee["Name"].ToString();
                                    }
                                    catch (NullReferenceException ex)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2, "");
                                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                        continue;
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                        continue;
                                    }
                                    Logger.AddLine("............'" + strShareName + "' share Trustee: " + obj.TrusteeName, 1, "");

                                    //Trustee Domain
                                    Logger.AddLine("................Get Trustee Domain", 1, "");
                                    try
                                    {
                                        obj.TrusteeDomain = intTrustee["Domain"].ToString();
                                    }
                                    catch (NullReferenceException ex)
                                    {
                                        // A null Domain makes ToString throw. For a trustee named
                                        // Everyone in any casing, the domain is set to "BUILTIN"
                                        // and nothing is logged. Any other trustee is logged and
                                        // keeps the TrusteeDomain the new record started with.
                                        if (obj.TrusteeName.ToLower() == "everyone")
                                        {
                                            obj.TrusteeDomain = "BUILTIN";
                                        }
                                        else
                                        {
                                            Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2, "");
                                            methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The same Everyone substitution applies to every other
                                        // exception type, so the fallback does not depend on which
                                        // exception the Domain read raised.
                                        if (obj.TrusteeName.ToLower() == "everyone")
                                        {
                                            obj.TrusteeDomain = "BUILTIN";
                                        }
                                        else
                                        {
                                            Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                                            methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                        }
                                    }
                                    // Logs the domain whether it came from WMI, from the Everyone
                                    // fallback, or was never set.
                                    Logger.AddVLine("....................Value: " + obj.TrusteeDomain, 1);

                                    // Access Permissions Allowed or Deny
                                    string strShareAccessAllowDeny = string.Empty;
                                    Logger.AddLine("................Get Allowed", 1, "");
                                    try
                                    {
                                        // AceType is unboxed once per comparison, and a null value
                                        // throws NullReferenceException on the first unboxing.
                                        // Allowed is stored as the string "True" or "False"
                                        // produced by bool.ToString.
                                        if ((uint)intACE["AceType"] == ACCESS_ALLOWED_ACE_TYPE)
                                        {
                                            obj.Allowed = true.ToString();
                                        }
                                        else if ((uint)intACE["AceType"] == ACCESS_DENIED_ACE_TYPE)
                                        {
                                            obj.Allowed = false.ToString();
                                            // The trailing space separates the prefix from the
                                            // access level, as in "DENIED READ". A denied ACE
                                            // whose mask passes none of the three tests ends with
                                            // Access set to just "DENIED ".
                                            strShareAccessAllowDeny = "DENIED ";
                                        }
                                    }
                                    catch (NullReferenceException ex)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2, "");
                                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                    }
                                    Logger.AddVLine("....................Value: " + obj.Allowed, 1);

                                    // Access Permissions 
                                    string strShareAccess = string.Empty;
                                    Logger.AddLine("................Get Access", 1, "");
                                    try
                                    {
                                        // Each test requires every bit of the level to be present,
                                        // because (mask & level) must equal level. A mask holding
                                        // only some read bits, such as 0x1 alone, leaves
                                        // strShareAccess empty.
                                        if (((uint)intACE["AccessMask"] & READ_ACCESS) == READ_ACCESS)
                                        {
                                            strShareAccess = "READ";
                                        }

                                        if (((uint)intACE["AccessMask"] & CHANGE_ACCESS) == CHANGE_ACCESS)
                                        {
                                            strShareAccess = "CHANGE";
                                        }

                                        // Each passing test overwrites the previous label, so the
                                        // tests must run from smallest to largest. A full-control
                                        // mask of 0x1f01ff passes all three tests and ends as
                                        // "FULL". Reversing the order would let READ overwrite
                                        // FULL.
                                        if (((uint)intACE["AccessMask"] & FILE_ALL_ACCESS) == FILE_ALL_ACCESS)
                                        {
                                            strShareAccess = "FULL";
                                        }
                                    }
                                    catch (NullReferenceException ex)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2, "");
                                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                    }
                                    catch (Exception ex)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                                    }
                                    // The prefix and level are concatenated even when either read
                                    // failed, so an allowed ACE whose mask could not be read is
                                    // stored with an empty Access.
                                    obj.Access = strShareAccessAllowDeny + strShareAccess;
                                    Logger.AddVLine("....................Value: " + obj.Access, 1);

                                    // Set only after all reads are done. The record is appended
                                    // whether or not the domain, type and mask reads succeeded.
                                    obj.__exists = true;

                                    // Add the object to the list
                                    SharePermList.Add(obj);
                                    Logger.AddLine();
                                }
                            }
                            catch (NullReferenceException ex)
                            {
                                // Catches failures outside the per-property blocks. For example, a
                                // null DACL makes the Length check throw here. Processing of this
                                // share's remaining ACEs stops, but records already appended for
                                // earlier ACEs stay in the list.
                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2, "");
                                methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                                methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                            }
                        }
                        else
                        {
                            // ControlFlags without the DACL-present bit yields the same "No DACL"
                            // placeholder as an empty DACL array, so either case leaves one record
                            // for the share.
                            Logger.AddLine("........No DACL", 1, "");
                            SharePerm_T obj = new SharePerm_T();
                            try
                            {
                                obj.ShareName = strShareName;
                            }
                            catch (NullReferenceException ex)
                            {
                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2, "");
                                methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                            }
                            catch (Exception ex)
                            {
                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                                methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                            }
                            obj.TrusteeName = "No DACL";
                            obj.TrusteeDomain = "No DACL";
                            obj.__exists = true;
                            SharePermList.Add(obj);
                            Logger.AddLine();
                        }
                    }
                    catch (NullReferenceException ex)
                    {
                        // Stays true unless the "Not found" branch ran for this share. A null
                        // descriptor left by any other fetch error is therefore still logged and
                        // recorded here.
                        if (blnNoShareSecurity)
                        {
                            Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2, "");
                            methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Other descriptor failures, such as a ControlFlags value that is not
                        // boxed as uint, are always recorded, regardless of the flag.
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                // Catches failures that escape the per-share handlers, such as one raised while
                // fetching the next instance or while building the security-setting object path;
                // no further shares are scanned after that.
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2, "");
                methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
            }
            catch (Exception ex)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);

            }
            // The returned list holds only failure messages. The collected data travels through
            // SharePermList, which is appended to and never cleared here.
            return methodList;

        }  // End EI_SharePermDetails

        ///<summary>Iterate through the volumes and get system volume information
        /// with the Win32_Volume call.</summary>
        /// <param name="VolumeList">List of Volume _T objects</param>
        public static List<string> EI_VolumeDetails(ref List<Volume_T> VolumeList)
        {
            // Unlike the share scan, this produces one record per Win32_Volume instance however
            // many properties fail. Each failed field keeps the value the new Volume_T started
            // with. A null property adds a short "... not found" entry, and any other exception
            // adds its message.
            List<string> methodList = new List<string>();  // Method list for individual attribute rerieval failures

            Logger.AddLine("....Retrieving volumes", 1, "");
            // Uses the shared WmiGlobals.cimv2Scope. Instances are fetched inside the try, so a
            // query or iteration failure is logged by the outer catch and the method returns
            // without reading further volumes.
            ManagementClass mc = new ManagementClass(new ManagementScope(WmiGlobals.cimv2Scope), new ManagementPath("Win32_Volume"), null);

            try
            {
                // Iterate through the instances of this class
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    Volume_T obj = new Volume_T();   // Create a new object of probe type Volume to be stored

                    // Caption - Short description of the object - a one-line string
                    try
                    {
                        // A null Caption leaves obj.Caption unset, and the log line that follows
                        // prints it anyway.
                        obj.Caption = mo["Caption"].ToString();
                    }
                    catch (NullReferenceException)
                    {
                        Logger.AddLine("................Caption not found", 1, "");
                        methodList.Add("Caption not found");
                    }
                    catch (Exception ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                    }
                    Logger.AddLine("........Volume: " + obj.Caption, 1, "");

                    // BootVolume - If True, the volume is used to boot the operating system.
                    Logger.AddLine("............Get BootVolume", 1, "");
                    try
                    {
                        // Unboxing a null property to bool throws NullReferenceException, so a
                        // missing BootVolume takes the "not found" path. A value boxed as another
                        // type raises InvalidCastException and takes the level-3 path instead.
                        obj.BootVolume = ((bool)mo["BootVolume"]).ToString();
                    }
                    catch (NullReferenceException)
                    {
                        Logger.AddLine("................Boot Volume not found", 1, "");
                        methodList.Add("Boot Volume not found");
                    }
                    catch (Exception ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                    }
                    Logger.AddVLine("................Value: " + obj.BootVolume, 1);

                    // Capacity - Built in to WMI, size of the disk
                    Logger.AddLine("............Get Capacity", 1, "");
                    try
                    {
                        // Capacity and FreeSpace are stored as numbers, not strings, and the casts
                        // need the property boxed as UInt64. If the read fails, the following
                        // ToString logs the field's starting value.
                        obj.Capacity = (UInt64)mo["Capacity"];
                    }
                    catch (NullReferenceException)
                    {
                        Logger.AddLine("................Capacity not found", 1, "");
                        methodList.Add("Capacity not found");
                    }
                    catch (Exception ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                    }
                    Logger.AddVLine("................Value: " + obj.Capacity.ToString(), 1);

                    // DeviceID - Unique identifier of the volume on this system
                    Logger.AddLine("............Get DeviceID", 1, "");
                    try
                    {
                        obj.DeviceID = mo["DeviceID"].ToString();
                    }
                    catch (NullReferenceException)
                    {
                        Logger.AddLine("................DeviceID not found", 1, "");
                        methodList.Add("DeviceID not found");
                    }
                    catch (Exception ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                    }
                    Logger.AddVLine("................Value: " + obj.DeviceID, 1);

                    // DriveLetter - Permanent drive letter assigned to a fixed or volume drive
                    Logger.AddLine("............Get DriveLetter", 1, "");
                    try
                    {
                        // A null DriveLetter is recorded as "Drive Letter not found", so every
                        // volume without a letter adds one such entry to methodList.
                        obj.DriveLetter = mo["DriveLetter"].ToString();
                    }
                    catch (NullReferenceException)
                    {
                        Logger.AddLine("................Drive Letter not found", 1, "");
                        methodList.Add("Drive Letter not found");
                    }
                    catch (Exception ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                    }
                    Logger.AddVLine("................Value: " + obj.DriveLetter, 1);

                    // DriveType - Numeric value. Built in to WMI, type of the drive (ie DVD vs HD)
                    Logger.AddLine("............Get DriveType", 1, "");
                    try
                    {
                        // The numeric DriveType is translated through
                        // WmiGlobals.Win32_VolumeDriveTypes, and the looked-up entry is stored. A
                        // code the table cannot map throws something other than
                        // NullReferenceException, which is logged at level 3 and leaves DriveType
                        // unset.
                        obj.DriveType = WmiGlobals.Win32_VolumeDriveTypes[(UInt32)mo["DriveType"]];
                    }
                    catch (NullReferenceException)
                    {
                        Logger.AddLine("................Drive Type not found", 1, "");
                        methodList.Add("Drive Type not found");
                    }
                    catch (Exception ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                    }
                    Logger.AddVLine("................Value: " + obj.DriveType, 1);

                    // FreeSpace - Built in to WMI, the free space on the volume
                    Logger.AddLine("............Get FreeSpace", 1, "");
                    try
                    {
                        obj.FreeSpace = (UInt64)mo["FreeSpace"];
                    }
                    catch (NullReferenceException)
                    {
                        Logger.AddLine("................Free Space not found", 1, "");
                        methodList.Add("Free Space not found");
                    }
                    catch (Exception ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                    }
                    Logger.AddVLine("................Value: " + obj.FreeSpace.ToString(), 1);

                    // Label - label assigned to the volume
                    Logger.AddLine("............Get Label", 1, "");
                    try
                    {
                        obj.Label = mo["Label"].ToString();
                    }
                    catch (NullReferenceException)
                    {
                        Logger.AddLine("................Label not found", 1, "");
                        methodList.Add("Label not found");
                    }
                    catch (Exception ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                    }
                    Logger.AddVLine("................Value: " + obj.Label, 1);

                    // SerialNumber - Volume serial number on the system
                    Logger.AddLine("............Get SerialNumber", 1, "");
                    try
                    {
                        // "X" formats as uppercase hexadecimal without leading zeros; for example,
                        // 11211469 (0x00AB12CD) becomes "AB12CD".
                        obj.SerialNumber = ((UInt32)mo["SerialNumber"]).ToString("X"); // converted to hex
                    }
                    catch (NullReferenceException)
                    {
                        Logger.AddLine("................SN not found", 1, "");
                        methodList.Add("SN not found");
                    }
                    catch (Exception ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                    }
                    Logger.AddVLine("................Value: " + obj.SerialNumber, 1);

                    // SystemVolume - Indicates whether the volume is an operating system volume
                    Logger.AddLine("............Get SystemVolume", 1, "");
                    try
                    {
                        obj.SystemVolume = ((bool)mo["SystemVolume"]).ToString();
                    }
                    catch (NullReferenceException)
                    {
                        Logger.AddLine("................System Volume not found", 1, "");
                        methodList.Add("System Volume not found");
                    }
                    catch (Exception ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                        methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
                    }
                    Logger.AddVLine("................Value: " + obj.SystemVolume, 1);

                    // Set __Exists to true before adding to collection
                    obj.__exists = true;

                    // Every enumerated volume is appended, even one whose property reads all
                    // failed, because no per-property failure skips this step.
                    VolumeList.Add(obj);
                    Logger.AddLine();

                }
            }
            catch (NullReferenceException ex)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 2, "");
                methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
            }
            catch (Exception ex)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + ex.Message, 3, "");
                methodList.Add(MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
            }
            // VolumeList is appended to and never cleared, so calling this twice with the same
            // list duplicates every volume.
            return methodList;
        }

        ///<summary> Attempt to identify any docking stations associated with the machine for the proces of putting machine in a workgroup
        ///          if it's a laptop </summary>
        ///<param name="DockingList"> list of docking station objects </param>
        public static List<string> EI_DockingDetails(ref List<Docking_T> DockingList)
        {
            // Detection runs in RunDetectionMethods, which returns nothing. The outcome reaches
            // the caller only through DockingList, and this method just logs each entry it finds
            // there.
            List<string> methodList = new List<string>();  // Method list for individual attribute rerieval failures

            Logger.AddLine("....Retrieving Docking Stations", 1, "");

            // Try the detection methods in order, the first one collects the list of any docking stations detected and contains no empty ones.
            RunDetectionMethods(ref DockingList);

            // The count covers every entry in DockingList, including any the caller added before
            // this call, because nothing here clears the list.
            if (DockingList.Count > 0)
            {
                foreach (Docking_T thisDock in DockingList)
                {
                    // Logs each entry's DetectionMethod alongside its details, so the log shows
                    // which probe in the chain produced it.
                    Logger.AddLine(".......Found: " + thisDock.Manufacturer, 1, "");
                    Logger.AddLine(".......Model: " + thisDock.Model, 1, "");
                    Logger.AddLine(".......SN: " + thisDock.SerialNumber, 1, "");
                    Logger.AddLine(".......Detection Method: " + thisDock.DetectionMethod, 1, "");
                }
            }
            else
            {
                Logger.AddLine(".......No Docking Stations Found: ", 1, "");
            }
            return methodList;
        }

        ///<summary> For each hardware type, call ddicated code to detect docking station </summary>
        ///<param name="DockingList"> list of docking station objects </param>
        public static void RunDetectionMethods(ref List<Docking_T> DockingList)
        {
            // Detection methods in order of class with the chance you will get Null Response or have no object.
            // 1. Dell's management agent
            if (DockMethodDell(ref DockingList))
            {
                // The probes run in a fixed order, and a true return from any of them ends the
                // chain, so later probes never run and cannot add entries. Vendor-specific probes
                // run first, then the system enclosure, then generic WMI checks, and finally the
                // registry and system-metrics checks.
                return;
            }

            // 2. HP's Managemnt Agent
            if (DockMethodHP(ref DockingList))
            {
                return;
            }

            // 3. Lenovo's System Manager and/or HBR (Hardware Block Registry)
            if (DockMethodLenovo(ref DockingList))
            {
                return;
            }

            // 4. Microsoft's Surface device
            if (DockMethodSurface(ref DockingList))
            {
                return;
            }

            // 5. System Enclosure
            if (DockMethodSystemEnclosure(ref DockingList))
            {
                return;
            }

            // Generic WMI - Plug and Play and the various flavers contained within
            // 6. XML
            if (DockMethodXML(ref DockingList))
            {
                return;
            }

            // 7. Plug and Play
            if (DockMethodPNP(ref DockingList))
            {
                return;
            }

            // 8. Win32Config
            if (DockMethodCMIsDock(ref DockingList))
            {
                return;
            }

            // 9. Hardware Profile 
            if (DockMethodHWProfile(ref DockingList))
            {
                return;
            }

            // 10. Registry Key
            if (DockMethodRegKey(ref DockingList))
            {
                // If the registry-key probe also returns false, the system-metrics probe runs
                // last. Its return value is not checked, and it is reached only when all ten
                // earlier probes returned false.
                return;
            }

            // 11. System Metrics
            DockMethodSystemMetrics(ref DockingList);

        }

    } // End class EndpointInsightsModule
}
