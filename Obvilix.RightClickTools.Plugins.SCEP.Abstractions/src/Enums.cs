namespace Obvilix.RightClickTools.Plugins.SCEP.Abstractions
{
    using System.ComponentModel.DataAnnotations;

    #region Scan
    /// <summary>
    /// Scan Types available for Microsoft Defender Antivirus
    /// </summary>
    public enum ScanType : uint
    {
        Default,
        Quick,
        Full,
        [Display(Name = "File and Directory Custom")]
        FileCustom,
        // names the console (Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity) uses
        QuickScan = Quick,
        FullScan = Full
    }
    #endregion

    #region Exclusion
    public enum ExclusionType
    {
        Path,
        Process,
        Extension,
        TemporaryPath,
        IpAddress
    }
    #endregion
}
