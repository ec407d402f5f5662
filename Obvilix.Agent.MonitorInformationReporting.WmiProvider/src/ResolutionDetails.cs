/*
 * Reports one WMI instance per monitor found, with its resolution, position, output connector and
 * related display settings, read from WMI monitor classes and the GraphicsDrivers configuration
 * keys under the local machine registry. GetMonitorResolution is the entry point: under a lock and
 * the caller's identity it resets the static goMon table and Mon_count, then, when licensed,
 * ReadData fills the table and CreateRegistryEntry records the run; otherwise AddExpiredData
 * writes one placeholder row. ReadData builds the monitor list, then GetVideoInput, GetResolution
 * and CheckForInternalSN enrich the same rows in that order, falling back to registry-only VM
 * readers when the WMI read fails. Rows 0 to Mon_count-1 are then copied into ResolutionDetails
 * instances.
 */
namespace Obvilix.Agent.MonitorInformationReporting.WmiProvider
{
    using Microsoft.Win32;

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Management;
    using System.Management.Instrumentation;
    using System.Security.Principal;

    using Obvilix.Agent.EndpointInsights.WmiUtilities;

    /// <summary>
    /// Exposes the class as the WMI class EI_Monitor_CRes; its ManagementKey and ManagementProbe
    /// properties become the class's WMI properties, and instances come from the
    /// ManagementEnumerator method below.
    /// </summary>
    [ManagementEntity(Name = "EI_Monitor_CRes")]
    public class ResolutionDetails
    {
        /// <summary>
        /// Per-monitor working rows shared by every helper in this class; only indexes below
        /// Mon_count are meaningful, because the array can be longer (257 after reset, 2 after
        /// AddExpiredData).
        /// </summary>
        private static Res_data[] goMon;

        /// <summary>
        /// Number of valid rows in goMon; the readers compare it with registry counts to choose a
        /// layout, and the enumerator emits exactly this many rows, or one default row when it is
        /// 0.
        /// </summary>
        private static int Mon_count;

        /// <summary>
        /// Guards goMon and Mon_count so one enumeration's reset cannot interleave with another's
        /// reads.
        /// </summary>
        private static readonly object goMonLock = new object();

        /// <summary>
        /// One monitor's collected values, all kept as strings except the two flags so registry and
        /// WMI values can be stored without conversion; SetDefaults gives the display fields their
        /// starting values.
        /// </summary>
        public struct Res_data
        {
            public string EI_MonitorName;

            /// <summary>
            /// Set to true in the single- and extended-monitor paths, and in the other paths only
            /// when both position values are the string "0".
            /// </summary>
            public bool bPrimary;

            public bool bCloned;

            public string sPNPID;

            public string sSerial;

            public string sCurrentRes_Horiz;

            public string sCurrentRes_Vert;

            public string sVideoOutput;

            public string sPosition_Horiz;

            public string sPosition_Vert;

            /// <summary>
            /// sFlags, sPixelRate, sRotation, sScaling and sVideoStandard come from the registry
            /// subkey one level below the one holding resolution, position, stride and color
            /// values.
            /// </summary>
            public string sFlags;

            public string sPixelRate;

            public string sRotation;

            public string sScaling;

            public string sVideoStandard;

            public string sStride;

            public string sColorBasis;

            public string sPixelFormat;

            /// <summary>
            /// Holds a CreateWMIDate stamp, set by SetDefaults and again when GetVideoInput matches
            /// the monitor.
            /// </summary>
            public string sDateChecked;

            /// <summary>
            /// Set to "1" for rows read through WMI and "2" for rows built by the VM registry
            /// readers.
            /// </summary>
            public string sMIRFlags;
        }

        /// <summary>
        /// One parsed entry of a cloned group in GetResolution: the first seven characters of the
        /// entry, the text up to the underscore and the two characters after it.
        /// </summary>
        public struct Temp_Data
        {
            public string sName;

            public string sSN;

            /// <summary>
            /// Two-character subkey name, such as "00", used to reach the timing subkey under the
            /// group's resolution key.
            /// </summary>
            public string sIndex;
        }

        /// <summary>
        /// Hooks AssemblyResolver.LoadFromAppFolder to the app domain's AssemblyResolve event
        /// before any member of this class runs, so failed assembly loads are handed to it.
        /// </summary>
        static ResolutionDetails()
        {
            AppDomain.CurrentDomain.AssemblyResolve += AssemblyResolver.LoadFromAppFolder;
        }

        /// <summary>
        /// EI_MonitorName and PNPID together form the WMI key of each instance, so two rows with
        /// the same name and PNPID cannot be told apart by key.
        /// </summary>
        [ManagementKey]
        public string EI_MonitorName { get; set; }

        [ManagementKey]
        public string PNPID { get; set; }

        /// <summary>
        /// The ManagementProbe properties are exposed read-only through WMI; the setters are only
        /// used by the constructor.
        /// </summary>
        [ManagementProbe]
        public bool Primary { get; set; }

        [ManagementProbe]
        public bool Cloned { get; set; }

        [ManagementProbe]
        public string Current_HorizRes { get; set; }

        [ManagementProbe]
        public string Current_VertRes { get; set; }

        [ManagementProbe]
        public string Serial_Number { get; set; }

        [ManagementProbe]
        public string VideoOutput { get; set; }

        [ManagementProbe]
        public string HorizPos { get; set; }

        [ManagementProbe]
        public string VertPos { get; set; }

        [ManagementProbe]
        public string Flags { get; set; }

        [ManagementProbe]
        public string PixelRate { get; set; }

        [ManagementProbe]
        public string Rotation { get; set; }

        [ManagementProbe]
        public string Scaling { get; set; }

        [ManagementProbe]
        public string VideoStandard { get; set; }

        [ManagementProbe]
        public string Stride { get; set; }

        [ManagementProbe]
        public string ColorBasis { get; set; }

        [ManagementProbe]
        public string PixelFormat { get; set; }

        [ManagementProbe]
        public string MIRFlags { get; set; }

        /// <summary>
        /// Copies each argument into its property; the parameter order (name, PNPID, flags,
        /// resolution, serial, output and so on) differs from the property declaration order, so
        /// positional calls must follow this list.
        /// </summary>
        public ResolutionDetails(
            string sMonitorName,
            string sPNPID,
            bool bPrimary,
            bool bCloned,
            string sCurHorizRes,
            string sCurVertRes,
            string sSerial,
            string sVideoOutput,
            string sHorizPos,
            string sVertPos,
            string sFlags,
            string sPixelRate,
            string sRotation,
            string sScaling,
            string sVideoStandard,
            string sStride,
            string sColorBasis,
            string sPixelFormat,
            string sMIRFlags)
        {
            this.EI_MonitorName = sMonitorName;
            this.Primary = bPrimary;
            this.Cloned = bCloned;
            this.Current_HorizRes = sCurHorizRes;
            this.Current_VertRes = sCurVertRes;
            this.Serial_Number = sSerial;
            this.PNPID = sPNPID;
            this.VideoOutput = sVideoOutput;
            this.HorizPos = sHorizPos;
            this.VertPos = sVertPos;
            this.Flags = sFlags;
            this.PixelRate = sPixelRate;
            this.Rotation = sRotation;
            this.Scaling = sScaling;
            this.VideoStandard = sVideoStandard;
            this.Stride = sStride;
            this.ColorBasis = sColorBasis;
            this.PixelFormat = sPixelFormat;
            this.MIRFlags = sMIRFlags;
        }

        /// <summary>
        /// Each enumeration rebuilds the shared static goMon and Mon_count, so overlapping calls
        /// run one at a time under a lock.
        /// </summary>
        [ManagementEnumerator]
        public static IEnumerable GetMonitorResolution()
        {
            // Filled inside the impersonated lambda and returned after the using block ends, so
            // the lambda must finish all writes before RunImpersonated returns.
            List<ResolutionDetails> results = new List<ResolutionDetails>();

            // Runs the collection under the identity of the current thread's token; the
            // WindowsIdentity is disposed after the call, so its AccessToken is only used inside
            // this block.
            using (var wi = WindowsIdentity.GetCurrent())
            {
                // The lock statement covers the whole RunImpersonated call, so the reset,
                // collection and copy of goMon happen as one unit per enumeration.
                lock (goMonLock)
                WindowsIdentity.RunImpersonated(
                    wi.AccessToken,
                    () =>
                    {
                        // These locals only feed the single placeholder row emitted when no
                        // monitor row was produced.
                        var sMonitorName = "Data does not exist";
                        var sPNPID = "n/a";
                        var bPrimary = false;
                        var bCloned = false;
                        var sCurHorizRes = "0";
                        var sCurVertRes = "0";
                        var sSerial = "n/a";
                        var sVideoOutput = "n/a";
                        var sHorizPos = "n/a";
                        var sVertPos = "n/a";
                        var sFlags = "n/a";
                        var sPixelRate = "n/a";
                        var sRotation = "n/a";
                        var sScaling = "n/a";
                        var sVideoStandard = "n/a";
                        var sStride = "n/a";
                        var sColorBasis = "n/a";
                        var sPixelFormat = "n/a";
                        var sMIRFlags = "n/a";

                        // Resets shared state from any earlier enumeration; 257 is only a starting
                        // length, since ReadData and the VM readers resize goMon to the number of
                        // rows they build.
                        Mon_count = 0;
                        goMon = new Res_data[257];

                        // Logging and registry defaults are set up before any reader runs, because
                        // the readers log and test MonitorUtils.VerboseLogging.
                        Logger.Initialize(WmiGlobals.ProductName, MonitorUtils.NamespaceName);
                        Logger.Component = MonitorUtils.MonitorResolutionClassName;
                        MonitorUtils.ReadDefaultsFromRegistry();

                        // Only a valid license runs the real collection and writes the run record;
                        // otherwise the table holds one row whose text fields read "License Key
                        // Expired".
                        if (Licensing.ValidEndpointInsightsLicense())
                        {
                            ReadData();
                            CreateRegistryEntry();
                        }
                        else
                        {
                            Logger.AddLine("A valid license was not found", 3);
                            AddExpiredData();
                        }

                        // Mon_count stays 0 when neither the WMI nor the VM readers found a
                        // monitor, so one row of the defaults above is returned instead of an
                        // empty result.
                        if (Mon_count == 0)
                        {
                            results.Add(
                                new ResolutionDetails(
                                    sMonitorName,
                                    sPNPID,
                                    bPrimary,
                                    bCloned,
                                    sCurHorizRes,
                                    sCurVertRes,
                                    sSerial,
                                    sVideoOutput,
                                    sHorizPos,
                                    sVertPos,
                                    sFlags,
                                    sPixelRate,
                                    sRotation,
                                    sScaling,
                                    sVideoStandard,
                                    sStride,
                                    sColorBasis,
                                    sPixelFormat,
                                    sMIRFlags));
                        }
                        else
                        {
                            // Copies rows 0 through Mon_count-1; trailing array slots beyond
                            // Mon_count are ignored.
                            for (var m = 0; m <= Mon_count - 1; m++)
                            {
                                results.Add(
                                    new ResolutionDetails(
                                        goMon[m].EI_MonitorName,
                                        goMon[m].sPNPID,
                                        goMon[m].bPrimary,
                                        goMon[m].bCloned,
                                        goMon[m].sCurrentRes_Horiz,
                                        goMon[m].sCurrentRes_Vert,
                                        goMon[m].sSerial,
                                        goMon[m].sVideoOutput,
                                        goMon[m].sPosition_Horiz,
                                        goMon[m].sPosition_Vert,
                                        goMon[m].sFlags,
                                        goMon[m].sPixelRate,
                                        goMon[m].sRotation,
                                        goMon[m].sScaling,
                                        goMon[m].sVideoStandard,
                                        goMon[m].sStride,
                                        goMon[m].sColorBasis,
                                        goMon[m].sPixelFormat,
                                        goMon[m].sMIRFlags));
                            }

                            Logger.AddLine("MIR Resolution Data collected.");
                        }
                    });
            }

            return results;
        }

        /// <summary>
        /// Builds one goMon row per wmiMonitorID instance, then runs GetVideoInput, GetResolution
        /// and CheckForInternalSN against those rows; any exception raised here switches to the VM
        /// registry path in GetDisplayInfoIfVM.
        /// </summary>
        private static void ReadData()
        {
            var mo_count = 0;
            string sRegString = null;
            var iStartIndex = 0;

            try
            {
                // Reads instances of the wmiMonitorID class in the root\wmi namespace.
                var moClass = new ManagementClass("root\\wmi:wmiMonitorID");

                foreach (ManagementObject mo in moClass.GetInstances())
                {
                    mo_count++;

                    // InstanceName has three backslash-separated parts; for "A\NAME\ID_0" the
                    // first cut gives "NAME\ID_0", and the second backslash splits it into name
                    // "NAME" and "ID_0".
                    sRegString = mo["InstanceName"].ToString();
                    iStartIndex = sRegString.IndexOf("\\");
                    sRegString = sRegString.Substring(iStartIndex + 1);
                    iStartIndex = sRegString.IndexOf("\\");

                    var PNPID = sRegString.Substring(iStartIndex + 1);
                    // Drops the last two characters, so "ID_0" becomes "ID"; GetVideoInput cuts
                    // its PNPID at the first underscore, and the two only agree when the suffix is
                    // an underscore plus one character.
                    PNPID = PNPID.Substring(0, PNPID.Length - 2);
                    sRegString = sRegString.Substring(0, iStartIndex);

                    var sn = string.Empty;

                    // SerialNumberID is an array of 16-bit code units; zero entries are skipped,
                    // so {65, 66, 0, 0} becomes "AB".
                    foreach (ushort codeUnit in (ushort[])mo["SerialNumberID"])
                    {
                        if (codeUnit != 0)
                        {
                            sn += Convert.ToChar(codeUnit);
                        }
                    }

                    // Resizing to mo_count keeps the rows already filled and makes room for this
                    // one; on the first monitor it shrinks the 257-slot array to 1.
                    Array.Resize(ref goMon, mo_count);
                    goMon[mo_count - 1].EI_MonitorName = sRegString;
                    goMon[mo_count - 1].sPNPID = PNPID;
                    goMon[mo_count - 1].sMIRFlags = "1";
                    goMon[mo_count - 1].sSerial = sn;
                    Logger.AddLine("Monitor: " + sRegString);
                    Logger.AddLine("PNPID: " + PNPID);
                    Logger.AddLine("SN: " + sn);

                    // SetDefaults leaves name, PNPID, serial and MIRFlags untouched, so the values
                    // written just above survive.
                    SetDefaults(mo_count - 1);
                }

                // Mon_count is published only after the loop, because GetVideoInput, GetResolution
                // and CheckForInternalSN all loop up to it.
                Mon_count = mo_count;
                GetVideoInput();
                GetResolution();
                // Runs last so an "Internal" output found by GetVideoInput overrides any serial
                // that GetResolution wrote.
                CheckForInternalSN();
            }
            catch (Exception ex)
            {
                // Rows already added stay in goMon, and the VM path then rewrites goMon and
                // Mon_count from the registry.
                Logger.AddLine($"Error in ReadData: {ex.Message}");
                GetDisplayInfoIfVM();
            }
        } // ReadData

        /// <summary>
        /// Replaces the serial of every row whose video output is "Internal" with a fixed label.
        /// </summary>
        private static void CheckForInternalSN()
        {
            for (var i = 0; i <= Mon_count - 1; i++)
            {
                if (goMon[i].sVideoOutput == "Internal")
                {
                    goMon[i].sSerial = "(Internal Monitor)";
                    Logger.AddLine($"Updating {goMon[i].EI_MonitorName} SN as it is a laptop monitor.");
                }
            }
        } // CheckForInternalSN

        /// <summary>
        /// Matches each wmiMonitorConnectionParams instance to a goMon row by name and PNPID and
        /// stores its connector type and a fresh date stamp; failures are logged and leave rows as
        /// they were.
        /// </summary>
        private static void GetVideoInput()
        {
            string sRegString;
            var iStartIndex = 0;
            var mo_count = 0;

            try
            {
                var moClass = new ManagementClass("root\\wmi:wmiMonitorConnectionParams");

                foreach (ManagementObject mo in moClass.GetInstances())
                {
                    sRegString = mo["InstanceName"].ToString();

                    mo_count++;

                    // Same three-part InstanceName split as ReadData, but the PNPID is then cut at
                    // its first underscore instead of losing two characters.
                    iStartIndex = sRegString.IndexOf("\\");
                    sRegString = sRegString.Substring(iStartIndex + 1);
                    iStartIndex = sRegString.IndexOf("\\");
                    var sPNPID = sRegString.Substring(iStartIndex + 1);
                    sRegString = sRegString.Substring(0, iStartIndex);

                    iStartIndex = sPNPID.IndexOf("_");
                    // An InstanceName with no underscore in the last part makes IndexOf return -1
                    // and Substring throw, ending the whole loop in the catch.
                    sPNPID = sPNPID.Substring(0, iStartIndex);

                    // Only the first row with an equal name and PNPID is updated; unmatched
                    // instances are skipped.
                    for (var m = 0; m <= Mon_count - 1; m++)
                    {
                        if (sRegString == goMon[m].EI_MonitorName && sPNPID == goMon[m].sPNPID)
                        {
                            var sOut = mo["VideoOutputTechnology"].ToString();
                            // Converts the numeric VideoOutputTechnology value, taken as its
                            // string form, to a readable label.
                            var sLook = GetVideoType(ref sOut);

                            goMon[m].sVideoOutput = sLook;
                            goMon[m].sDateChecked = CreateWMIDate();
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.AddLine($"Error in GetVideoInput: {ex.Message}");
            }
        } // GetVideoInput

        /// <summary>
        /// Picks the display configuration subkey with the largest Timestamp, counts its subkeys as
        /// active monitors, then chooses one of four layouts by comparing that count with Mon_count
        /// and fills resolution, position and timing values into goMon; any exception aborts the
        /// remaining work and is logged.
        /// </summary>
        private static void GetResolution()
        {
            string sRegKey = "";
            RegistryKey regMonitor;
            string[] sKeyNames;
          
            long lHighTimeStamp = 0;
            var iHighTimeStampIndex = 0;
            var iIndex = 0;
            var sLocation = "";
            var sSubSection = "";
            var sActiveKeyCount = 0;
            var iLoopCount = 0;
            // Scratch entries for one cloned group; at most five are filled, since iLoopCount
            // stops the parsing loop at five.
            Temp_Data[] tData = new Temp_Data[25];

            
            try
            {
                // All reads use the default registry view of HKEY_LOCAL_MACHINE.
                regMonitor = Registry.LocalMachine;

                //get current configuration
                sKeyNames = GetRegSubKeyNames(
                        regMonitor,
                        "System\\CurrentControlSet\\Control\\GraphicsDrivers\\Configuration");

                // iIndex is 1-based here, so iHighTimeStampIndex stays 0 when no subkey has a
                // Timestamp above 0, and the second loop then selects nothing.
                foreach (var sName in sKeyNames)
                {
                    if (MonitorUtils.VerboseLogging)
                    {
                        Logger.AddLine("Get Resolution key (Timestamp): " + sName);
                    }

                    iIndex++;

                    // Convert.ToInt64 turns a missing Timestamp (null) into 0, so such a subkey
                    // never wins.
                    var lTimeStamp =
                        Convert.ToInt64(
                            GetRegValue(
                                regMonitor,
                                "System\\CurrentControlSet\\Control\\GraphicsDrivers\\Configuration\\" + sName,
                                "Timestamp"));

                    // Strict comparison keeps the first subkey on ties.
                    if (lTimeStamp > lHighTimeStamp)
                    {
                        lHighTimeStamp = lTimeStamp;
                        iHighTimeStampIndex = iIndex;
                    }
                }

                if (MonitorUtils.VerboseLogging)
                {
                    Logger.AddLine("iStoredIndex: " + iHighTimeStampIndex.ToString());
                }

                // Walks the same names again to reach the winning position, keeping its name in
                // sLocation; the later branches parse that name to find monitors.
                iIndex = 0;
                foreach (var sName in sKeyNames)
                {
                    iIndex++;

                    if (iIndex == iHighTimeStampIndex)
                    {
                        string[] subKeyNames = GetRegSubKeyNames(
                                regMonitor,
                                "System\\CurrentControlSet\\Control\\GraphicsDrivers\\Configuration\\" + sName);

                        sLocation = sName;
                        if (MonitorUtils.VerboseLogging)
                        {
                            Logger.AddLine("Get Resolution key(Active Monitors): " + sName);
                        }

                        sRegKey = "System\\CurrentControlSet\\Control\\GraphicsDrivers\\Configuration\\" + sLocation;

                        // sActiveKeyCount is the number of subkeys of the chosen configuration.
                        foreach (var sConfig in subKeyNames)
                        {
                            sActiveKeyCount++; //get # of active monitors
                        }

                        break;
                    }
                }

                // Take this information and correlate to registry keys to determine resolution
                if (Mon_count == 1 && sActiveKeyCount == 1)
                {
                    //Only one monitor active (laptop or single monitor)
                    if (MonitorUtils.VerboseLogging)
                    {
                        Logger.AddLine("Get Resolution- monitors = 1");
                    }

                    // The configuration name is read as seven characters of monitor name, then the
                    // serial up to the first underscore; for "ABCDEFGSN1_x" the serial is "SN1".
                    // No underscore, or one before position 7, gives a negative length and throws
                    // into the outer catch.
                    if (sLocation.Length > 0)
                    {
                        var iEndIndex = sLocation.IndexOf("_");
                        var sReg = sLocation.Substring(7, iEndIndex - 7);

                        goMon[0].sSerial = sReg;
                    }

                    // With one monitor the resolution and position values live in subkey "00" and
                    // the timing values in "00\00"; a missing value makes ToString throw into the
                    // outer catch.
                    goMon[0].sCurrentRes_Horiz = GetRegValue(regMonitor, sRegKey + "\\00", "PrimSurfSize.cx")
                        .ToString();
                    goMon[0].sCurrentRes_Vert = GetRegValue(regMonitor, sRegKey + "\\00", "PrimSurfSize.cy")
                        .ToString();
                    goMon[0].sColorBasis = GetRegValue(regMonitor, sRegKey + "\\00", "ColorBasis").ToString();
                    goMon[0].sPixelFormat = GetRegValue(regMonitor, sRegKey + "\\00", "PixelFormat").ToString();
                    goMon[0].sStride = GetRegValue(regMonitor, sRegKey + "\\00", "Stride").ToString();
                    goMon[0].sPosition_Horiz = GetRegValue(regMonitor, sRegKey + "\\00", "Position.cx")
                        .ToString();
                    goMon[0].sPosition_Vert = GetRegValue(regMonitor, sRegKey + "\\00", "Position.cy").ToString();

                    goMon[0].sFlags = GetRegValue(regMonitor, sRegKey + "\\00\\00", "Flags").ToString();
                    goMon[0].sPixelRate = GetRegValue(regMonitor, sRegKey + "\\00\\00", "PixelRate").ToString();
                    goMon[0].sRotation = GetRegValue(regMonitor, sRegKey + "\\00\\00", "Rotation").ToString();
                    goMon[0].sScaling = GetRegValue(regMonitor, sRegKey + "\\00\\00", "Scaling").ToString();
                    goMon[0].sVideoStandard = GetRegValue(regMonitor, sRegKey + "\\00\\00", "VideoStandard")
                        .ToString();

                    // The single row is always marked primary and not cloned in this layout.
                    goMon[0].bCloned = false;
                    goMon[0].bPrimary = true;
                }
                else if (Mon_count > 1 && sActiveKeyCount == 1)
                {
                    //Multiple monitors in extended mode
                    if (MonitorUtils.VerboseLogging)
                    {
                        Logger.AddLine("Get Resolution- monitors > 1");
                    }

                    // One active subkey with several monitors means all of them share the values
                    // of subkey "00", so each row gets the same resolution, color, stride and
                    // position and is marked primary.
                    var iHorizRes = Convert.ToInt32(GetRegValue(regMonitor, sRegKey + "\\00", "PrimSurfSize.cx"));
                    var iVertRes = Convert.ToInt32(GetRegValue(regMonitor, sRegKey + "\\00", "PrimSurfSize.cy"));

                    for (iIndex = 0; iIndex <= Mon_count - 1; iIndex++)
                    {
                        goMon[iIndex].sCurrentRes_Horiz = iHorizRes.ToString();
                        goMon[iIndex].sCurrentRes_Vert = iVertRes.ToString();

                        goMon[iIndex].sColorBasis = GetRegValue(regMonitor, sRegKey + "\\00", "ColorBasis")
                            .ToString();
                        goMon[iIndex].sPixelFormat = GetRegValue(regMonitor, sRegKey + "\\00", "PixelFormat")
                            .ToString();
                        goMon[iIndex].sStride = GetRegValue(regMonitor, sRegKey + "\\00", "Stride").ToString();
                        goMon[iIndex].sPosition_Horiz = GetRegValue(regMonitor, sRegKey + "\\00", "Position.cx")
                            .ToString();
                        goMon[iIndex].sPosition_Vert = GetRegValue(regMonitor, sRegKey + "\\00", "Position.cy")
                            .ToString();
                        goMon[iIndex].bPrimary = true;
                        goMon[iIndex].bCloned = false;
                    }

                    // iIndex starts at -1 so the first parsed entry uses index 0; sSubSection ends
                    // in "\00\0" and gets one digit appended per match, giving "\00\00", "\00\01"
                    // and so on.
                    iIndex = -1;
                    sSubSection = sRegKey + "\\00\\0";

                    if (sLocation.Length > 0)
                    {
                        do
                        {
                            iLoopCount++;

                            // Each entry is read as seven characters of name followed by the
                            // serial up to the first underscore, then matched against the serial
                            // taken from WMI.
                            var iEndIndex = sLocation.IndexOf("_");
                            var sName = sLocation.Substring(0, 7);
                            var sReg = sLocation.Substring(7, iEndIndex - 7);

                            Logger.AddLine("sSerial: " + sReg);
                            // iIndex advances for every parsed entry, matched or not, so entry n
                            // always reads timing subkey n.
                            iIndex++;

                            for (var m = 0; m <= Mon_count - 1; m++)
                            {
                                if (sName == goMon[m].EI_MonitorName && sReg == goMon[m].sSerial)
                                {
                                    // Appending one digit works because iLoopCount caps iIndex at
                                    // 4; the next line's trim removes that digit again before the
                                    // next entry.
                                    sSubSection += iIndex.ToString();
                                    goMon[m].sFlags = GetRegValue(regMonitor, sSubSection, "Flags").ToString();
                                    goMon[m].sPixelRate = GetRegValue(regMonitor, sSubSection, "PixelRate")
                                        .ToString();
                                    goMon[m].sRotation = GetRegValue(regMonitor, sSubSection, "Rotation")
                                        .ToString();
                                    goMon[m].sScaling = GetRegValue(regMonitor, sSubSection, "Scaling")
                                        .ToString();
                                    goMon[m].sVideoStandard = GetRegValue(regMonitor, sSubSection, "VideoStandard")
                                        .ToString();
                                    goMon[m].sSerial = sReg;

                                    sSubSection = sSubSection.Substring(0, sSubSection.Length - 1);
                                    break;
                                }
                            }

                            // Entries in the name are separated by "*"; the text after the first
                            // "*" becomes the next entry.
                            iEndIndex = sLocation.IndexOf("*");
                            if (iEndIndex > 0)
                            {
                                sLocation = sLocation.Substring(iEndIndex + 1);
                            }
                            else
                            {
                                // The iLoopCount cap of 5 also ends the loop, so at most five
                                // entries are read.
                                sLocation = "";
                            }
                        }
                        while (sLocation.Length > 0 && iLoopCount < 5);
                    }
                }
                else if (Mon_count > 1 && sActiveKeyCount != Mon_count)
                {
                    //Multiple monitors in Cloned mode
                    iIndex = -1;

                    // The configuration name is split into groups at "+"; each group is one output
                    // index (subkey "00", "01", ...) and may hold several cloned monitors
                    // separated by "*".
                    do
                    {
                        // iIndex is the group number; sData takes the text before the first "+",
                        // or the whole remainder when no "+" is left, which ends the outer loop.
                        var iEndIndex = sLocation.IndexOf("+");
                        iIndex++;

                        var sData = "";

                        if (iEndIndex > 0)
                        {
                            sData = sLocation.Substring(0, iEndIndex);
                            sLocation = sLocation.Substring(iEndIndex + 1);
                        }
                        else
                        {
                            sData = sLocation;
                            sLocation = "";
                        }

                        // A group with "*" holds several monitors; each part contributes its name,
                        // its serial before the underscore and the two characters after the
                        // underscore as timing subkey index.
                        iEndIndex = sData.IndexOf("*");
                        var iResult = 0;

                        if (iEndIndex > 0)
                        {
                            do
                            {
                                // iLoopCount is not reset between groups, so once five entries
                                // have been parsed in total, each later group's inner loop stops
                                // after its first entry.
                                iLoopCount++;

                                tData[iResult].sName = sData.Substring(0, 7);
                                iEndIndex = sData.IndexOf("_");
                                if (iEndIndex > 0)
                                {
                                    tData[iResult].sSN = sData.Substring(7, iEndIndex - 7);
                                    tData[iResult].sIndex = sData.Substring(iEndIndex + 1, 2);
                                }

                                iEndIndex = sData.IndexOf("*");
                                if (iEndIndex > 0)
                                {
                                    sData = sData.Substring(iEndIndex + 1);
                                }
                                else
                                {
                                    sData = "";
                                }

                                iResult++;
                            }
                            while (sData.Length > 0 && iLoopCount < 5);
                        }
                        else
                        {
                            // A group without "*" is one monitor whose timing subkey is fixed at
                            // "00".
                            tData[0].sName = sData.Substring(0, 7);
                            tData[0].sIndex = "00";
                            iEndIndex = sData.IndexOf("_");
                            if (iEndIndex > 0)
                            {
                                tData[0].sSN = sData.Substring(7, iEndIndex - 7);
                            }

                            iResult = 1;
                        }

                        // Every entry in a group reads the same resolution subkey, so cloned
                        // monitors report the same resolution and position.
                        for (var i = 0; i <= iResult - 1; i++)
                        {
                            sSubSection = sRegKey + "\\0" + iIndex.ToString();

                            var sName = tData[i].sName;
                            var sSN = tData[i].sSN;

                            for (var m = 0; m <= Mon_count - 1; m++)
                            {
                                if (sName == goMon[m].EI_MonitorName && sSN == goMon[m].sSerial)
                                {
                                    // Convert.ToInt32 turns a missing resolution value (null) into
                                    // 0, so it is stored as "0" instead of throwing.
                                    goMon[m].sCurrentRes_Horiz = Convert.ToInt32(
                                            GetRegValue(regMonitor, sSubSection, "PrimSurfSize.cx")).ToString();
                                    goMon[m].sCurrentRes_Vert = Convert.ToInt32(
                                            GetRegValue(regMonitor, sSubSection, "PrimSurfSize.cy")).ToString();
                                    goMon[m].sColorBasis = GetRegValue(regMonitor, sSubSection, "ColorBasis")
                                        .ToString();
                                    goMon[m].sPixelFormat = GetRegValue(regMonitor, sSubSection, "PixelFormat")
                                        .ToString();
                                    goMon[m].sStride = GetRegValue(regMonitor, sSubSection, "Stride")
                                        .ToString();
                                    goMon[m].sPosition_Horiz = GetRegValue(regMonitor, sSubSection, "Position.cx")
                                        .ToString();
                                    goMon[m].sPosition_Vert = GetRegValue(regMonitor, sSubSection, "Position.cy")
                                        .ToString();

                                    // Missing timing values are skipped here so the resolution
                                    // values already stored for this monitor are kept.
                                    try
                                    {
                                        goMon[m].sFlags = GetRegValue(
                                                regMonitor, sSubSection + "\\" + tData[i].sIndex, "Flags").ToString();
                                        goMon[m].sPixelRate = GetRegValue(
                                                regMonitor, sSubSection + "\\" + tData[i].sIndex, "PixelRate").ToString();
                                        goMon[m].sRotation = GetRegValue(
                                                regMonitor, sSubSection + "\\" + tData[i].sIndex, "Rotation").ToString();
                                        goMon[m].sScaling = GetRegValue(
                                                regMonitor, sSubSection + "\\" + tData[i].sIndex, "Scaling").ToString();
                                        goMon[m].sVideoStandard = GetRegValue(
                                                regMonitor, sSubSection + "\\" + tData[i].sIndex, "VideoStandard").ToString();
                                    }
                                    catch
                                    {
                                        // ignored
                                    }

                                    goMon[m].sSerial = tData[i].sSN;

                                    // A monitor at position 0,0 is marked primary; any other
                                    // position is not.
                                    if (goMon[m].sPosition_Vert == "0"
                                        && goMon[m].sPosition_Horiz == "0")
                                    {
                                        goMon[m].bPrimary = true;
                                    }
                                    else
                                    {
                                        goMon[m].bPrimary = false;
                                    }

                                    // Every monitor in a group of more than one entry is marked
                                    // cloned.
                                    if (iResult > 1)
                                    {
                                        goMon[m].bCloned = true;
                                    }
                                    else
                                    {
                                        goMon[m].bCloned = false;
                                    }

                                    break;
                                }
                            }
                        }
                    }
                    while (sLocation.Length > 0);
                }
                else if (Mon_count == sActiveKeyCount)
                {
                    if (MonitorUtils.VerboseLogging)
                    {
                        Logger.AddLine("Get Resolution- monitors = mon_count");
                    }

                    // iIndex starts at -1 and sSubSection ends in "\0", so the first match reads
                    // "\00", the next "\01", each with timing values one level lower in "\00".
                    iIndex = -1;
                    sSubSection = sRegKey + "\\0";

                    if (sLocation.Length > 0)
                    {
                        do
                        {
                            iLoopCount++;

                            // Entries in this layout are separated by "+", and each is parsed as
                            // seven characters of name and the serial up to the underscore.
                            var iEndIndex = sLocation.IndexOf("_");
                            var sName = sLocation.Substring(0, 7);
                            var sReg = sLocation.Substring(7, iEndIndex - 7);

                            Logger.AddLine("sSerial: " + sReg);

                            for (var m = 0; m <= Mon_count - 1; m++)
                            {
                                if (sName == goMon[m].EI_MonitorName && sReg == goMon[m].sSerial)
                                {
                                    // iIndex only advances on a match, so unmatched entries do not
                                    // consume a subkey number.
                                    iIndex++;
                                    sSubSection += iIndex.ToString();

                                    goMon[m].sCurrentRes_Horiz = GetRegValue(regMonitor, sSubSection, "PrimSurfSize.cx")
                                        .ToString();
                                    goMon[m].sCurrentRes_Vert = GetRegValue(regMonitor, sSubSection, "PrimSurfSize.cy")
                                        .ToString();
                                    goMon[m].sColorBasis = GetRegValue(regMonitor, sSubSection, "ColorBasis")
                                        .ToString();
                                    goMon[m].sPixelFormat = GetRegValue(regMonitor, sSubSection, "PixelFormat")
                                        .ToString();
                                    goMon[m].sStride = GetRegValue(regMonitor, sSubSection, "Stride")
                                        .ToString();
                                    goMon[m].sPosition_Horiz = GetRegValue(regMonitor, sSubSection, "Position.cx")
                                        .ToString();
                                    goMon[m].sPosition_Vert = GetRegValue(regMonitor, sSubSection, "Position.cy")
                                        .ToString();

                                    goMon[m].sFlags = GetRegValue(regMonitor, sSubSection + "\\00", "Flags")
                                        .ToString();
                                    goMon[m].sPixelRate = GetRegValue(regMonitor, sSubSection + "\\00", "PixelRate")
                                        .ToString();
                                    goMon[m].sRotation = GetRegValue(regMonitor, sSubSection + "\\00", "Rotation")
                                        .ToString();
                                    goMon[m].sScaling = GetRegValue(regMonitor, sSubSection + "\\00", "Scaling")
                                        .ToString();
                                    goMon[m].sVideoStandard = GetRegValue(
                                            regMonitor, sSubSection + "\\00", "VideoStandard").ToString();
                                    goMon[m].sSerial = sReg;

                                    if (goMon[m].sPosition_Vert == "0" && goMon[m].sPosition_Horiz == "0")
                                    {
                                        goMon[m].bPrimary = true;
                                    }
                                    else
                                    {
                                        goMon[m].bPrimary = false;
                                    }

                                    goMon[m].bCloned = false;

                                    // sLocation advances only inside a match; if no row matches,
                                    // the same entry is parsed again on the next pass until
                                    // iLoopCount reaches five.
                                    iEndIndex = sLocation.IndexOf("+");
                                    if (iEndIndex > 0)
                                    {
                                        sLocation = sLocation.Substring(iEndIndex + 1);
                                    }
                                    else
                                    {
                                        sLocation = "";
                                    }

                                    // Removes the digit appended above so the next match appends
                                    // its own.
                                    sSubSection = sSubSection.Substring(0, sSubSection.Length - 1);
                                    break;
                                }
                            }
                        }
                        while (sLocation.Length > 0 && iLoopCount < 5);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.AddLine("Error in GetResolution: " + ex.Message, 3);
            }
        } // GetResolution

        /// <summary>
        /// Maps the string form of a VideoOutputTechnology value to a label; any value not listed
        /// returns "Error". sType is not changed.
        /// </summary>
        private static string GetVideoType(ref string sType)
        {
            switch (sType)
            {
                case "-2":
                    return "Uninitialized";
                case "-1":
                    return "Other";
                case "0":
                    return "HD15 (VGA) connector";
                case "1":
                    return "S-video connector";
                case "2":
                    return "Composite video connectors";
                case "3":
                    return "Component video connectors";
                case "4":
                    return "Digital Video Interface (DVI) connector";
                case "5":
                    return "High-Definition Multimedia Interface (HDMI) connector";
                case "6":
                    return
                        "Low Voltage Differential Swing (LVDS) or Mobile Industry Processor Interface (MIPI) Digital Serial Interface (DSI) connector";
                case "8":
                    return "D-Jpn connector";
                case "9":
                    return "SDI connector";
                case "10":
                    return "External display port";
                case "11":
                    return "Embedded display port";
                case "12":
                    return "Unified Display Interface (UDI)";
                case "13":
                    return "Embedded UDI";
                case "14":
                    return "Dongle cable that supports SDTV";
                case "15":
                    return "Wireless displays (Miracast)";
                case "2147483648":
                    return "Internal";
                case "4294967295":
                    return "Virtual Monitor";
                default:
                    return "Error";
            }
        }

        /// <summary>
        /// Builds rows from the Monitor service's Enum key in the registry: its Count value gives
        /// the number of entries, and each numbered value holds a three-part device path split like
        /// a WMI InstanceName. Resolutions are then filled by ReadResolutionDataForVM; if Count
        /// cannot be read, ReadResolution2ForVM is tried instead.
        /// </summary>
        private static void GetDisplayInfoIfVM()
        {
            var sRegString = "System\\CurrentControlSet\\Services\\Monitor\\Enum";
            int iCount;
            var iStartIndex = 0;
            var iMon = 0;
            string sDevicename = null;
            string sPNPID = null;

            Logger.AddLine("Reading Display information for VM.");

            try
            {
                // A missing Enum key or Count value throws here, which is what routes control to
                // the second VM method.
                iCount = Convert.ToInt32(GetRegValue(Registry.LocalMachine, sRegString, "Count"));

                if (iCount > 0)
                {
                    for (iMon = 0; iMon <= iCount - 1; iMon++)
                    {
                        // Values are named "0", "1" and so on, matching the loop index.
                        sDevicename = GetRegValue(Registry.LocalMachine, sRegString, iMon.ToString()).ToString();

                        // For "A\NAME\INST" this gives device name "NAME" and PNPID "INST", with
                        // nothing trimmed from the PNPID.
                        iStartIndex = sDevicename.IndexOf("\\");
                        sDevicename = sDevicename.Substring(iStartIndex + 1);
                        iStartIndex = sDevicename.IndexOf("\\");
                        sPNPID = sDevicename.Substring(iStartIndex + 1);
                        sDevicename = sDevicename.Substring(0, iStartIndex);

                        // goMon is resized to iMon + 1 on each pass, so its length and Mon_count
                        // track the number of entries read.
                        Array.Resize(ref goMon, iMon + 1);
                        goMon[iMon].EI_MonitorName = sDevicename;
                        goMon[iMon].sPNPID = sPNPID;

                        goMon[iMon].sCurrentRes_Horiz = "0";
                        goMon[iMon].sCurrentRes_Vert = "0";
                        goMon[iMon].sMIRFlags = "2";

                        SetDefaults(iMon);
                        Mon_count = iMon + 1;
                    }
                }

                // Its own try keeps the rows just built when resolution reading fails, and keeps
                // the second VM method from running in that case.
                try
                {
                    ReadResolutionDataForVM();
                }
                catch (Exception ex)
                {
                    Logger.AddLine("Error in ReadResolutionDataForVM: " + ex.Message, 2);
                }
            }
            catch (Exception ex)
            {
                // Failures after rows were built also land here, in which case
                // ReadResolution2ForVM may replace them with a single row.
                Logger.AddLine("Count in Monitor key doesn't exist. Trying method 2 for VM. " + ex.Message, 2);
                ReadResolution2ForVM();
            }
        } // getDisplayInfoifVM

        /// <summary>
        /// Looks for a "Default_Monitor" key under Enum\display, takes the first instance subkey
        /// that has a "Control" subkey as PNPID, follows its Driver value to the Control\Class key
        /// and reads MaxResolution into a single goMon row.
        /// </summary>
        private static void ReadResolution2ForVM()
        {
            var bFound = false;
            string sLocationOne = null;
            string sGUID = null;
            string sKey = null;
            var iStartIndex = 0;
            var sValue = "";
            var sPNPID = "";

            Logger.AddLine("Reading Resolution2 information for VM.");
            // Only the subkey named exactly "Default_Monitor" is examined; goMon is left unchanged
            // when it is absent.
            foreach (var s in GetRegSubKeyNames(Registry.LocalMachine, "SYSTEM\\CurrentControlSet\\Enum\\display"))
            {
                if (s == "Default_Monitor")
                {
                    var sArray = GetRegSubKeyNames(
                        Registry.LocalMachine, "SYSTEM\\CurrentControlSet\\Enum\\display\\" + s);

                    foreach (var t in sArray)
                    {
                        // The break only leaves this inner loop, so when several instances have a
                        // "Control" subkey the last one scanned wins.
                        foreach (var str in GetRegSubKeyNames(
                                    Registry.LocalMachine, "SYSTEM\\CurrentControlSet\\Enum\\display\\" + s + "\\" + t))
                        {
                            if (str == "Control")
                            {
                                bFound = true;
                                sPNPID = t;
                                Logger.AddLine("PNPID: " + sPNPID);
                                break;
                            }
                        }
                    }

                    if (bFound)
                    {
                        sLocationOne = "SYSTEM\\CurrentControlSet\\Enum\\display\\" + s + "\\" + sPNPID;

                        // Driver holds "<class GUID>\<instance>", split at the first backslash
                        // into the class and the key under Control\Class.
                        var sReg = (string)GetRegValue(Registry.LocalMachine, sLocationOne, "Driver");
                        iStartIndex = sReg.IndexOf("\\");

                        sGUID = sReg.Substring(0, iStartIndex);
                        sKey = sReg.Substring(iStartIndex + 1);

                        Logger.AddLine("GUID: " + sGUID);
                        Logger.AddLine("Key: " + sKey);

                        sLocationOne = "SYSTEM\\CurrentControlSet\\Control\\Class\\" + sGUID + "\\" + sKey;

                        try 
                        {
                            sValue = (string)GetRegValue(Registry.LocalMachine, sLocationOne, "MaxResolution");
                            iStartIndex = sValue.IndexOf(",");

                            // Exactly one row is built; SetDefaults runs before the resolution is
                            // stored because it would reset the resolution to "0".
                            Array.Resize(ref goMon, 1);
                            goMon[0].EI_MonitorName = "Default_Monitor";
                            goMon[0].sPNPID = sPNPID;
                            goMon[0].sMIRFlags = "2";

                            SetDefaults(0);
                            Mon_count = 1;

                            // MaxResolution is "<width>,<height>"; the width ends at the comma,
                            // so "1024,768" gives width "1024" and height "768". No comma throws
                            // into the catch.
                            goMon[0].sCurrentRes_Horiz = sValue.Substring(0, iStartIndex);
                            goMon[0].sCurrentRes_Vert = sValue.Substring(iStartIndex + 1);

                            Logger.AddLine("Resolution is: " + goMon[0].sCurrentRes_Horiz + "," + goMon[0].sCurrentRes_Vert);
                        }
                        catch (Exception)
                        {
                            // Without a MaxResolution value the row is still built, with
                            // resolution "0" by "0".
                            Logger.AddLine("Resolution does not exist for " + s + ". Adding default info.", 2);
                            Array.Resize(ref goMon, 1);
                            goMon[0].EI_MonitorName = "Default_Monitor";
                            goMon[0].sPNPID = sPNPID;
                            goMon[0].sMIRFlags = "2";

                            SetDefaults(0);
                            Mon_count = 1;

                            goMon[0].sCurrentRes_Horiz = "0";
                            goMon[0].sCurrentRes_Vert = "0";
                            // Both continue and the break below act on the outer loop; since only
                            // one name can equal "Default_Monitor", the row built here is the
                            // result.
                            continue;//try again with next folder
                        }

                        break;
                    }
                }
            }
        } // ReadResolution2ForVM

        /// <summary>
        /// For each goMon row whose name and PNPID match a subkey under Enum\display, follows the
        /// Driver value to the Control\Class key and stores its MaxResolution as the row's width
        /// and height; rows without a match keep resolution "0".
        /// </summary>
        private static void ReadResolutionDataForVM()
        {
            string sLocationOne = null;
            string sGUID = null;
            string sKey = null;
            var iStartIndex = 0;
            var sValue = "";
            var iCount = 0;

            Logger.AddLine("Reading Resolution information for VM.");

            foreach (var s in GetRegSubKeyNames(Registry.LocalMachine, "SYSTEM\\CurrentControlSet\\Enum\\display"))
            {
                iCount = 0;
                // Compares each display subkey with every row, so one subkey can update several
                // rows that share a name.
                for (iCount = 0; iCount <= Mon_count - 1; iCount++)
                {
                    if (s == goMon[iCount].EI_MonitorName)
                    {
                        foreach (var str in GetRegSubKeyNames(
                            Registry.LocalMachine, "SYSTEM\\CurrentControlSet\\Enum\\display\\" + s))
                        {
                            // PNPIDs are compared untrimmed, matching how GetDisplayInfoIfVM
                            // stored them.
                            if (str == goMon[iCount].sPNPID)
                            {
                                sLocationOne = "SYSTEM\\CurrentControlSet\\Enum\\display\\" + s + "\\" + str;

                                // A missing Driver value gives null and IndexOf throws, which
                                // ReadResolutionDataForVM does not catch; the caller in
                                // GetDisplayInfoIfVM logs it.
                                var sReg = (string)GetRegValue(Registry.LocalMachine, sLocationOne, "Driver");
                                iStartIndex = sReg.IndexOf("\\");

                                sGUID = sReg.Substring(0, iStartIndex);
                                sKey = sReg.Substring(iStartIndex + 1);

                                Logger.AddLine("GUID: " + sGUID);
                                Logger.AddLine("Key: " + sKey);

                                sLocationOne = "SYSTEM\\CurrentControlSet\\Control\\Class\\" + sGUID + "\\"
                                    + sKey;
                                try
                                {
                                    // A missing or comma-less MaxResolution is caught just for
                                    // this row, leaving its resolution at "0".
                                    sValue = (string)GetRegValue(Registry.LocalMachine, sLocationOne, "MaxResolution");
                                    iStartIndex = sValue.IndexOf(",");

                                    // Same MaxResolution parsing as ReadResolution2ForVM, with the
                                    // width also ending at the comma.
                                    goMon[iCount].sCurrentRes_Horiz = sValue.Substring(0, iStartIndex);
                                    goMon[iCount].sCurrentRes_Vert = sValue.Substring(iStartIndex + 1);
                                    Logger.AddLine("Resolution is: " + goMon[iCount].sCurrentRes_Horiz
                                        + "," + goMon[iCount].sCurrentRes_Vert);
                                }
                                catch (Exception)
                                {
                                    Logger.AddLine("Resolution doesn't exist for " + s, 2);
                                }
                            }
                        }
                    }
                }
            }
        } // ReadResolutionDataForVM

        /// <summary>
        /// Opens the subkey, reads one value and closes the key again. A missing subkey throws
        /// NullReferenceException, as reading it through an unclosed key did.
        /// </summary>
        private static object GetRegValue(RegistryKey baseKey, string sSubKey, string sName)
        {
            using (var regKey = baseKey.OpenSubKey(sSubKey))
            {
                // GetValue returns null for a missing value name, so callers that call ToString on
                // the result throw, while Convert calls turn it into 0.
                return regKey.GetValue(sName);
            }
        }

        /// <summary>
        /// Opens the subkey, lists its subkey names and closes the key again.
        /// </summary>
        private static string[] GetRegSubKeyNames(RegistryKey baseKey, string sSubKey)
        {
            using (var regKey = baseKey.OpenSubKey(sSubKey))
            {
                return regKey.GetSubKeyNames();
            }
        }

        /// <summary>
        /// Builds a CIM DATETIME string from local time and the current UTC offset in minutes; on
        /// any error the fixed fallback text is returned.
        /// </summary>
        private static string CreateWMIDate()
        {
            var sWMIDate = "Jan. 1, 1980";

            if (MonitorUtils.VerboseLogging)
            {
                Logger.AddLine("Creating WMI date");
            }

            try
            {
                // This code gets the current UTC offset from the computer time
                // for use when creating the WMI datetime stamp value during
                // Instance Creation
                var timeZone = TimeZone.CurrentTimeZone;
                // Round-trips the current time through its culture string, which drops fractions
                // of a second before hour, minute and second are read.
                var dtCurrent = Convert.ToDateTime(DateTime.Now.ToString());
                var tsMinutes = timeZone.GetUtcOffset(dtCurrent);
                var dMinutes = tsMinutes.TotalMinutes;
                var sOffset = dMinutes.ToString();

                if (MonitorUtils.VerboseLogging)
                {
                    Logger.AddLine("WMI date offset" + sOffset);
                }

                // Formats the offset in minutes as a sign and three digits, e.g. "-300" or "+060".
                sOffset = (dMinutes < 0 ? "-" : "+") + Math.Abs(dMinutes).ToString("000");

                // Year, month and day come from DateTime.Today, while hour, minute and second come
                // from dtCurrent.
                var year = DateTime.Today.Year;
                var month = DateTime.Today.Month.ToString();

                if (MonitorUtils.VerboseLogging)
                {
                    Logger.AddLine("WMI Month" + month);
                }

                if (month.Length == 1)
                {
                    month = "0" + month;
                }

                var day = DateTime.Today.Day.ToString();
                if (day.Length == 1)
                {
                    day = "0" + day;
                }

                var hour = dtCurrent.Hour.ToString();
                if (hour.Length == 1)
                {
                    hour = "0" + hour;
                }

                var minute = dtCurrent.Minute.ToString();
                if (minute.Length == 1)
                {
                    minute = "0" + minute;
                }

                var second = dtCurrent.Second.ToString();
                if (second.Length == 1)
                {
                    second = "0" + second;
                }

                // Layout is four-digit year, then two digits each for month, day, hour, minute and
                // second, six zero microseconds and the signed three-digit offset, 25 characters
                // in all.
                sWMIDate = year + month + day + hour + minute + second + ".000000" + sOffset;
            }
            catch (Exception ex)
            {
                Logger.AddLine($"Error Handle Triggared in frmDisplay.CreateWMIDate: {ex.Message}", 3);
            }

            return sWMIDate;
        }

        /// <summary>
        /// Resets display fields of row iIndex to "0", "n/a" or "Unknown" and stamps the date;
        /// name, PNPID, serial and MIRFlags are left as they are, so callers may set those before
        /// calling it and must set resolution afterwards.
        /// </summary>
        private static void SetDefaults(int iIndex)
        {
            Logger.AddLine("Setting Defaults");
            goMon[iIndex].bCloned = false;
            goMon[iIndex].bPrimary = false;
            goMon[iIndex].sColorBasis = "n/a";
            goMon[iIndex].sCurrentRes_Horiz = "0";
            goMon[iIndex].sCurrentRes_Vert = "0";
            goMon[iIndex].sFlags = "0";
            goMon[iIndex].sPixelFormat = "n/a";
            goMon[iIndex].sPixelRate = "n/a";
            goMon[iIndex].sPosition_Horiz = "0";
            goMon[iIndex].sPosition_Vert = "0";
            goMon[iIndex].sRotation = "0";
            goMon[iIndex].sScaling = "n/a";
            goMon[iIndex].sStride = "n/a";
            goMon[iIndex].sVideoOutput = "Unknown";
            goMon[iIndex].sVideoStandard = "n/a";
            goMon[iIndex].sDateChecked = CreateWMIDate();

            Logger.AddLine("Setting Defaults");
        }

        /// <summary>
        /// Records this run under the EI instances key in the 32-bit view of HKEY_LOCAL_MACHINE,
        /// creating the instances key and the class subkey when absent; failures are logged and not
        /// rethrown.
        /// </summary>
        public static void CreateRegistryEntry()
        {
            try
            {
                using (var shkeyLocal =
                    RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                {
                    if (shkeyLocal != null)
                    {
                        // Create the instances key. If the key already exists, it remains unchanged.
                        using (var shkeyEIInstances =
                            shkeyLocal.CreateSubKey(WmiGlobals.EIInstancesRegKey, true))
                        {
                            if (shkeyEIInstances != null)
                            {
                                // Create the key for this class. If the key already exists, it remains unchanged.
                                using (
                                    var shkeyResKey =
                                        shkeyEIInstances.CreateSubKey(
                                            MonitorUtils.MonitorResolutionClassName,
                                            true))
                                {
                                    if (shkeyResKey != null)
                                    {
                                        shkeyResKey.SetValue("Enabled", "true");
                                        // Environment.ExitCode is the process exit code at this
                                        // moment, stored as a string.
                                        shkeyResKey.SetValue("Error", Environment.ExitCode.ToString());
                                        // A DateTime is not a registry value type, so SetValue
                                        // stores its string form.
                                        shkeyResKey.SetValue("LastRunDate", DateTime.Now);
                                        shkeyResKey.SetValue("LastUser", Logger.CurrentUser);
                                        shkeyResKey.SetValue("EIVersion", Logger.Version);
                                        shkeyResKey.SetValue("License", MonitorUtils.MonitorResolutionClassName);
                                        shkeyResKey.SetValue("LogFileLocation", Logger.LogFile);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.AddLine($"Error when creating registry keys for EI_Monitor_CRes: {ex.Message}", 3);
            }
        }

        /// <summary>
        /// Replaces the table with one row whose text fields read "License Key Expired" and whose
        /// numeric-style fields are "0"; Mon_count is set to 1 so the enumerator emits this row
        /// instead of its own defaults.
        /// </summary>
        public static void AddExpiredData()
        {
            try
            {
                Mon_count = 1; //need to signify that there is a record available

                // The array length becomes 2, but only index 0 is filled and only index 0 is below
                // Mon_count.
                Array.Resize(ref goMon, Mon_count + 1);
                goMon[0].bCloned = Convert.ToBoolean("False");
                goMon[0].bPrimary = Convert.ToBoolean("False");
                goMon[0].EI_MonitorName = "License Key Expired";
                goMon[0].sColorBasis = "License Key Expired";
                goMon[0].sCurrentRes_Horiz = "License Key Expired";
                goMon[0].sCurrentRes_Vert = "License Key Expired";
                goMon[0].sDateChecked = "License Key Expired";
                goMon[0].sFlags = "License Key Expired";
                goMon[0].sMIRFlags = "License Key Expired";
                goMon[0].sPixelFormat = "License Key Expired";
                goMon[0].sPixelRate = "0";
                goMon[0].sPNPID = "0";
                goMon[0].sPosition_Horiz = "0";
                goMon[0].sPosition_Vert = "0";
                goMon[0].sRotation = "0";
                goMon[0].sScaling = "0";
                goMon[0].sSerial = "License Key Expired";
                goMon[0].sStride = "License Key Expired";
                goMon[0].sVideoOutput = "License Key Expired";
                goMon[0].sVideoStandard = "License Key Expired";
            }
            catch (Exception ex)
            {
                Logger.AddLine($"Error Handle Triggared in AddExpiredData: {ex.Message}", 3);
            }
        }

        /// <summary>
        /// Same shape as AddExpiredData with the text "License Key Invalid"; here the serial is "0"
        /// and the pixel rate holds the text.
        /// </summary>
        public static void AddInvalidLKData()
        {
            try
            {
                Mon_count = 1; //need to signify that there is a record available

                Array.Resize(ref goMon, Mon_count + 1);
                goMon[0].EI_MonitorName = "License Key Invalid";
                goMon[0].sColorBasis = "License Key Invalid";
                goMon[0].sCurrentRes_Horiz = "License Key Invalid";
                goMon[0].sCurrentRes_Vert = "License Key Invalid";
                goMon[0].sDateChecked = "License Key Invalid";
                goMon[0].sFlags = "License Key Invalid";
                goMon[0].sMIRFlags = "License Key Invalid";
                goMon[0].sPixelFormat = "License Key Invalid";
                goMon[0].sPixelRate = "License Key Invalid";
                goMon[0].sPNPID = "0";
                goMon[0].sPosition_Horiz = "0";
                goMon[0].sPosition_Vert = "0";
                goMon[0].sRotation = "0";
                goMon[0].sScaling = "0";
                goMon[0].sSerial = "0";
                goMon[0].sStride = "License Key Invalid";
                goMon[0].bCloned = Convert.ToBoolean("False");
                goMon[0].bPrimary = Convert.ToBoolean("False");
                goMon[0].sVideoOutput = "License Key Invalid";
                goMon[0].sVideoStandard = "License Key Invalid";
            }
            catch (Exception ex)
            {
                Logger.AddLine($"Error Handle Triggared in AddInvalidData: {ex.Message}", 3);
            }
        }
    }
}
