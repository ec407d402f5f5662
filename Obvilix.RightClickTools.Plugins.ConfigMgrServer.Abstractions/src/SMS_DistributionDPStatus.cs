using System;
using System.Runtime.Serialization;

using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    ///     Represents the status messages from a distribution point.
    /// </summary>
    [DataContract]
    public class SMS_DistributionDPStatus : IObvilixPluginResult
    {
        /// <summary>
        ///     An enum representing each <see cref="SMS_DPGroupDistributionStatusDetails.MessageSeverity" /> level represented within this object.
        /// </summary>
        public enum DpMessageSeverity : uint
        {
            /// <summary>
            ///     The operation succeeded.
            /// </summary>
            Success = 0x40000000,

            /// <summary>
            ///     The operation produced a warning.
            /// </summary>
            Warning = 0x80000000,

            /// <summary>
            ///     The operation failed.
            /// </summary>
            Error = 0xC0000000,
        }

        /// <summary>
        ///     An enum representing each <see cref="SMS_DPGroupDistributionStatusDetails.MessageState" /> level represented within this object.
        /// </summary>
        public enum DpMessageState : uint
        {
            /// <summary>
            ///     The operation succeeded.
            /// </summary>
            Success = 0x00000001,

            /// <summary>
            ///     The operation is or was in progress.
            /// </summary>
            InProgress = 0x00000002,

            /// <summary>
            ///     The operation failed.
            /// </summary>
            Error = 0x00000004,
        }

        /// <summary>
        ///     Represents the total number of package groups.
        /// </summary>
        [DataMember]
        public uint? GroupCount { get; set; }

        /// <summary>
        ///     Represents the status message ID associated with this status message.
        ///     Note that this value is redundant with MessageID, and can always be found through the expression: Id &gt;&gt; 32.
        /// </summary>
        [DataMember]
        public ulong? ID { get; set; }

        /// <summary>
        ///     Represents an instance of the "Process ID" parameter from the status message.
        /// </summary>
        [DataMember]
        public string Insstring1 { get; set; }

        [DataMember]
        public string Insstring10 { get; set; }

        /// <summary>
        ///     Represents an instance of the "Thread ID" parameter from the status message.
        /// </summary>
        [DataMember]
        public string Insstring2 { get; set; }

        /// <summary>
        ///     Represents an instance of the "Date/Time" parameter from the status message.
        /// </summary>
        [DataMember]
        public string Insstring3 { get; set; }

        /// <summary>
        ///     Represents an instance of the "Client Access Point Name" parameter from the status message.
        /// </summary>
        [DataMember]
        public string Insstring4 { get; set; }

        /// <summary>
        ///     Represents an instance of the "Secondary SiteName" parameter from the status message.
        /// </summary>
        [DataMember]
        public string Insstring5 { get; set; }

        [DataMember]
        public string Insstring6 { get; set; }

        [DataMember]
        public string Insstring7 { get; set; }

        [DataMember]
        public string Insstring8 { get; set; }

        /// <summary>
        ///     Represents an instance of the "Component Name" parameter from the status message.
        /// </summary>
        [DataMember]
        public string Insstring9 { get; set; }

        /// <summary>
        ///     Indicates whether the distribution point is of a multicast type.
        /// </summary>
        [DataMember]
        public bool? IsPeerDP { get; set; }

        [DataMember]
        public ulong? LastStatusID { get; set; }

        /// <summary>
        ///     Represents the date and time when the affected state object (subsystem) was last modified.
        /// </summary>
        [DataMember]
        public DateTime? LastUpdateDate { get; set; }

        /// <summary>
        ///     An enum representing each component type within this object.
        /// </summary>
        [DataMember]
        public uint? MessageCategory { get; set; }

        /// <summary>
        ///     Provides information about the status message. The child properties of MessageFullID specify the following pieces of information.
        /// </summary>
        [DataMember]
        public uint? MessageFullID { get; set; }

        /// <summary>
        ///     Provides more information about the status message.
        /// </summary>
        [DataMember]
        public uint? MessageID { get; set; }

        /// <summary>
        ///     Indicates the severity level value of the validation status message. A message is the result of a single validation operation at a single site system.
        ///     Valid values are from EnumMessageSeverity:
        ///     SMS_STATUS_SUCCESS = 0x40000000,
        ///     SMS_STATUS_WARNING = 0x80000000,
        ///     SMS_STATUS_ERROR = 0xC0000000
        ///     SMS_STATUS_UNKNOWN = 0x00000000
        ///     sourceRefers to enum described in
        ///     SMS_StatusMessage Server WMI class.
        /// </summary>
        [DataMember]
        public DpMessageSeverity? MessageSeverity { get; set; }

        /// <summary>
        ///     Indicates the state of the status message: success, in progress or error.
        /// </summary>
        [DataMember]
        public DpMessageState? MessageState { get; set; }

        /// <summary>
        ///     Represents the NAL Path to the distribution point.
        /// </summary>
        [DataMember]
        public string NALPath { get; set; }

        /// <summary>
        ///     Represents the name of the distribution point.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        ///     Represents the ID of the object to which status messages are related.
        /// </summary>
        [DataMember]
        public string ObjectID { get; set; }

        /// <summary>
        ///     An enum representing each object type within this object.
        /// </summary>
        [DataMember]
        public uint? ObjectTypeID { get; set; }

        /// <summary>
        ///     Represents the ID of the package.
        /// </summary>
        [DataMember]
        public string PackageID { get; set; }

        /// <summary>
        ///     Indicates the type of the distribution point.
        /// </summary>
        [DataMember]
        public string ResourceType { get; set; }

        /// <summary>
        ///     Represents the site code for the site to which the message refers.
        /// </summary>
        [DataMember]
        public string SiteCode { get; set; }
    }
}
