using Obvilix.Core.Plugins.Base.Abstractions;

using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    ///     Represents a listing of every Distribution Group and a reference to each of its member distribution points.
    /// </summary>
    [DataContract]
    public class SMS_DPGroupMembers : IObvilixPluginResult
    {
        /// <summary>
        ///     Indicates the distribution point in the format of \\Sitename\DistributionPoint.
        /// </summary>
        [DataMember]
        public string DPNALPath { get; set; }

        /// <summary>
        ///     Indicates the unique identifier for the distribution point group.
        /// </summary>
        [DataMember]
        public string GroupID { get; set; }
    }
}
