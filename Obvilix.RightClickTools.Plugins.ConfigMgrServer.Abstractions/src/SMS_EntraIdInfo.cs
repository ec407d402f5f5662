using Obvilix.Core.Plugins.Base.Abstractions;

using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    ///     Represents Entra ID device (join) information, including tenant, device ID, and resource ID.
    /// </summary>
    [DataContract]
    public class SMS_EntraIdInfo : IObvilixPluginResult
    {
        /// <summary>
        ///     Represents device unique ID in the AAD (Azure Active Directory) tenant.
        /// </summary>
        [DataMember]
        public Guid AADDeviceID { get; set; }

        /// <summary>
        ///     Represents the Azure Active Directory tenant unique ID.
        /// </summary>
        [DataMember]
        public Guid AADTenantID { get; set; }

        /// <summary>
        ///     Indicates the unique identifier for the resource.
        /// </summary>
        [DataMember]
        public int ResourceId { get; set; }
    }
}
