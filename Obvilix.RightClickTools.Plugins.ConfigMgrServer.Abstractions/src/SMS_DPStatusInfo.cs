using Obvilix.Core.Plugins.Base.Abstractions;

using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    ///     Represents a distribution point for a distribution point group on a specific site.
    /// </summary>
    [DataContract]
    public class SMS_DPStatusInfo : IObvilixPluginResult
    {
        /// <summary>
        ///     Indicates that performance statistics are provided for the distribution point.
        /// </summary>
        [DataMember]
        public bool? IsDPMonEnabled { get; set; }

        /// <summary>
        ///     Indicates whether a device or collection can source multicast content from this distribution point.
        /// </summary>
        [DataMember]
        public bool? IsMulticast { get; set; }

        /// <summary>
        ///     Indicates that a Pre-Boot Execution Environment (PXE)-initiated advertisement can source content from this distribution point.
        /// </summary>
        [DataMember]
        public bool? IsPXE { get; set; }

        /// <summary>
        ///     Date and time the last status message was received for this distribution point for the package.
        /// </summary>
        [DataMember]
        public DateTime? LastStatusTime { get; set; }

        /// <summary>
        ///     Total number of status messages.
        /// </summary>
        [DataMember]
        public uint? MessageCount { get; set; }

        /// <summary>
        ///     Aggregate message state for the distribution point, such as success, in progress, error, or unknown.
        /// </summary>
        [DataMember]
        public uint? MessageState { get; set; }

        /// <summary>
        ///     Unique path to the distribution point.
        /// </summary>
        [DataMember]
        public string NALPath { get; set; }

        /// <summary>
        ///     Unique name of the distribution point in the format SITECODE_SERVERFQDN.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        ///     Total number of status messages that have failed.
        /// </summary>
        [DataMember]
        public uint? NumberErrors { get; set; }

        /// <summary>
        ///     Total number of status messages in progress.
        /// </summary>
        [DataMember]
        public uint? NumberInProgress { get; set; }

        /// <summary>
        ///     Total number of status messages that have succeeded.
        /// </summary>
        [DataMember]
        public uint? NumberInstalled { get; set; }

        /// <summary>
        ///     Unknown.
        /// </summary>
        [DataMember]
        public uint? NumberUnknown { get; set; }
    }
}
