/*
 * Carries one machine's recovery key and key identifier with a creation time including offset,
 * plus an error message.
 */
using System;

namespace Plugin.Device.Security.EntraIDBitlockerKeys
{
    public class RecoveryKeys
    {
        public string MachineName { get; set; }
        public string MachineId { get; set; }
        public string RecoveryKey { get; set; }
        public string RecoveryKeyId { get; set; }
        public DateTimeOffset CreatedDateTime { get; set; }
        public string Error { get; set; }
    }
}
