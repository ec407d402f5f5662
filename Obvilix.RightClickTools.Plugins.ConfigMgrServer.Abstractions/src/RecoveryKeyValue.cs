using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// The AdminService answer to GetRecoveryKey: the recovery key of one key ID.
    /// </summary>
    [DataContract]
    public class RecoveryKeyValue
    {
        [DataMember]
        public string RecoveryKey { get; set; }
        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
