using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Client Operation Status and Details
    /// </summary>
    [DataContract]
    public class SMS_ClientOperationStatus : IObvilixPluginResult
    {
        /// <summary>
        /// The Collection ID the operation is targeted at
        /// </summary>
        [DataMember]
        public string CollectionID { get; set; }

        /// <summary>
        /// Number of Clients Completed
        /// </summary>
        [DataMember]
        public uint? CompletedClients { get; set; }

        /// <summary>
        /// Created By
        /// </summary>
        [DataMember]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Number of Clients Failed
        /// </summary>
        [DataMember]
        public uint? FailedClients { get; set; }

        /// <summary>
        /// ID of the Operation
        /// </summary>
        [DataMember]
        public uint? ID { get; set; }

        /// <summary>
        /// Determines if the operation is currently active
        /// </summary>
        [DataMember]
        public uint? IsExpired { get; set; }

        /// <summary>
        /// Time of the last Summary on this Operation
        /// </summary>
        [DataMember]
        public DateTime? LastSummaryTime { get; set; }

        /// <summary>
        /// Number of Offline Clients
        /// </summary>
        [DataMember]
        public uint? OfflineClients { get; set; }

        /// <summary>
        /// Object ID that the primary operation is targeting
        /// </summary>
        [DataMember]
        public string PrimaryActionTargetObjectID { get; set; }

        /// <summary>
        /// Name of the Object that the primary operation is targeting
        /// </summary>
        [DataMember]
        public string PrimaryActionTargetObjectName { get; set; }

        /// <summary>
        /// Object Type that the primary operation is targeting
        /// </summary>
        [DataMember]
        public PrimaryActionTargetObjectType? PrimaryActionTargetObjectType { get; set; }

        /// <summary>
        /// Primary Operation Type
        /// </summary>
        [DataMember]
        public PrimaryActionType? PrimaryActionType { get; set; }

        /// <summary>
        /// The priority of the Operation
        /// </summary>
        [DataMember]
        public uint? Priority { get; set; }

        /// <summary>
        /// The time the operation was first requested
        /// </summary>
        [DataMember]
        public DateTime? RequestedTime { get; set; }

        /// <summary>
        /// Current State of the Operation
        /// </summary>
        [DataMember]
        public ClientOperationState? State { get; set; }

        /// <summary>
        /// Name of the Targeted Collection
        /// </summary>
        [DataMember]
        public string TargetCollectionName { get; set; }

        /// <summary>
        /// Timestamp of the last update
        /// </summary>
        [DataMember]
        public DateTime? TimeLastUpdated { get; set; }

        /// <summary>
        /// Total Client Count
        /// </summary>
        [DataMember]
        public uint? TotalClients { get; set; }

        /// <summary>
        /// Operation Type
        /// </summary>
        [DataMember]
        public uint? Type { get; set; }

        /// <summary>
        /// Unique ID of the Operation
        /// </summary>
        [DataMember]
        public string UniqueID { get; set; }

        /// <summary>
        /// Number of Clients Unknown
        /// </summary>
        [DataMember]
        public uint? UnknownClients { get; set; }
    }
}
