using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Configuration Policy
    /// </summary>
    [DataContract]
    public class SMS_ConfigurationPolicyBase : SMS_ConfigurationItemLatestBaseClass
    {
        /// <summary>
        /// The Count of Systems with this Policy enabled
        /// </summary>
        [DataMember]
        public uint? ActivatedCount { get; set; }

        /// <summary>
        /// The Count of assigned systems
        /// </summary>
        [DataMember]
        public uint? AssignedCount { get; set; }

        /// <summary>
        /// The Count of Compliances
        /// </summary>
        [DataMember]
        public uint? ComplianceCount { get; set; }

        /// <summary>
        /// The Percentage of Compliance for this CI
        /// </summary>
        [DataMember]
        public double? CompliantPercentage { get; set; }

        /// <summary>
        /// The Count of Failures on systems this CI runs on
        /// </summary>
        [DataMember]
        public uint? FailureCount { get; set; }

        /// <summary>
        /// Is this CI assigned
        /// </summary>
        [DataMember]
        public bool? IsAssigned { get; set; }

        /// <summary>
        /// Is this CI Broken
        /// </summary>
        [DataMember]
        public bool? IsBroken { get; set; }

        /// <summary>
        /// The Count of Non-Compliances
        /// </summary>
        [DataMember]
        public uint? NonComplianceCount { get; set; }

        /// <summary>
        /// The Precedence of this Policy
        /// </summary>
        [DataMember]
        public uint? Precedence { get; set; }

        /// <summary>
        /// The Severity of this CI
        /// </summary>
        [DataMember]
        public uint? Severity { get; set; }
    }
}
