/*
 * Models one application record as a flat data contract of optional scalars and string lists, with
 * each member also tagged by ObvilixClassProperty under the same name as its DataMember. Every
 * member is IsRequired = false and EmitDefaultValue = false. Absent input fields therefore stay
 * null, and null fields are skipped on output, while non-null values such as false, 0 or an empty
 * list are still written. No member is derived from another. Counters, flags and identifiers are
 * stored exactly as received, so a maintainer can add, remove or retype one property without
 * touching the rest, provided the DataMember name stays the same.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Tools;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// The literal contract name SMS_Application, not the class name, is what serialized data is
    /// matched against. Implementing IObvilixPluginResult lets the object be handed back wherever
    /// that interface is expected.
    /// </summary>
    [DataContract(Name = "SMS_Application")]
    public class SMS_Application : IObvilixPluginResult
    {
        #region SMS_Application Properties
        /// <summary>
        /// ApplicabilityCondition is held as one opaque string; nothing in this class evaluates or
        /// parses it.
        /// </summary>
        [ObvilixClassProperty("ApplicabilityCondition", isKey: false)]
        [DataMember(Name = "ApplicabilityCondition", IsRequired = false, EmitDefaultValue = false)]
        public string ApplicabilityCondition { get; set; }

        /// <summary>
        /// Each list property passes EmbeddedType = typeof(string) to match its List&lt;string&gt;
        /// element type, and the other list members here follow the same pattern. A null list is
        /// omitted on output, but an empty list is written as an empty collection, so the two stay
        /// distinguishable after a round trip.
        /// </summary>
        [ObvilixClassProperty("CategoryInstance_UniqueIDs", isKey: false, EmbeddedType = typeof(string))]
        [DataMember(Name = "CategoryInstance_UniqueIDs", IsRequired = false, EmitDefaultValue = false)]
        public System.Collections.Generic.List<string> CategoryInstance_UniqueIDs { get; set; }

        /// <summary>
        /// CI_ID and CI_UniqueID are independent members, one numeric and one textual. Nothing here
        /// keeps them consistent, so setting one does not fill in the other.
        /// </summary>
        [ObvilixClassProperty("CI_ID", isKey: false)]
        [DataMember(Name = "CI_ID", IsRequired = false, EmitDefaultValue = false)]
        public uint? CI_ID { get; set; }

        [ObvilixClassProperty("CI_UniqueID", isKey: false)]
        [DataMember(Name = "CI_UniqueID", IsRequired = false, EmitDefaultValue = false)]
        public string CI_UniqueID { get; set; }

        [ObvilixClassProperty("CIType_ID", isKey: false)]
        [DataMember(Name = "CIType_ID", IsRequired = false, EmitDefaultValue = false)]
        public uint? CIType_ID { get; set; }

        /// <summary>
        /// CIVersion and SourceCIVersion are separate nullable uints, and this class never compares
        /// them.
        /// </summary>
        [ObvilixClassProperty("CIVersion", isKey: false)]
        [DataMember(Name = "CIVersion", IsRequired = false, EmitDefaultValue = false)]
        public uint? CIVersion { get; set; }

        [ObvilixClassProperty("CreatedBy", isKey: false)]
        [DataMember(Name = "CreatedBy", IsRequired = false, EmitDefaultValue = false)]
        public string CreatedBy { get; set; }

        [ObvilixClassProperty("DateCreated", isKey: false)]
        [DataMember(Name = "DateCreated", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? DateCreated { get; set; }

        [ObvilixClassProperty("DateLastModified", isKey: false)]
        [DataMember(Name = "DateLastModified", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? DateLastModified { get; set; }

        [ObvilixClassProperty("EffectiveDate", isKey: false)]
        [DataMember(Name = "EffectiveDate", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? EffectiveDate { get; set; }

        /// <summary>
        /// EULAAccepted is a uint? while EULAExists is a bool?, so the former can carry values
        /// other than 0 and 1. Retyping it to bool would make deserializing such values fail.
        /// </summary>
        [ObvilixClassProperty("EULAAccepted", isKey: false)]
        [DataMember(Name = "EULAAccepted", IsRequired = false, EmitDefaultValue = false)]
        public uint? EULAAccepted { get; set; }

        [ObvilixClassProperty("EULAExists", isKey: false)]
        [DataMember(Name = "EULAExists", IsRequired = false, EmitDefaultValue = false)]
        public bool? EULAExists { get; set; }

        [ObvilixClassProperty("EULASignoffDate", isKey: false)]
        [DataMember(Name = "EULASignoffDate", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? EULASignoffDate { get; set; }

        [ObvilixClassProperty("EULASignoffUser", isKey: false)]
        [DataMember(Name = "EULASignoffUser", IsRequired = false, EmitDefaultValue = false)]
        public string EULASignoffUser { get; set; }

        [ObvilixClassProperty("ExecutionContext", isKey: false)]
        [DataMember(Name = "ExecutionContext", IsRequired = false, EmitDefaultValue = false)]
        public uint? ExecutionContext { get; set; }

        /// <summary>
        /// Featured is a nullable uint rather than a bool, so it can hold any unsigned value the
        /// source sends.
        /// </summary>
        [ObvilixClassProperty("Featured", isKey: false)]
        [DataMember(Name = "Featured", IsRequired = false, EmitDefaultValue = false)]
        public uint? Featured { get; set; }

        /// <summary>
        /// The Has* and Is* flags are all bool?, giving three states each. Null is omitted on
        /// output, while false is written, because the default compared against is null.
        /// </summary>
        [ObvilixClassProperty("HasContent", isKey: false)]
        [DataMember(Name = "HasContent", IsRequired = false, EmitDefaultValue = false)]
        public bool? HasContent { get; set; }

        [ObvilixClassProperty("IsBundle", isKey: false)]
        [DataMember(Name = "IsBundle", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsBundle { get; set; }

        [ObvilixClassProperty("IsDeployable", isKey: false)]
        [DataMember(Name = "IsDeployable", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsDeployable { get; set; }

        [ObvilixClassProperty("IsDeployed", isKey: false)]
        [DataMember(Name = "IsDeployed", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsDeployed { get; set; }

        [ObvilixClassProperty("IsDigest", isKey: false)]
        [DataMember(Name = "IsDigest", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsDigest { get; set; }

        [ObvilixClassProperty("IsEnabled", isKey: false)]
        [DataMember(Name = "IsEnabled", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsEnabled { get; set; }

        [ObvilixClassProperty("IsExpired", isKey: false)]
        [DataMember(Name = "IsExpired", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsExpired { get; set; }

        [ObvilixClassProperty("IsHidden", isKey: false)]
        [DataMember(Name = "IsHidden", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsHidden { get; set; }

        [ObvilixClassProperty("IsLatest", isKey: false)]
        [DataMember(Name = "IsLatest", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsLatest { get; set; }

        [ObvilixClassProperty("IsQuarantined", isKey: false)]
        [DataMember(Name = "IsQuarantined", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsQuarantined { get; set; }

        [ObvilixClassProperty("IsSuperseded", isKey: false)]
        [DataMember(Name = "IsSuperseded", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsSuperseded { get; set; }

        [ObvilixClassProperty("IsSuperseding", isKey: false)]
        [DataMember(Name = "IsSuperseding", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsSuperseding { get; set; }

        [ObvilixClassProperty("IsUserDefined", isKey: false)]
        [DataMember(Name = "IsUserDefined", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsUserDefined { get; set; }

        [ObvilixClassProperty("IsVersionCompatible", isKey: false)]
        [DataMember(Name = "IsVersionCompatible", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsVersionCompatible { get; set; }

        [ObvilixClassProperty("LastModifiedBy", isKey: false)]
        [DataMember(Name = "LastModifiedBy", IsRequired = false, EmitDefaultValue = false)]
        public string LastModifiedBy { get; set; }

        /// <summary>
        /// LocalizedCategoryInstanceNames is a List&lt;string&gt; with a matching EmbeddedType. Its
        /// order and length are not tied to CategoryInstance_UniqueIDs by anything in this class.
        /// </summary>
        [ObvilixClassProperty("LocalizedCategoryInstanceNames", isKey: false, EmbeddedType = typeof(string))]
        [DataMember(Name = "LocalizedCategoryInstanceNames", IsRequired = false, EmitDefaultValue = false)]
        public System.Collections.Generic.List<string> LocalizedCategoryInstanceNames { get; set; }

        [ObvilixClassProperty("LocalizedDescription", isKey: false)]
        [DataMember(Name = "LocalizedDescription", IsRequired = false, EmitDefaultValue = false)]
        public string LocalizedDescription { get; set; }

        [ObvilixClassProperty("LocalizedDisplayName", isKey: false)]
        [DataMember(Name = "LocalizedDisplayName", IsRequired = false, EmitDefaultValue = false)]
        public string LocalizedDisplayName { get; set; }

        [ObvilixClassProperty("LocalizedInformativeURL", isKey: false)]
        [DataMember(Name = "LocalizedInformativeURL", IsRequired = false, EmitDefaultValue = false)]
        public string LocalizedInformativeURL { get; set; }

        /// <summary>
        /// LocalizedPropertyLocaleID sits beside the Localized* strings, but nothing here links it
        /// to them or checks that they agree.
        /// </summary>
        [ObvilixClassProperty("LocalizedPropertyLocaleID", isKey: false)]
        [DataMember(Name = "LocalizedPropertyLocaleID", IsRequired = false, EmitDefaultValue = false)]
        public uint? LocalizedPropertyLocaleID { get; set; }

        [ObvilixClassProperty("LogonRequirement", isKey: false)]
        [DataMember(Name = "LogonRequirement", IsRequired = false, EmitDefaultValue = false)]
        public uint? LogonRequirement { get; set; }

        [ObvilixClassProperty("Manufacturer", isKey: false)]
        [DataMember(Name = "Manufacturer", IsRequired = false, EmitDefaultValue = false)]
        public string Manufacturer { get; set; }

        [ObvilixClassProperty("ModelID", isKey: false)]
        [DataMember(Name = "ModelID", IsRequired = false, EmitDefaultValue = false)]
        public uint? ModelID { get; set; }

        [ObvilixClassProperty("ModelName", isKey: false)]
        [DataMember(Name = "ModelName", IsRequired = false, EmitDefaultValue = false)]
        public string ModelName { get; set; }

        /// <summary>
        /// Every NumberOf* counter is a separate nullable uint. No totals are derived from them,
        /// and null ("not supplied") stays distinct from 0 ("supplied as zero"), which is still
        /// serialized.
        /// </summary>
        [ObvilixClassProperty("NumberOfDependentDTs", isKey: false)]
        [DataMember(Name = "NumberOfDependentDTs", IsRequired = false, EmitDefaultValue = false)]
        public uint? NumberOfDependentDTs { get; set; }

        [ObvilixClassProperty("NumberOfDependentTS", isKey: false)]
        [DataMember(Name = "NumberOfDependentTS", IsRequired = false, EmitDefaultValue = false)]
        public uint? NumberOfDependentTS { get; set; }

        [ObvilixClassProperty("NumberOfDeployments", isKey: false)]
        [DataMember(Name = "NumberOfDeployments", IsRequired = false, EmitDefaultValue = false)]
        public uint? NumberOfDeployments { get; set; }

        [ObvilixClassProperty("NumberOfDeploymentTypes", isKey: false)]
        [DataMember(Name = "NumberOfDeploymentTypes", IsRequired = false, EmitDefaultValue = false)]
        public uint? NumberOfDeploymentTypes { get; set; }

        [ObvilixClassProperty("NumberOfDevicesWithApp", isKey: false)]
        [DataMember(Name = "NumberOfDevicesWithApp", IsRequired = false, EmitDefaultValue = false)]
        public uint? NumberOfDevicesWithApp { get; set; }

        [ObvilixClassProperty("NumberOfDevicesWithFailure", isKey: false)]
        [DataMember(Name = "NumberOfDevicesWithFailure", IsRequired = false, EmitDefaultValue = false)]
        public uint? NumberOfDevicesWithFailure { get; set; }

        [ObvilixClassProperty("NumberOfUsersWithApp", isKey: false)]
        [DataMember(Name = "NumberOfUsersWithApp", IsRequired = false, EmitDefaultValue = false)]
        public uint? NumberOfUsersWithApp { get; set; }

        [ObvilixClassProperty("NumberOfUsersWithFailure", isKey: false)]
        [DataMember(Name = "NumberOfUsersWithFailure", IsRequired = false, EmitDefaultValue = false)]
        public uint? NumberOfUsersWithFailure { get; set; }

        [ObvilixClassProperty("NumberOfUsersWithRequest", isKey: false)]
        [DataMember(Name = "NumberOfUsersWithRequest", IsRequired = false, EmitDefaultValue = false)]
        public uint? NumberOfUsersWithRequest { get; set; }

        [ObvilixClassProperty("NumberOfVirtualEnvironments", isKey: false)]
        [DataMember(Name = "NumberOfVirtualEnvironments", IsRequired = false, EmitDefaultValue = false)]
        public uint? NumberOfVirtualEnvironments { get; set; }

        /// <summary>
        /// PackageID is a plain string identifier; no format is checked here.
        /// </summary>
        [ObvilixClassProperty("PackageID", isKey: false)]
        [DataMember(Name = "PackageID", IsRequired = false, EmitDefaultValue = false)]
        public string PackageID { get; set; }

        [ObvilixClassProperty("PermittedUses", isKey: false)]
        [DataMember(Name = "PermittedUses", IsRequired = false, EmitDefaultValue = false)]
        public uint? PermittedUses { get; set; }

        /// <summary>
        /// PlatformCategoryInstance_UniqueIDs follows the same List&lt;string&gt; pattern as the
        /// other lists, so null is omitted and empty is kept.
        /// </summary>
        [ObvilixClassProperty("PlatformCategoryInstance_UniqueIDs", isKey: false, EmbeddedType = typeof(string))]
        [DataMember(Name = "PlatformCategoryInstance_UniqueIDs", IsRequired = false, EmitDefaultValue = false)]
        public System.Collections.Generic.List<string> PlatformCategoryInstance_UniqueIDs { get; set; }

        [ObvilixClassProperty("PlatformType", isKey: false)]
        [DataMember(Name = "PlatformType", IsRequired = false, EmitDefaultValue = false)]
        public uint? PlatformType { get; set; }

        [ObvilixClassProperty("SDMPackageVersion", isKey: false)]
        [DataMember(Name = "SDMPackageVersion", IsRequired = false, EmitDefaultValue = false)]
        public uint? SDMPackageVersion { get; set; }

        /// <summary>
        /// SDMPackageXML holds XML as an ordinary string. A DataContractSerializer writes it as
        /// escaped text, not as nested XML elements, so readers get the markup back unchanged only
        /// as a string.
        /// </summary>
        [ObvilixClassProperty("SDMPackageXML", isKey: false)]
        [DataMember(Name = "SDMPackageXML", IsRequired = false, EmitDefaultValue = false)]
        public string SDMPackageXML { get; set; }

        /// <summary>
        /// SecuredScopeNames is a List&lt;string&gt; here, while SMS_BootImagePackage declares a
        /// member of the same name as string[]. A DataContractSerializer treats both as a
        /// collection of strings.
        /// </summary>
        [ObvilixClassProperty("SecuredScopeNames", isKey: false, EmbeddedType = typeof(string))]
        [DataMember(Name = "SecuredScopeNames", IsRequired = false, EmitDefaultValue = false)]
        public System.Collections.Generic.List<string> SecuredScopeNames { get; set; }

        /// <summary>
        /// SedoObjectVersion is typed as string rather than a number, so it is kept as text and
        /// never parsed.
        /// </summary>
        [ObvilixClassProperty("SedoObjectVersion", isKey: false)]
        [DataMember(Name = "SedoObjectVersion", IsRequired = false, EmitDefaultValue = false)]
        public string SedoObjectVersion { get; set; }

        /// <summary>
        /// SoftwareVersion is free text; this class does not parse it into a version object or
        /// compare it with anything.
        /// </summary>
        [ObvilixClassProperty("SoftwareVersion", isKey: false)]
        [DataMember(Name = "SoftwareVersion", IsRequired = false, EmitDefaultValue = false)]
        public string SoftwareVersion { get; set; }

        [ObvilixClassProperty("SourceCIVersion", isKey: false)]
        [DataMember(Name = "SourceCIVersion", IsRequired = false, EmitDefaultValue = false)]
        public uint? SourceCIVersion { get; set; }

        [ObvilixClassProperty("SourceModelName", isKey: false)]
        [DataMember(Name = "SourceModelName", IsRequired = false, EmitDefaultValue = false)]
        public string SourceModelName { get; set; }

        [ObvilixClassProperty("SourceSite", isKey: false)]
        [DataMember(Name = "SourceSite", IsRequired = false, EmitDefaultValue = false)]
        public string SourceSite { get; set; }

        /// <summary>
        /// SummarizationTime is a nullable DateTime and, like the other dates here, stays null when
        /// absent rather than taking a default date.
        /// </summary>
        [ObvilixClassProperty("SummarizationTime", isKey: false)]
        [DataMember(Name = "SummarizationTime", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? SummarizationTime { get; set; }

        #endregion SMS_Application Properties
    }
}
