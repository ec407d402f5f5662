using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Tools;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract(Name = "SMS_AutoDeployment")]
    public class SMS_AutoDeployment : IObvilixPluginResult
    {
        #region SMS_AutoDeployment Properties
        /// <summary>
        /// Indicates whether the deployment is enabled.
        /// </summary>
        [ObvilixClassProperty("AutoDeploymentEnabled", isKey: false)]
        [DataMember(Name = "AutoDeploymentEnabled", IsRequired = false, EmitDefaultValue = false)]
        public bool? AutoDeploymentEnabled { get; set; }

        /// <summary>
        /// Unique identifier for the auto deployment.
        /// </summary>
        [ObvilixClassProperty("AutoDeploymentID", isKey: false)]
        [DataMember(Name = "AutoDeploymentID", IsRequired = false, EmitDefaultValue = false)]
        public int? AutoDeploymentID { get; set; }

        /// <summary>
        /// Represents a set of name value properties, in the format of delimited name/value pairs.
        /// </summary>
        [ObvilixClassProperty("AutoDeploymentProperties", isKey: false)]
        [DataMember(Name = "AutoDeploymentProperties", IsRequired = false, EmitDefaultValue = false)]
        public string AutoDeploymentProperties { get; set; }

        /// <summary>
        /// ID of the Configuration Manager collection that created this deployment.
        /// </summary>
        [ObvilixClassProperty("CollectionID", isKey: false)]
        [DataMember(Name = "CollectionID", IsRequired = false, EmitDefaultValue = false)]
        public string CollectionID { get; set; }

        /// <summary>
        /// XML data that defines the content to deploy for the deployment.
        /// </summary>
        [ObvilixClassProperty("ContentTemplate", isKey: false)]
        [DataMember(Name = "ContentTemplate", IsRequired = false, EmitDefaultValue = false)]
        public string ContentTemplate { get; set; }

        /// <summary>
        /// XML data that defines the deployment settings.
        /// </summary>
        [ObvilixClassProperty("DeploymentTemplate", isKey: false)]
        [DataMember(Name = "DeploymentTemplate", IsRequired = false, EmitDefaultValue = false)]
        public string DeploymentTemplate { get; set; }

        /// <summary>
        /// Description of the deployment.
        /// </summary>
        [ObvilixClassProperty("Description", isKey: false)]
        [DataMember(Name = "Description", IsRequired = false, EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// On failure, the error code that was returned.
        /// </summary>
        [ObvilixClassProperty("LastErrorCode", isKey: false)]
        [DataMember(Name = "LastErrorCode", IsRequired = false, EmitDefaultValue = false)]
        public int? LastErrorCode { get; set; }

        /// <summary>
        /// Time the deployment evaluation last failed with an error.
        /// </summary>
        [ObvilixClassProperty("LastErrorTime", isKey: false)]
        [DataMember(Name = "LastErrorTime", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? LastErrorTime { get; set; }

        /// <summary>
        /// Time of the last deployment evaluation cycle.
        /// </summary>
        [ObvilixClassProperty("LastRunTime", isKey: false)]
        [DataMember(Name = "LastRunTime", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? LastRunTime { get; set; }

        /// <summary>
        /// The id/locale of the rule. For more information, see the locale codes.
        /// </summary>
        [ObvilixClassProperty("LocaleID", isKey: false)]
        [DataMember(Name = "LocaleID", IsRequired = false, EmitDefaultValue = false)]
        public uint? LocaleID { get; set; }

        /// <summary>
        /// Name of the automatic deployment rule (ADR).
        /// </summary>
        [ObvilixClassProperty("Name", isKey: false)]
        [DataMember(Name = "Name", IsRequired = false, EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Defines when the evaluation runs. Evaluations are always performed within a specified time period starting at midnight, Sunday.
        /// This property specifies when the period restarts.
        /// </summary>
        [ObvilixClassProperty("Schedule", isKey: false)]
        [DataMember(Name = "Schedule", IsRequired = false, EmitDefaultValue = false)]
        public string Schedule { get; set; }

        /// <summary>
        /// XML query that defines the updates that are available to be deployed by this deployment.
        /// </summary>
        [ObvilixClassProperty("UpdateRuleXML", isKey: false)]
        [DataMember(Name = "UpdateRuleXML", IsRequired = false, EmitDefaultValue = false)]
        public string UpdateRuleXML { get; set; }
        #endregion SMS_AutoDeployment Properties
    }
}
