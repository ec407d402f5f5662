using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Configuration Baseline Info
    /// </summary>
    [DataContract]
    public class SMS_ConfigurationBaselineInfo : IObvilixPluginResult
    {
        /// <summary>
        /// The Count of Systems with this CI enabled
        /// </summary>
        [DataMember]
        public uint? ActivatedCount { get; set; }

        /// <summary>
        /// The Applicability of this CI - an XML string
        /// </summary>
        [DataMember]
        public string ApplicabilityCondition { get; set; }

        /// <summary>
        /// The Count of assigned systems
        /// </summary>
        [DataMember]
        public uint? AssignedCount { get; set; }

        /// <summary>
        /// The Category Instance
        /// </summary>
        [DataMember]
        public List<string> CategoryInstance_UniqueIDs { get; set; }

        /// <summary>
        /// The ID of the CI
        /// </summary>
        [DataMember]
        public uint? CI_ID { get; set; }

        /// <summary>
        /// The CI Unique ID
        /// </summary>
        [DataMember]
        public string CI_UniqueID { get; set; }

        /// <summary>
        /// The Type ID of this CI
        /// </summary>
        [DataMember]
        public uint? CIType_ID { get; set; }

        /// <summary>
        /// The Version of this CI
        /// </summary>
        [DataMember]
        public uint? CIVersion { get; set; }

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
        /// Created By User Account
        /// </summary>
        [DataMember]
        public string CreatedBy { get; set; }

        /// <summary>
        /// The DateTime the object was created
        /// </summary>
        [DataMember]
        public DateTime? DateCreated { get; set; }

        /// <summary>
        /// The DateTime the object was last modified
        /// </summary>
        [DataMember]
        public DateTime? DateLastModified { get; set; }

        /// <summary>
        /// Effective Date
        /// </summary>
        [DataMember]
        public DateTime? EffectiveDate { get; set; }

        /// <summary>
        /// Eula Status Boolean
        /// </summary>
        [DataMember]
        public uint? EULAAccepted { get; set; }

        /// <summary>
        /// Does a Eula Exist
        /// </summary>
        [DataMember]
        public bool? EULAExists { get; set; }

        /// <summary>
        /// The Signoff date of this EULA
        /// </summary>
        [DataMember]
        public DateTime? EULASignoffDate { get; set; }

        /// <summary>
        /// User that Accepted and Signed off on this EULA
        /// </summary>
        [DataMember]
        public string EULASignoffUser { get; set; }

        /// <summary>
        /// Boolean - is this CI executed as System or as the executing User
        /// </summary>
        [DataMember]
        public uint? ExecutionContext { get; set; }

        /// <summary>
        /// The Count of Failures on systems this CI runs on
        /// </summary>
        [DataMember]
        public uint? FailureCount { get; set; }

        /// <summary>
        /// Is this CI currently in use
        /// </summary>
        [DataMember]
        public bool? InUse { get; set; }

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
        /// Is this CI a bundle
        /// </summary>
        [DataMember]
        public bool? IsBundle { get; set; }

        /// <summary>
        /// Is this CI setup to be a digest
        /// </summary>
        [DataMember]
        public bool? IsDigest { get; set; }

        /// <summary>
        /// Is this CI enabled
        /// </summary>
        [DataMember]
        public bool? IsEnabled { get; set; }

        /// <summary>
        /// Is this CI expired
        /// </summary>
        [DataMember]
        public bool? IsExpired { get; set; }

        /// <summary>
        /// Is this CI hidden
        /// </summary>
        [DataMember]
        public bool? IsHidden { get; set; }

        /// <summary>
        /// Is this CI the latest version
        /// </summary>
        [DataMember]
        public bool? IsLatest { get; set; }

        /// <summary>
        /// Is this CI Quarantined
        /// </summary>
        [DataMember]
        public bool? IsQuarantined { get; set; }

        /// <summary>
        /// Is this CI Superseded
        /// </summary>
        [DataMember]
        public bool? IsSuperseded { get; set; }

        /// <summary>
        /// Is this CI User Defined
        /// </summary>
        [DataMember]
        public bool? IsUserDefined { get; set; }

        /// <summary>
        /// Is this CI Version Compatible
        /// </summary>
        [DataMember]
        public bool? IsVersionCompatible { get; set; }

        /// <summary>
        /// The account that last modified this CI
        /// </summary>
        [DataMember]
        public string LastModifiedBy { get; set; }

        /// <summary>
        /// The Localized Category Instance Names
        /// </summary>
        [DataMember]
        public List<string> LocalizedCategoryInstanceNames { get; set; }

        /// <summary>
        /// The Localized Description of this CI
        /// </summary>
        [DataMember]
        public string LocalizedDescription { get; set; }

        /// <summary>
        /// The Localized Display Name of this CI
        /// </summary>
        [DataMember]
        public string LocalizedDisplayName { get; set; }

        /// <summary>
        /// The Localized Informative URL to be used on Applicable systems
        /// </summary>
        [DataMember]
        public string LocalizedInformativeURL { get; set; }

        /// <summary>
        /// The Locale ID (Country Code) of this Localized Property
        /// </summary>
        [DataMember]
        public uint? LocalizedPropertyLocaleID { get; set; }

        /// <summary>
        /// The Model ID of this object
        /// </summary>
        [DataMember]
        public uint? ModelID { get; set; }

        /// <summary>
        /// The Model Name of this object
        /// </summary>
        [DataMember]
        public string ModelName { get; set; }

        /// <summary>
        /// The Count of Non-Compliances
        /// </summary>
        [DataMember]
        public uint? NonComplianceCount { get; set; }

        /// <summary>
        /// Permitted Uses
        /// </summary>
        [DataMember]
        public uint? PermittedUses { get; set; }

        /// <summary>
        /// The Platform Category Instance UIDs
        /// </summary>
        [DataMember]
        public List<string> PlatformCategoryInstance_UniqueIDs { get; set; }

        /// <summary>
        /// The Platform Type
        /// </summary>
        [DataMember]
        public uint? PlatformType { get; set; }

        /// <summary>
        /// The SDM Package Version
        /// </summary>
        [DataMember]
        public uint? SDMPackageVersion { get; set; }

        /// <summary>
        /// The SDM Package XML
        /// </summary>
        [DataMember]
        public string SDMPackageXML { get; set; }

        /// <summary>
        /// The Security Scope Names
        /// </summary>
        [DataMember]
        public List<string> SecuredScopeNames { get; set; }

        /// <summary>
        /// The Sedo Object Version
        /// </summary>
        [DataMember]
        public string SedoObjectVersion { get; set; }

        /// <summary>
        /// The Severity of this CI
        /// </summary>
        [DataMember]
        public uint? Severity { get; set; }

        /// <summary>
        /// The Homesite of the CI
        /// </summary>
        [DataMember]
        public string SourceSite { get; set; }

        /// <summary>
        /// The Target Percentage of Compliance
        /// </summary>
        [DataMember]
        public double? TargetCompliance { get; set; }
    }
}
