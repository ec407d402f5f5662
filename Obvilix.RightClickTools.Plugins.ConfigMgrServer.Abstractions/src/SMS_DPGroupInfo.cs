using Obvilix.Core.Plugins.Base.Abstractions;

using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    ///     Represents distribution point group for content management.
    /// </summary>
    [DataContract]
    public class SMS_DPGroupInfo : IObvilixPluginResult
    {
        /// <summary>
        ///     Total number of content packages.
        /// </summary>
        [DataMember]
        public uint? AssignedContentCount { get; set; }

        /// <summary>
        ///     Description of the distribution point group object.
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        ///     Indicates the version of the DP group.
        /// </summary>
        [DataMember]
        public uint? FeatureType { get; set; }

        /// <summary>
        ///     Indicates the unique identifier for the distribution point group.
        /// </summary>
        [DataMember]
        public string GroupID { get; set; }

        /// <summary>
        ///     Total number of member distribution points.
        /// </summary>
        [DataMember]
        public uint? MembersCount { get; set; }

        /// <summary>
        ///     Unique editable display name for distribution point groups.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        ///     Total number of distribution points with distribution status messages in which an error has occurred.
        /// </summary>
        [DataMember]
        public uint? NumberErrors { get; set; }

        /// <summary>
        ///     Total number of distribution points with distribution status messages in progress.
        /// </summary>
        [DataMember]
        public uint? NumberInProgress { get; set; }

        /// <summary>
        ///     Total number of distribution points with distribution status messages that have succeeded.
        /// </summary>
        [DataMember]
        public uint? NumberSuccess { get; set; }

        /// <summary>
        ///     Reserved for future use.
        /// </summary>
        [DataMember]
        public uint? NumberUnknown { get; set; }
    }
}
