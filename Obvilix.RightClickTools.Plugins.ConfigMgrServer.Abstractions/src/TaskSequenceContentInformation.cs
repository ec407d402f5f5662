/*
 * Pairs a task sequence package reference with a distribution point status record as one plugin
 * result.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class TaskSequenceContentInformation : IObvilixPluginResult
    {
        /// <summary>
        /// Each property shares its type's name, which C# permits; inside the class the name binds
        /// to the property, and the type is still reachable through member access.
        /// </summary>
        [DataMember]
        public SMS_TaskSequencePackageReference SMS_TaskSequencePackageReference { get; set; }

        [DataMember]
        public SMS_DistributionDPStatus SMS_DistributionDPStatus { get; set; }
    }
}
