using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// A BitLocker recovery key escrowed in ConfigMgr, read through the AdminService.
    /// </summary>
    [DataContract]
    public class BitLockerRecoveryKey : IObvilixPluginResult
    {
        [DataMember]
        public string ComputerName { get; set; }
        [DataMember]
        public string ResourceID { get; set; }
        [DataMember]
        public string RecoveryKeyId { get; set; }
        [DataMember]
        public string RecoveryKey { get; set; }
        [DataMember]
        public uint? VolumeTypeId { get; set; }
        [DataMember]
        public string Error { get; set; }
    }
}
