using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// The AdminService answer listing a device's BitLocker recovery key IDs (OData 'value' array).
    /// </summary>
    [DataContract]
    public class RecoveryKeyIds
    {
        [DataMember]
        public List<RecoveryKeyIdData> value { get; set; }
    }
}
