using System;
using System.Runtime.Serialization;

using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Represents metadata about a deployment type.
    /// </summary>
    [DataContract]
    public class SMS_DeploymentType : IObvilixPluginResult
    {
        /// <summary>
        /// An object that represents rules to evaluate prior to deploying content to a client.
        /// </summary>
        [DataMember]
        public string ApplicabilityCondition { get; set; }

        /// <summary>
        /// Represents the name of the AppModel assembly that is packaged with the deployment type.
        /// </summary>
        [DataMember]
        public string AppModelName { get; set; }

        /// <summary>
        /// An array of strings that represent the values of the CategoryInstance_UniqueID properties.
        /// </summary>
        [DataMember]
        public string[] CategoryInstance_UniqueIDs { get; set; }

        /// <summary>
        /// Represents the CI_ID for the configuration item.
        /// </summary>
        [DataMember]
        public uint? CI_ID { get; set; }

        /// <summary>
        /// Represents the CI_UniqueID for the configuration item.
        /// </summary>
        [DataMember]
        public string CI_UniqueID { get; set; }

        /// <summary>
        /// Represents the Cl type identifier.
        /// </summary>
        [DataMember]
        public uint? CIType_ID { get; set; }

        /// <summary>
        /// Represents the CI version for the configuration item.
        /// </summary>
        [DataMember]
        public uint? CIVersion { get; set; }

        /// <summary>
        /// Indicates whether to follow a run-always policy.
        /// </summary>
        [DataMember]
        public ulong? ConfigurationFlags { get; set; }

        /// <summary>
        /// Represents the unique package identifier for the deployment type. This is the same as the Configuration Item ID (CI_ID) in the system.
        /// </summary>
        [DataMember]
        public string ContentID { get; set; }

        /// <summary>
        /// Represents the user account that created the deployment type.
        /// </summary>
        [DataMember]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Represents the date on which the deployment type was created.
        /// </summary>
        [DataMember]
        public DateTime? DateCreated { get; set; }

        /// <summary>
        /// Represents the date that the item was last modified.
        /// </summary>
        [DataMember]
        public DateTime? DateLastModified { get; set; }

        /// <summary>
        /// Indicates whether or not dependencies exist for the deployment type.
        /// </summary>
        [DataMember]
        public bool? Dependencies { get; set; }

        /// <summary>
        /// Represents the date on which the deployment type became effective. This property uses the date and time format that is described in the WMI DateTime Format.
        /// Virtually all SCCM instances have a GMT-0 time zone.
        /// </summary>
        [DataMember]
        public DateTime? EffectiveDate { get; set; }

        /// <summary>
        /// Indicates whether to mark a deployment succeeded when successfully enforced. For more information, see Uninstall a Simulated Deployment.
        /// </summary>
        [DataMember]
        public uint? EnforcementSuccess { get; set; }

        /// <summary>
        /// Indicates the admin accepted the EULA.
        /// </summary>
        [DataMember]
        public uint? EULAAccepted { get; set; }

        /// <summary>
        /// Indicates whether an End User Licensing Agreement (EULA) exists for the deployment type.
        /// </summary>
        [DataMember]
        public bool? EULAExists { get; set; }

        /// <summary>
        /// Indicates the date that the EULA Signoff was updated.
        /// </summary>
        [DataMember]
        public DateTime? EULASignoffDate { get; set; }

        /// <summary>
        /// Indicates the user who signed off on the EULA.
        /// </summary>
        [DataMember]
        public string EULASignoffUser { get; set; }

        /// <summary>
        /// Represents the security context (execution context) in which the deployment type should install and uninstall the content on the client. The value corresponds to an EnumDeploymentTypeExecutionContext.
        /// </summary>
        [DataMember]
        public uint? ExecutionContext { get; set; }

        /// <summary>
        /// Indicates whether the deployment type is a nested bundle.
        /// </summary>
        [DataMember]
        public bool? IsBundle { get; set; }

        /// <summary>
        /// Indicates whether the deployment type is a digest.
        /// </summary>
        [DataMember]
        public bool? IsDigest { get; set; }

        /// <summary>
        /// Indicates whether a configuration item is enabled.
        /// This property has been reserved for future use. Attempts to use this property might cause unpredictable results.
        /// </summary>
        [DataMember]
        public bool? IsEnabled { get; set; }

        /// <summary>
        /// Indicates whether the deployment type has expired.
        /// </summary>
        [DataMember]
        public bool? IsExpired { get; set; }

        /// <summary>
        /// Indicates whether a configuration item is hidden from the user.
        /// This property function has been reserved for future use. Attempts to use this property might cause unpredictable results.
        /// </summary>
        [DataMember]
        public bool? IsHidden { get; set; }

        /// <summary>
        /// Indicates whether the deployment type is part of the latest version of the application.
        /// </summary>
        [DataMember]
        public bool? IsLatest { get; set; }

        /// <summary>
        /// Indicates whether the deployment type is quarantined.
        /// </summary>
        [DataMember]
        public bool? IsQuarantined { get; set; }

        /// <summary>
        /// Indicates whether the deployment type is no longer the latest revision (superseded).
/// </summary>
        [DataMember]
        public bool? IsSuperseded { get; set; }

        /// <summary>
        /// Indicates the type of deployment.
        /// </summary>
        [DataMember]
        public bool? IsUserDefined { get; set; }

        /// <summary>
        /// Indicates the user who last modified the item.
        /// </summary>
        [DataMember]
        public string LastModifiedBy { get; set; }

        /// <summary>
        /// An array of strings that represents the following local objects: characteristic, class, company, countries, document, language, model, owner, product, publisher, stakeholders, technology, tools, and typelibrary.
        /// </summary>
        [DataMember]
        public string[] LocalizedCategoryInstanceNames { get; set; }

        /// <summary>
        /// Represents a description that is visible to users in the application catalog.
        /// </summary>
        [DataMember]
        public string LocalizedDescription { get; set; }

        /// <summary>
        /// Represents a display name to identify the deployment type in the application catalog.
        /// </summary>
        [DataMember]
        public string LocalizedDisplayName { get; set; }

        /// <summary>
        /// Represents a URL that opens a web browser with more information about the deployment type.
        /// </summary>
        [DataMember]
        public string LocalizedInformativeURL { get; set; }

        /// <summary>
        /// Represents the language variant of the localized resource.
        /// </summary>
        [DataMember]
        public uint? LocalizedPropertyLocaleID { get; set; }

        /// <summary>
        /// The authoring scope ID (model name) of the deployment type.
        /// </summary>
        [DataMember]
        public string ModelName { get; set; }

        /// <summary>
        /// The model ID of the deployment type.
        /// </summary>
        [DataMember]
        public uint? ModelID { get; set; }
        [DataMember]
        public uint? NumberOfDependedDTs { get; set; }
        [DataMember]
        public uint? NumberOfDependentDTs { get; set; }

        /// <summary>
        /// Indicates the permissions that are associated with user-created deployment types.
        /// </summary>
        [DataMember]
        public uint? PermittedUses { get; set; }

        /// <summary>
        /// An array of strings that represents the values of PlatformCategoryInstance_UniqueID.
        /// </summary>
        [DataMember]
        public string[] PlatformCategoryInstance_UniqueIDs { get; set; }

        /// <summary>
        /// Indicates the platform type of the deployment type.
        /// </summary>
        [DataMember]
        public uint? PlatformType { get; set; }

        /// <summary>
        /// Indicates the deployment type's order within the application's hierarchy.
        /// </summary>
        [DataMember]
        public uint? PriorityInLatestApp { get; set; }

        /// <summary>
        /// Represents the version of the SDM Package XML.
        /// </summary>
        [DataMember]
        public uint? SDMPackageVersion { get; set; }

        /// <summary>
        /// Represents the XML that is used to communicate deployment information to and from the client device.
        /// </summary>
        [DataMember]
        public string SDMPackageXML { get; set; }
        [DataMember]
        public string[] SecuredScopeNames { get; set; }
        [DataMember]
        public string SedoObjectVersion { get; set; }

        /// <summary>
        /// Represents the site code.
        /// </summary>
        [DataMember]
        public string SourceSite { get; set; }
        [DataMember]
        public string Technology { get; set; }
    }
}
