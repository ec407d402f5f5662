namespace Obvilix.RightClickTools.ConsoleExtension.Node.BitLockerScan
{
    /// <summary>
    /// One encryptable volume of a device on the BitLocker Compliance dashboard.
    /// </summary>
    public class BitLockerDevice
    {
        public string ComputerName { get; set; }

        public string Domain { get; set; }

        public uint? ResourceID { get; set; }

        public string DriveLetter { get; set; }

        public BitlockerCompliance Compliance { get; set; }

        public string ConversionStatus { get; set; }

        public string EncryptionMethod { get; set; }

        /// <summary>Where the device's recovery keys are stored (here: ConfigMgr).</summary>
        public BitLockerLocations KeyLocations { get; set; }
    }
}
