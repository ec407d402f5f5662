/*
 * Carries one machine's recovery key details, key and volume identifiers as strings, plus an error
 * message field.
 */
namespace Plugin.Device.Security.ConfigMgrBitlockerKeys
{
    internal class RecoveryKeys
    {
        public string MachineName { get; set; }
        public string MachineId { get; set; }
        public string RecoveryKey { get; set; }
        public string RecoveryKeyId { get; set; }
        public string VolumeTypeId { get; set; }
        public string Error { get; set; }
    }
}
