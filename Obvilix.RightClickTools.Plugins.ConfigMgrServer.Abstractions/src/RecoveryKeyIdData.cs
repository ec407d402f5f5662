using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// A BitLocker recovery key ID of a device, as the AdminService Device(ResourceID)/RecoveryKeys answers.
    /// </summary>
    [DataContract]
    public class RecoveryKeyIdData
    {
        [DataMember]
        public string RecoveryKeyId { get; set; }
        [DataMember]
        public uint? VolumeTypeId { get; set; }
        [DataMember]
        public DateTime? CreatedTime { get; set; }
    }
}
