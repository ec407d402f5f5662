/*
 * Models one boot image package as a flat data contract of optional values: strings, nullable
 * numbers, bools and dates, plus byte and uint arrays. Each member is tagged by
 * ObvilixClassProperty under the same name as its DataMember. Each is IsRequired = false and
 * EmitDefaultValue = false, so missing input stays null and null is left out of output. Binary
 * blobs are stored next to separate size counters, and several version values use different types.
 * Because nothing in the class cross-checks these pairs, consistency depends entirely on the
 * source data.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Tools;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// The contract name SMS_BootImagePackage is what serialized data is matched against.
    /// Implementing IObvilixPluginResult lets instances be returned wherever that interface is
    /// expected.
    /// </summary>
    [DataContract(Name = "SMS_BootImagePackage")]
    public class SMS_BootImagePackage : IObvilixPluginResult
    {
        #region SMS_BootImagePackage Properties
        [ObvilixClassProperty("ActionInProgress", isKey: false)]
        [DataMember(Name = "ActionInProgress", IsRequired = false, EmitDefaultValue = false)]
        public uint? ActionInProgress { get; set; }

        [ObvilixClassProperty("AlternateContentProviders", isKey: false)]
        [DataMember(Name = "AlternateContentProviders", IsRequired = false, EmitDefaultValue = false)]
        public string AlternateContentProviders { get; set; }

        [ObvilixClassProperty("Architecture", isKey: false)]
        [DataMember(Name = "Architecture", IsRequired = false, EmitDefaultValue = false)]
        public string Architecture { get; set; }

        [ObvilixClassProperty("BackgroundBitmapPath", isKey: false)]
        [DataMember(Name = "BackgroundBitmapPath", IsRequired = false, EmitDefaultValue = false)]
        public string BackgroundBitmapPath { get; set; }

        [ObvilixClassProperty("ContextID", isKey: false)]
        [DataMember(Name = "ContextID", IsRequired = false, EmitDefaultValue = false)]
        public string ContextID { get; set; }

        [ObvilixClassProperty("DefaultImage", isKey: false)]
        [DataMember(Name = "DefaultImage", IsRequired = false, EmitDefaultValue = false)]
        public bool? DefaultImage { get; set; }

        [ObvilixClassProperty("Description", isKey: false)]
        [DataMember(Name = "Description", IsRequired = false, EmitDefaultValue = false)]
        public string Description { get; set; }

        [ObvilixClassProperty("EnableLabShell", isKey: false)]
        [DataMember(Name = "EnableLabShell", IsRequired = false, EmitDefaultValue = false)]
        public bool? EnableLabShell { get; set; }

        /// <summary>
        /// ExtendedData is a byte array, which a DataContractSerializer writes as base64 text.
        /// ExtendedDataSize is stored separately and is never compared with the array length, so a
        /// size of 10 beside a 12-byte array is kept as is. Icon and IconSize, and ISVData and
        /// ISVDataSize, follow the same pattern.
        /// </summary>
        [ObvilixClassProperty("ExtendedData", isKey: false)]
        [DataMember(Name = "ExtendedData", IsRequired = false, EmitDefaultValue = false)]
        public byte[] ExtendedData { get; set; }

        [ObvilixClassProperty("ExtendedDataSize", isKey: false)]
        [DataMember(Name = "ExtendedDataSize", IsRequired = false, EmitDefaultValue = false)]
        public uint? ExtendedDataSize { get; set; }

        [ObvilixClassProperty("ForcedDisconnectDelay", isKey: false)]
        [DataMember(Name = "ForcedDisconnectDelay", IsRequired = false, EmitDefaultValue = false)]
        public uint? ForcedDisconnectDelay { get; set; }

        [ObvilixClassProperty("ForcedDisconnectEnabled", isKey: false)]
        [DataMember(Name = "ForcedDisconnectEnabled", IsRequired = false, EmitDefaultValue = false)]
        public bool? ForcedDisconnectEnabled { get; set; }

        [ObvilixClassProperty("ForcedDisconnectNumRetries", isKey: false)]
        [DataMember(Name = "ForcedDisconnectNumRetries", IsRequired = false, EmitDefaultValue = false)]
        public uint? ForcedDisconnectNumRetries { get; set; }

        /// <summary>
        /// Icon holds raw bytes with no format check. A null array is omitted on output, while an
        /// empty array is written.
        /// </summary>
        [ObvilixClassProperty("Icon", isKey: false)]
        [DataMember(Name = "Icon", IsRequired = false, EmitDefaultValue = false)]
        public byte[] Icon { get; set; }

        [ObvilixClassProperty("IconSize", isKey: false)]
        [DataMember(Name = "IconSize", IsRequired = false, EmitDefaultValue = false)]
        public uint? IconSize { get; set; }

        [ObvilixClassProperty("IgnoreAddressSchedule", isKey: false)]
        [DataMember(Name = "IgnoreAddressSchedule", IsRequired = false, EmitDefaultValue = false)]
        public bool? IgnoreAddressSchedule { get; set; }

        [ObvilixClassProperty("ImageDiskLayout", isKey: false)]
        [DataMember(Name = "ImageDiskLayout", IsRequired = false, EmitDefaultValue = false)]
        public string ImageDiskLayout { get; set; }

        [ObvilixClassProperty("ImageIndex", isKey: false)]
        [DataMember(Name = "ImageIndex", IsRequired = false, EmitDefaultValue = false)]
        public uint? ImageIndex { get; set; }

        [ObvilixClassProperty("ImageOSVersion", isKey: false)]
        [DataMember(Name = "ImageOSVersion", IsRequired = false, EmitDefaultValue = false)]
        public string ImageOSVersion { get; set; }

        [ObvilixClassProperty("ImagePath", isKey: false)]
        [DataMember(Name = "ImagePath", IsRequired = false, EmitDefaultValue = false)]
        public string ImagePath { get; set; }

        [ObvilixClassProperty("ImageProperty", isKey: false)]
        [DataMember(Name = "ImageProperty", IsRequired = false, EmitDefaultValue = false)]
        public string ImageProperty { get; set; }

        /// <summary>
        /// ISVData is another opaque byte array paired with its own size field, ISVDataSize, which
        /// is not derived from the array here.
        /// </summary>
        [ObvilixClassProperty("ISVData", isKey: false)]
        [DataMember(Name = "ISVData", IsRequired = false, EmitDefaultValue = false)]
        public byte[] ISVData { get; set; }

        [ObvilixClassProperty("ISVDataSize", isKey: false)]
        [DataMember(Name = "ISVDataSize", IsRequired = false, EmitDefaultValue = false)]
        public uint? ISVDataSize { get; set; }

        [ObvilixClassProperty("IsVersionCompatible", isKey: false)]
        [DataMember(Name = "IsVersionCompatible", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsVersionCompatible { get; set; }

        [ObvilixClassProperty("Language", isKey: false)]
        [DataMember(Name = "Language", IsRequired = false, EmitDefaultValue = false)]
        public string Language { get; set; }

        [ObvilixClassProperty("LastRefreshTime", isKey: false)]
        [DataMember(Name = "LastRefreshTime", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? LastRefreshTime { get; set; }

        /// <summary>
        /// LocalizedCategoryInstanceNames is a string[] here, while SMS_Application declares a
        /// member of the same name as a List&lt;string&gt;. Both serialize as a collection of
        /// strings, but code moving values between the two types must convert between array and
        /// list.
        /// </summary>
        [ObvilixClassProperty("LocalizedCategoryInstanceNames", isKey: false, EmbeddedType = typeof(string))]
        [DataMember(Name = "LocalizedCategoryInstanceNames", IsRequired = false, EmitDefaultValue = false)]
        public string[] LocalizedCategoryInstanceNames { get; set; }

        [ObvilixClassProperty("Manufacturer", isKey: false)]
        [DataMember(Name = "Manufacturer", IsRequired = false, EmitDefaultValue = false)]
        public string Manufacturer { get; set; }

        [ObvilixClassProperty("MIFFilename", isKey: false)]
        [DataMember(Name = "MIFFilename", IsRequired = false, EmitDefaultValue = false)]
        public string MIFFilename { get; set; }

        [ObvilixClassProperty("MIFName", isKey: false)]
        [DataMember(Name = "MIFName", IsRequired = false, EmitDefaultValue = false)]
        public string MIFName { get; set; }

        [ObvilixClassProperty("MIFPublisher", isKey: false)]
        [DataMember(Name = "MIFPublisher", IsRequired = false, EmitDefaultValue = false)]
        public string MIFPublisher { get; set; }

        [ObvilixClassProperty("MIFVersion", isKey: false)]
        [DataMember(Name = "MIFVersion", IsRequired = false, EmitDefaultValue = false)]
        public string MIFVersion { get; set; }

        [ObvilixClassProperty("Name", isKey: false)]
        [DataMember(Name = "Name", IsRequired = false, EmitDefaultValue = false)]
        public string Name { get; set; }

        [ObvilixClassProperty("NumOfPrograms", isKey: false)]
        [DataMember(Name = "NumOfPrograms", IsRequired = false, EmitDefaultValue = false)]
        public uint? NumOfPrograms { get; set; }

        /// <summary>
        /// OptionalComponents is a uint[] and is tagged without an EmbeddedType, unlike the string
        /// arrays in this class. A null array is omitted on output, and an empty one is still
        /// written.
        /// </summary>
        [ObvilixClassProperty("OptionalComponents", isKey: false)]
        [DataMember(Name = "OptionalComponents", IsRequired = false, EmitDefaultValue = false)]
        public uint[] OptionalComponents { get; set; }

        [ObvilixClassProperty("PackageID", isKey: false)]
        [DataMember(Name = "PackageID", IsRequired = false, EmitDefaultValue = false)]
        public string PackageID { get; set; }

        /// <summary>
        /// PackageSize is a nullable uint, so it cannot hold values above 4294967295. Input larger
        /// than that fails to deserialize.
        /// </summary>
        [ObvilixClassProperty("PackageSize", isKey: false)]
        [DataMember(Name = "PackageSize", IsRequired = false, EmitDefaultValue = false)]
        public uint? PackageSize { get; set; }

        [ObvilixClassProperty("PackageType", isKey: false)]
        [DataMember(Name = "PackageType", IsRequired = false, EmitDefaultValue = false)]
        public uint? PackageType { get; set; }

        /// <summary>
        /// PkgFlags is kept as a single number; no individual bits are tested or named in this
        /// class.
        /// </summary>
        [ObvilixClassProperty("PkgFlags", isKey: false)]
        [DataMember(Name = "PkgFlags", IsRequired = false, EmitDefaultValue = false)]
        public uint? PkgFlags { get; set; }

        [ObvilixClassProperty("PkgSourceFlag", isKey: false)]
        [DataMember(Name = "PkgSourceFlag", IsRequired = false, EmitDefaultValue = false)]
        public uint? PkgSourceFlag { get; set; }

        /// <summary>
        /// PkgSourcePath is an unchecked string; nothing here verifies that it exists or is a
        /// well-formed path.
        /// </summary>
        [ObvilixClassProperty("PkgSourcePath", isKey: false)]
        [DataMember(Name = "PkgSourcePath", IsRequired = false, EmitDefaultValue = false)]
        public string PkgSourcePath { get; set; }

        /// <summary>
        /// PreExecCommandLine and PreExecSourceDirectory are stored strings only; this class does
        /// not run or resolve them.
        /// </summary>
        [ObvilixClassProperty("PreExecCommandLine", isKey: false)]
        [DataMember(Name = "PreExecCommandLine", IsRequired = false, EmitDefaultValue = false)]
        public string PreExecCommandLine { get; set; }

        [ObvilixClassProperty("PreExecSourceDirectory", isKey: false)]
        [DataMember(Name = "PreExecSourceDirectory", IsRequired = false, EmitDefaultValue = false)]
        public string PreExecSourceDirectory { get; set; }

        [ObvilixClassProperty("PreferredAddressType", isKey: false)]
        [DataMember(Name = "PreferredAddressType", IsRequired = false, EmitDefaultValue = false)]
        public string PreferredAddressType { get; set; }

        [ObvilixClassProperty("Priority", isKey: false)]
        [DataMember(Name = "Priority", IsRequired = false, EmitDefaultValue = false)]
        public uint? Priority { get; set; }

        [ObvilixClassProperty("RefreshPkgSourceFlag", isKey: false)]
        [DataMember(Name = "RefreshPkgSourceFlag", IsRequired = false, EmitDefaultValue = false)]
        public bool? RefreshPkgSourceFlag { get; set; }

        [ObvilixClassProperty("ScratchSpace", isKey: false)]
        [DataMember(Name = "ScratchSpace", IsRequired = false, EmitDefaultValue = false)]
        public uint? ScratchSpace { get; set; }

        /// <summary>
        /// SecuredScopeNames is a string[] with EmbeddedType typeof(string). Null is omitted on
        /// output, and an empty array is kept.
        /// </summary>
        [ObvilixClassProperty("SecuredScopeNames", isKey: false, EmbeddedType = typeof(string))]
        [DataMember(Name = "SecuredScopeNames", IsRequired = false, EmitDefaultValue = false)]
        public string[] SecuredScopeNames { get; set; }

        /// <summary>
        /// SedoObjectVersion is kept as text, not a number.
        /// </summary>
        [ObvilixClassProperty("SedoObjectVersion", isKey: false)]
        [DataMember(Name = "SedoObjectVersion", IsRequired = false, EmitDefaultValue = false)]
        public string SedoObjectVersion { get; set; }

        [ObvilixClassProperty("ShareName", isKey: false)]
        [DataMember(Name = "ShareName", IsRequired = false, EmitDefaultValue = false)]
        public string ShareName { get; set; }

        [ObvilixClassProperty("ShareType", isKey: false)]
        [DataMember(Name = "ShareType", IsRequired = false, EmitDefaultValue = false)]
        public uint? ShareType { get; set; }

        /// <summary>
        /// SourceDate is a nullable DateTime that stays null when absent rather than taking a
        /// default date.
        /// </summary>
        [ObvilixClassProperty("SourceDate", isKey: false)]
        [DataMember(Name = "SourceDate", IsRequired = false, EmitDefaultValue = false)]
        public DateTime? SourceDate { get; set; }

        [ObvilixClassProperty("SourceSite", isKey: false)]
        [DataMember(Name = "SourceSite", IsRequired = false, EmitDefaultValue = false)]
        public string SourceSite { get; set; }

        /// <summary>
        /// SourceVersion and StoredPkgVersion are independent uint? values, and nothing here
        /// compares them or keeps them in step.
        /// </summary>
        [ObvilixClassProperty("SourceVersion", isKey: false)]
        [DataMember(Name = "SourceVersion", IsRequired = false, EmitDefaultValue = false)]
        public uint? SourceVersion { get; set; }

        [ObvilixClassProperty("StoredPkgPath", isKey: false)]
        [DataMember(Name = "StoredPkgPath", IsRequired = false, EmitDefaultValue = false)]
        public string StoredPkgPath { get; set; }

        [ObvilixClassProperty("StoredPkgVersion", isKey: false)]
        [DataMember(Name = "StoredPkgVersion", IsRequired = false, EmitDefaultValue = false)]
        public uint? StoredPkgVersion { get; set; }

        /// <summary>
        /// Version is a string, while SourceVersion and StoredPkgVersion are uints, so the three
        /// are not comparable without conversion.
        /// </summary>
        [ObvilixClassProperty("Version", isKey: false)]
        [DataMember(Name = "Version", IsRequired = false, EmitDefaultValue = false)]
        public string Version { get; set; }

        #endregion SMS_BootImagePackage Properties
    }
}
