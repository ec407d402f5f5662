/*
 * Data-contract wrapper for one group's Guid, the item type GetDeviceGroupMemberships streams.
 */
using System;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.AzureActiveDirectory.Abstractions
{
    [DataContract]
    public class AzureAdGroupId
    {
        [DataMember]
        public Guid Id { get; set; }
    }
}
