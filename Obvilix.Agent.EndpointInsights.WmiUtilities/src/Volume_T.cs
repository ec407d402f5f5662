/*
 * Holds one volume record. Capacity and FreeSpace are ulong and start at 0, the boot and system
 * flags start as "False", and text fields start as the placeholder.
 */
namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    public class Volume_T : EI_T
    {
        public static readonly string[] __keys = { "Caption", "DeviceID" };
        public string BootVolume;
        public ulong Capacity;
        public string Caption;
        public string DeviceID;
        public string DriveLetter;
        public string DriveType;
        public ulong FreeSpace;
        public string Label;
        public string SerialNumber;
        public string SystemVolume;

        public Volume_T() : base()
        {
            BootVolume = false.ToString();
            // The two sizes default to 0 rather than a placeholder, so an unset size reads the
            // same as zero.
            Capacity = 0;
            Caption = WmiGlobals.strNotAvailable;
            DeviceID = WmiGlobals.strNotAvailable;
            DriveLetter = WmiGlobals.strNotAvailable;
            DriveType = WmiGlobals.strNotAvailable;
            FreeSpace = 0;
            Label = WmiGlobals.strNotAvailable;
            SerialNumber = WmiGlobals.strNotAvailable;
            SystemVolume = false.ToString();
        }
    }
}
