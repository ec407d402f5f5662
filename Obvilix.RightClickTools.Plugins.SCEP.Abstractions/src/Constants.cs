/*
 * Holds the shared string keys for the SCEP plugin: action names that IScepPlugin hands to its
 * DeviceAction attributes, and parameter or response labels.
 */
namespace Obvilix.RightClickTools.Plugins.SCEP.Abstractions
{
    /// <summary>
    /// Each value repeats its constant's name, and IScepPlugin uses these as DeviceAction names, so
    /// editing a value renames the exposed action.
    /// </summary>
    public static class Actions
    {
        public const string FullSCEPScan = "FullSCEPScan";
        public const string UpdateSCEPDefinitions = "UpdateSCEPDefinitions";
        public const string GatherSCEPLogs = "GatherSCEPLogs";
        public const string GetDefenderStatus = "GetDefenderStatus";
        public const string GetDefenderExclusions = "GetDefenderExclusions";
        public const string AddDefenderExclusion = "AddDefenderExclusion";
        public const string StartDefenderScan = "StartDefenderScan";
        public const string RemoveDefenderExclusion = "RemoveDefenderExclusion";
    }

    /// <summary>
    /// The response keys are readable labels with spaces, while Path, Type and ScanType equal the
    /// literal InputParameter names in IScepPlugin.
    /// </summary>
    public static class Parameters
    {
        public const string SCEPScanResponse = "SCEP Scan Response";
        public const string SCEPDefUpdResponse = "SCEP Definition Update Response";
        public const string SCEPLogsResponse = "Gather SCEP Logs Response";
        public const string SCEPLogsCopyResponse = "SCEP Logs Copy Response";
        public const string Path = "Path";
        public const string Type = "Type";
        public const string ScanType = "ScanType";
        public const string RegistryLocation = "RegistryLocation";
    }
}
