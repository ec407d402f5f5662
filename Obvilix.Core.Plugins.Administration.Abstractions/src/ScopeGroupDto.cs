/*
 * Defines a scope-group record and two enums. The class holds only data-contract members and
 * implements IObvilixPluginResult, so plugins can return it as a result.
 */
using System;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.Plugins.Administration.Abstractions
{
    [DataContract]
    public class ScopeGroupDto : IObvilixPluginResult
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public Guid AdObjectGuid { get; set; }

        [DataMember]
        public ScopeGroupType ScopeGroupType { get; set; }

        /// <summary>
        /// Nullable, so an unset interval serializes as null rather than zero.
        /// </summary>
        [DataMember]
        public int? CacheIntervalMinutes { get; set; }

        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public string SmsProvider { get; set; }

        [DataMember]
        public string SiteCode { get; set; }

        [DataMember]
        public string CollectionID { get; set; }

        [DataMember]
        public string Group { get; set; }
        
        [DataMember]
        public string OU { get; set; }

        [DataMember]
        public DateTime? Expiration { get; set; }

        [DataMember]
        public bool Populated { get; set; }
        
        [DataMember]
        public string EvaluationTime { get; set; }
        
        [DataMember]
        public ScopeGroupPurpose ScopeGroupPurpose { get; set; }
    }

    /// <summary>
    /// Each value is a separate bit, so purposes combine: Route | UserRole gives 12. No member is
    /// zero, so a default value of 0 matches no named purpose.
    /// </summary>
    [Flags]
    public enum ScopeGroupPurpose
    {
        Unknown = 1,
        All = 2,
        Route = 4,
        UserRole = 8,
    }

    public enum ScopeGroupType
    {
        /// <summary>
        /// As the zero member, All is what a new ScopeGroupDto holds until ScopeGroupType is
        /// assigned.
        /// </summary>
        All = 0,
        ActiveDirectoryDomain = 1,
        ActiveDirectoryOU = 2,
        ActiveDirectoryGroup = 3,
        ConfigMgrSite = 4,
        ConfigMgrDeviceCollection = 5,
        ConfigMgrUserCollection = 6,
    }
}
