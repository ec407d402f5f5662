/*
 * Carries one job within an action execution as a data contract, so only members marked DataMember
 * are serialized by DataContractSerializer.
 */
using System.Runtime.Serialization;

namespace Obvilix.Core.ManagementServer.Dto
{
    [DataContract]
    public class ActionExecutionJobCore
    {
        [DataMember]
        public long ActionExecutionID { get; set; }

        [DataMember]
        public string JobID { get; set; }

        [DataMember]
        public string Plugin { get; set; }
        
        [DataMember]
        public string Action { get; set; }

        /// <summary>
        /// Plain flag with no logic tying it to other members.
        /// </summary>
        [DataMember]
        public bool IsComplete { get; set; } 
    }
}
