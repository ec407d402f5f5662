/*
 * Collects inventory data for EndpointInsightsModule: .NET Framework versions read from the local
 * machine registry in both the 32-bit and 64-bit views, and baseboard and system SKU records read
 * through WMI. Each static EI_ method appends one record per item it finds to a list the caller
 * passes by ref, and returns a separate list of error messages, so callers read results and
 * failures from two places. A failure while reading a single value is caught, logged and recorded,
 * and the record is still added. A failure outside those per-value blocks ends that method's scan
 * but keeps the records already appended.
 */
using System;
using System.Linq;
using System.Data;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
using Microsoft.Win32;
using Obvilix.Agent.EndpointInsights.WmiUtilities;

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    public partial class EndpointInsightsModule
    {
        #region XMLInfo Class
        /// <summary>
        /// A mutable holder for seven string properties, each null until assigned.
        /// </summary>
        public class XMLInfo
        {
            public string Description { get; set; }
            public string DetectMethod { get; set; }
            public string PNP { get; set; }
            public string EIDR{ get; set; }
            public string Manufacturer { get; set; }
            public string Model { get; set; }
            public string Name { get; set; }

        }
        #endregion

        #region Variables
        /// <summary>
        /// Static, so one list is shared by every EndpointInsightsModule instance and lasts for the
        /// life of the process; the same holds for the list below.
        /// </summary>
        public static System.Collections.Generic.List<XMLInfo> goXML = new System.Collections.Generic.List<XMLInfo>();
        public static List<int> giDockingIndices = new List<int>();
        #endregion

        private List<string> err = new List<string>();     
         
        public EndpointInsightsModule(){}

        /// <summary>
        /// ByValTStr stores the two strings inline as fixed-size character buffers of 39 and 80
        /// characters, after the 32-bit integer, so the struct can be marshalled by value to and
        /// from a native buffer of matching layout.
        /// </summary>
        private struct tHW_Profile_Info
        {
            public Int32 dwDockInfo;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 39)]
            public string szHwProfileGuid;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szHwProfileName;
        };
        #region .Net
        /// <summary>
        /// Walks the NDP registry key, first in the 32-bit view and then in the 64-bit view, and
        /// adds one Net_T per new version found. Versions below 4 are read from their own key, and
        /// version 4 and later from their Full subkey. Records are appended and the caller's list
        /// is never cleared. The returned list holds one message per caught exception and is empty
        /// when nothing failed.
        /// </summary>
        public static List<string> EI_DotNetDetails(ref List<Net_T> NetList)
        {            
            List<String> err = new List<string>();
            RegistryKey RegKeyS = null;
            RegistryKey RegKeyL = null;
            // The order matters: the 32-bit view is scanned first, so when a version appears in
            // both views the 32-bit entry is the one kept.
            List<string> bit = new List<string>();
            bit.Add("32");
            bit.Add("64");

            // Version strings already turned into records. This list spans both passes, so a
            // version is reported at most once.
            List<String> versions = new List<string>();

            String regKey = null;
            try
            {
                Logger.AddLine(@"....Finding .Net", 1, "");


				// This path is relative to HKEY_LOCAL_MACHINE, which is opened separately for each
				// view below.
				regKey = @"Software\Microsoft\NET Framework Setup\NDP";
                foreach (string bits in bit)
                {
                    // Releases the keys from the previous pass before they are reopened for the
                    // next view. The finally block releases the last pair.
                    if (RegKeyL != null)
                        RegKeyL.Dispose();
                    if (RegKeyS != null)
                        RegKeyS.Dispose();
                    if (bits == "32")
                    {
                        RegKeyS = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);                       
                    }
                    else
                    {
                        RegKeyS = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                    }
                    // OpenSubKey opens the key read-only and returns null if it is absent.
                    // GetSubKeyNames then throws a NullReferenceException, which the outer catch
                    // handles, and both passes stop there.
                    RegKeyL = RegKeyS.OpenSubKey(regKey);                    

                    foreach (String versionKeyName in RegKeyL.GetSubKeyNames())
                    {
                        // Any subkey name containing a lowercase v qualifies, and every v is
                        // removed. For example, v3.5 becomes 3.5 and v4 becomes 4.
                        if (versionKeyName.Contains("v"))
                        {
                            var version = versionKeyName.Replace("v", "");
                            // A version found in the 32-bit pass is skipped here in the 64-bit
                            // pass.
                            if (!versions.Contains(version))
                            {
                                // This using has no braces, so it covers the whole if/else that
                                // follows. versionKey stays open for both branches and is disposed
                                // after them. Only the first character of the version is parsed:
                                // 3.5 gives 3 and takes the first branch, while 4 gives 4 and
                                // takes the else branch.
                                using (RegistryKey versionKey = RegKeyL.OpenSubKey(versionKeyName))
                                if (Int32.Parse(version.Substring(0, 1)) < 4)
                                {
                                    // For versions below 4, the version is marked as seen before
                                    // its values are read, so a failed read still blocks a second
                                    // record from the other view.
                                    versions.Add(version);

                                    Net_T dotNet = new Net_T();

                                    dotNet.Version = version;
                                    Logger.AddVLine("................Version: " + dotNet.Version, 1);
                                    #region Get Build Number
                                    Logger.AddLine(@"............Get BuildNumber", 1, "");
                                    try
                                    {
                                        // GetValue with a default of "" returns an empty string
                                        // when the value is missing, so ToString does not throw
                                        // for a missing value. The NullReferenceException path
                                        // applies only when versionKey itself is null.
                                        dotNet.BuildNumber = versionKey.GetValue(@"Version", "").ToString();
                                    }
                                    catch (NullReferenceException Ex)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 2, "");
                                        err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
                                    }
                                    catch (Exception Ex)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 3, "");
                                        err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
                                    }
                                    Logger.AddVLine("................Value: " + dotNet.BuildNumber, 1);
                                    #endregion Get Build Number

                                    #region Get Service Pack
                                    Logger.AddLine(@"............Get ServicePack", 1, "");
                                    try
                                    {
                                        dotNet.ServicePack = versionKey.GetValue(@"SP", "").ToString();
                                    }
                                    catch (NullReferenceException Ex)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 2, "");
                                        err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
                                    }
                                    catch (Exception Ex)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 3, "");
                                        err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
                                    }
                                    Logger.AddVLine("................Value: " + dotNet.ServicePack, 1);
                                    #endregion Get Service Pack

                                    #region Installed
                                    Logger.AddLine(@"............Get Installed", 1, "");
                                    try
                                    {
                                        dotNet.InstalledFlag = versionKey.GetValue(@"Install", "").ToString();
                                    }
                                    catch (NullReferenceException Ex)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 2, "");
                                        err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
                                    }
                                    catch (Exception Ex)
                                    {
                                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 3, "");
                                        err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
                                    }
                                    Logger.AddVLine("................Value: " + dotNet.InstalledFlag, 1);
                                    #endregion Installed
                                    // Set even when some of the values above failed, so __exists
                                    // shows that a record was created, not that every field was
                                    // filled.
                                    dotNet.__exists = true;
                                    NetList.Add(dotNet);
                                    Logger.AddLine();
                                }
                                else
                                    foreach (String subKeyName in versionKey.GetSubKeyNames())
                                    {
                                        // For version 4 and later, only a subkey named exactly
                                        // Full produces a record, and only then is the version
                                        // marked as seen. A version key without Full in the 32-bit
                                        // view can therefore still be picked up in the 64-bit
                                        // pass.
                                        if (subKeyName == "Full")
                                        {
                                            versions.Add(version);

                                            Net_T dotNet = new Net_T();

                                            dotNet.Version = version;
                                            Logger.AddVLine("................Version: " + dotNet.Version, 1);
                                            // Opened by name because GetSubKeyNames gives only
                                            // strings. It is disposed explicitly further down, not
                                            // by a using block.
                                            RegistryKey subKey = versionKey.OpenSubKey("Full");

                                            #region Get Build Number
                                            Logger.AddLine(@"............Get BuildNumber", 1, "");
                                            try
                                            {
                                                dotNet.BuildNumber = subKey.GetValue(@"Version", "").ToString();
                                            }
                                            catch (NullReferenceException Ex)
                                            {
                                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 2, "");
                                                err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
                                            }
                                            catch (Exception Ex)
                                            {
                                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 3, "");
                                                err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
                                            }
                                            Logger.AddVLine("................Value: " + dotNet.BuildNumber, 1);
                                            #endregion Get Build Number

                                            #region Get Service Pack
                                            Logger.AddLine(@"............Get ServicePack", 1, "");
                                            try
                                            {
                                                dotNet.ServicePack = subKey.GetValue(@"SP", "").ToString();
                                            }
                                            catch (NullReferenceException Ex)
                                            {
                                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 2, "");
                                                err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
                                            }
                                            catch (Exception Ex)
                                            {
                                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 3, "");
                                                err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
                                            }
                                            Logger.AddVLine("................Value: " + dotNet.ServicePack, 1);
                                            #endregion Get Service Pack

                                            #region Installed
                                            Logger.AddLine(@"............Get Installed", 1, "");
                                            try
                                            {
                                                dotNet.InstalledFlag = subKey.GetValue(@"Install", "").ToString();
                                            }
                                            catch (NullReferenceException Ex)
                                            {
                                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 2, "");
                                                err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
                                            }
                                            catch (Exception Ex)
                                            {
                                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 3, "");
                                                err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
                                            }
                                            Logger.AddVLine("................Value: " + dotNet.InstalledFlag, 1);
                                            #endregion Installed

                                            #region Get Release
                                            Logger.AddLine(@"............Get Release", 1, "");
                                            try
                                            {
                                                // Release is read only in this branch, so records
                                                // for versions below 4 leave Release unset.
                                                dotNet.Release = subKey.GetValue(@"Release", "").ToString();
                                            }
                                            catch (NullReferenceException Ex)
                                            {
                                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 2, "");
                                                err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
                                            }
                                            catch (Exception Ex)
                                            {
                                                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 3, "");
                                                err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
                                            }
                                            Logger.AddVLine("................Value: " + dotNet.Release, 1);
                                            #endregion Get Release
                                            // Disposed before the record is added. If an exception
                                            // escapes to the outer catch before this point, the
                                            // key is not disposed here.
                                            if (subKey != null)
                                                subKey.Dispose();
                                            dotNet.__exists = true;
                                            NetList.Add(dotNet);
                                            Logger.AddLine();
                                        }
                                    }
                            }
                        }
                    }
                }
            }
            catch (NullReferenceException Ex)
            {
                // A NullReferenceException is logged at level 2 and any other exception at level
                // 3. In both cases the message, prefixed with this method's name, goes into err
                // and the scan ends.
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 2, "");
                err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
            }
            catch (Exception Ex)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 3, "");
                err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
            }
            finally
            {
                // Runs on both normal and failed exits, so the keys from the pass in progress are
                // always released.
                if (RegKeyL != null)
                    RegKeyL.Dispose();
                if (RegKeyS != null)
                    RegKeyS.Dispose();
            }
            // The caller receives failures only through this list. Nothing is rethrown.
            return err;
        }
        #endregion .Net


        #region WIRE_SN
        /// <summary>
        /// Adds one WIRE_SN_T per Win32_BaseBoard instance in the cimv2 scope, holding its Tag and
        /// SerialNumber. Records are appended to the caller's list, and failures come back in the
        /// returned message list.
        /// </summary>
        public static List<string> EI_WIRESNDetails(ref List<WIRE_SN_T> WIRESNList)
        {            
            List<String> err = new List<string>();

            #region WIRE Baseboard SN
            Logger.AddLine(@"....Retrieving WIRE Baseboard  SN", 1, "");

            // Binds the class by path without query options. No connection is made until
            // GetInstances runs inside the try block, so connection errors are caught there.
            ManagementClass WIRESNClass = new ManagementClass(
                                                new ManagementScope(WmiGlobals.cimv2Scope),
                                                new ManagementPath("Win32_baseboard"),
                                                null);
            try
            {
                // Enumerates every instance. The nested usings dispose the collection and each
                // object after it is processed, including when an exception ends the loop.
                using (ManagementObjectCollection WIRESNCollection = WIRESNClass.GetInstances())
                foreach (ManagementObject WIRESNObject in WIRESNCollection)
                using (WIRESNObject)
                {
                    WIRE_SN_T WIRESN = new WIRE_SN_T();
                    #region Get Tag
                    try
                    {
                        // The indexer returns null for a property whose value is null, and
                        // ToString then throws. That case becomes a short "Tag not found" entry
                        // and leaves Tag unset. An unknown property name throws a different
                        // exception and reaches the general catch instead.
                        WIRESN.Tag = WIRESNObject["Tag"].ToString();
                    }
                    catch (System.NullReferenceException)
                    {
                        Logger.AddLine(@"................Tag not found", 1, "");
                        err.Add("Tag not found");
                    }
                    catch (Exception Ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 3, "");
                        err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
                    }
                    Logger.AddLine(@"........Tag: " + WIRESN.Tag, 1, "");
                    #endregion Get Tag

                    #region Get SerialNumber
                    Logger.AddLine(@"............Get SerialNumber", 1, "");
                    try
                    {
                        WIRESN.SerialNumber = WIRESNObject["SerialNumber"].ToString();
                    }
                    catch (System.NullReferenceException)
                    {
                        Logger.AddLine(@"................SerialNumber not found", 1, "");
                        err.Add("SerialNumber not found");
                    }
                    catch (Exception Ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 3, "");
                        err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
                    }
                    Logger.AddVLine("................Value: " + WIRESN.SerialNumber, 1);
                    #endregion Get SerialNumber
                    
                    // The record is added even when both reads failed, so an instance always
                    // produces one entry.
                    WIRESN.__exists = true;
                    WIRESNList.Add(WIRESN);
                    Logger.AddLine();
                }
            }
            catch (System.NullReferenceException Ex)
            {
                // Reached only when an exception escapes the per-property blocks, for example
                // during enumeration. Records already appended stay in the caller's list.
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 2, "");
                err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
            }
            catch (Exception Ex)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 3, "");
                err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
            }
            finally
            {
                // Disposed on every exit path, since the class object is created outside the try
                // block.
                WIRESNClass.Dispose();
            }
            #endregion WIRE Baseboard SN
            return err;
        }
        #endregion WIRE_SN

        #region WIRE_SKU
        /// <summary>
        /// Same pattern as the baseboard method, but it reads MS_SystemInformation through the
        /// wmiScope scope and adds one WIRE_SKU_T per instance, holding its InstanceName and
        /// SystemSKU.
        /// </summary>
        public static List<string> EI_WIRESKUDetails(ref List<WIRE_SKU_T> WIRESKUList)
        {           
            List<String> err = new List<string>();
            #region WIRE SystemSKU
            Logger.AddLine(@"....Retrieving WIRE SystemSKU", 1, "");
            // Uses WmiGlobals.wmiScope, not the cimv2Scope that the baseboard query uses, so this
            // class is resolved in whichever namespace that field names.
            ManagementClass WIRESKUClass = new ManagementClass(
                                                new ManagementScope(WmiGlobals.wmiScope),
                                                new ManagementPath("MS_SystemInformation"),
                                                null);
            try
            {
                using (ManagementObjectCollection WIRESKUCollection = WIRESKUClass.GetInstances())
                foreach (ManagementObject WIRESKUObject in WIRESKUCollection)
                using (WIRESKUObject)
                {
                    WIRE_SKU_T WIRESKU = new WIRE_SKU_T();
                    #region Get InstanceName
                    try
                    {
                        // A null InstanceName is recorded as "InstanceName not found" and left
                        // unset. The SystemSKU read below still runs.
                        WIRESKU.InstanceName = WIRESKUObject["InstanceName"].ToString();
                    }
                    catch (System.NullReferenceException)
                    {
                        Logger.AddLine(@"................InstanceName not found", 1, "");
                        err.Add("InstanceName not found");
                    }
                    catch (Exception Ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 3, "");
                        err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
                    }
                    Logger.AddLine(@"........InstanceName: " + WIRESKU.InstanceName, 1, "");
                    #endregion Get InstanceName
                    #region Get SystemSKU
                    Logger.AddLine(@"............Get SystemSKU", 1, "");
                    try
                    {
                        // Read independently of InstanceName, so a record can carry a SystemSKU
                        // even when its InstanceName is missing.
                        WIRESKU.SystemSKU = WIRESKUObject["SystemSKU"].ToString();
                    }
                    catch (System.NullReferenceException)
                    {
                        Logger.AddLine(@"................SystemSKU not found", 1, "");
                        err.Add("SystemSKU not found");
                    }
                    catch (Exception Ex)
                    {
                        Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 3, "");
                        err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
                    }
                    Logger.AddVLine("................Value: " + WIRESKU.SystemSKU, 1);
                    #endregion Get SystemSKU
                    
                    WIRESKU.__exists = true;
                    // Added unconditionally after both reads, so every enumerated instance yields
                    // exactly one entry.
                    WIRESKUList.Add(WIRESKU);
                    Logger.AddLine();
                }
            }
            catch (System.NullReferenceException Ex)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 2, "");
                err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
            }
            catch (Exception Ex)
            {
                Logger.AddLine(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message, 3, "");
                err.Add(MethodBase.GetCurrentMethod().Name + ": " + Ex.Message);
            }
            finally
            {
                // Releases the class object whether enumeration succeeded, failed or returned no
                // instances.
                WIRESKUClass.Dispose();
            }
            #endregion WIRE SystemSKU
            // An empty list means both properties were read for every instance, or that there were
            // no instances at all.
            return err;
        }
        #endregion WIRE_SKU
    }
}
