/*
 * One entry in UserApplicationDeployment.DeploymentTypeInstances: its kind, its ID and an optional
 * priority that stays null when absent.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class UserApplicationDeploymentType : IObvilixPluginResult
    {
        [DataMember]
        public DeploymentTypes DeploymentType { get; set; }
        [DataMember]
        public string DeploymentTypeId { get; set; }
        [DataMember]
        public int? Priority { get; set; }
    }
}
