/*
 * Holds a volume's optional drive letter and device ID, and whether it is NTFS.
 */
namespace Obvilix.KioskManager.Plugins.UnifiedWriteFilter
{
    public class Volume
    {
        public string? DriveLetter { get; set; }
        public string? DeviceID { get; set; }
        public bool IsNTFS { get; set; }
    }
}
