/*
 * Serializable report an agent sends, carrying a UTC timestamp, the agent's certificate, and the
 * local groups and users it found, under the data contract name "Report".
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.PrivilegeManager.Dto
{
    [DataContract(Name = "Report")]
    public class AgentReport
    {
        [DataMember]
        public DateTime DateUTC { get; set; }
        [DataMember]
        public string AgentCertificate { get; set; }
        /// <summary>
        /// DataContractSerializer does not run property initializers, so a deserialized report
        /// missing these elements can still hold null lists.
        /// </summary>
        [DataMember]
        public List<ReportGroup> Groups { get; set; } = new List<ReportGroup>();
        [DataMember]
        public List<ReportUser> Users { get; set; } = new List<ReportUser>();
    }
}
