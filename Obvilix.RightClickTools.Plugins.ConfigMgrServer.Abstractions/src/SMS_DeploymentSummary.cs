using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Object Deployment Summary
    /// </summary>
    [DataContract]
    public class SMS_DeploymentSummary : IObvilixPluginResult
    {
        /// <summary>
        /// The ID for the assignment on a Clone operation
        /// </summary>
        [DataMember]
        public uint? AssignmentID { get; set; }

        /// <summary>
        /// The model id of the CI object being deployed
        /// </summary>
        [DataMember]
        public uint? CI_ID { get; set; }

        /// <summary>
        /// The id of the collection that CI object is deployed to
        /// </summary>
        [DataMember]
        public string CollectionID { get; set; }

        /// <summary>
        /// The name of the collection
        /// </summary>
        [DataMember]
        public string CollectionName { get; set; }

        [DataMember]
        public DateTime? CreationTime { get; set; }

        [DataMember]
        public string DeploymentID { get; set; }

        [DataMember]
        public uint? DeploymentIntent { get; set; }

        [DataMember]
        public DateTime? DeploymentTime { get; set; }

        [DataMember]
        public int? DesiredConfigType { get; set; }

        [DataMember]
        public DateTime? EnforcementDeadline { get; set; }

        /// <summary>
        /// Feature Type of the Deployment - same definition as InstallIntentTypeID but for App/Package deployments
        /// </summary>
        [DataMember]
        public DeploymentFeatureType? FeatureType { get; set; }

        [DataMember]
        public string ModelName { get; set; }

        [DataMember]
        public DateTime? ModificationTime { get; set; }

        [DataMember]
        public int? NumberErrors { get; set; }

        [DataMember]
        public int? NumberInProgress { get; set; }

        [DataMember]
        public int? NumberOther { get; set; }

        [DataMember]
        public int? NumberSuccess { get; set; }

        [DataMember]
        public int? NumberTargeted { get; set; }

        [DataMember]
        public int? NumberUnknown { get; set; }

        [DataMember]
        public DeploymentObjectTypeID? ObjectTypeID { get; set; }

        [DataMember]
        public string PackageID { get; set; }

        /// <summary>
        /// RequestID in v3 - this is the policy guid the deployment is associated with - unless it is a Stand alone software deployment
        /// </summary>
        [DataMember]
        public uint? PolicyModelID { get; set; }

        [DataMember]
        public string ProgramName { get; set; }

        [DataMember]
        public string SoftwareName { get; set; }

        [DataMember]
        public DateTime? SummarizationTime { get; set; }

        [DataMember]
        public uint? SummaryType { get; set; }
    }
}
