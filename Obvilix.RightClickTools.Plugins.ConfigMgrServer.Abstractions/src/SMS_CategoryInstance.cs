using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Tools;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// The SMS_CategoryInstance class contains information about specific categories.
    /// </summary>
    [DataContract(Name = "SMS_CategoryInstance")]
    public class SMS_CategoryInstance : IObvilixPluginResult
    {
        /// <summary>
        /// Unique string value for this category instance. This value is used by the TaskSequence__UniqueID property, 
        /// the TaskSequencePackage_UniqueIDs property, and the PlatformCategoryInstance_UniqueIDs property on the 
        /// Configuration Manager provider class SMS_TaskSequence.
        /// </summary>
        [ObvilixClassProperty("CategoryInstance_UniqueID", isKey: false)]
        [DataMember(Name = "CategoryInstance_UniqueID", IsRequired = false, EmitDefaultValue = false)]
        public string CategoryInstance_UniqueID { get; set; }

        /// <summary>
        /// Unique identifier for this category instance.
        /// </summary>
        [ObvilixClassProperty("CategoryInstanceID", isKey: false)]
        [DataMember(Name = "CategoryInstanceID", IsRequired = false, EmitDefaultValue = false)]
        public uint? CategoryInstanceID { get; set; }

        /// <summary>
        /// Name of the configuration item type.
        /// </summary>
        [ObvilixClassProperty("CategoryTypeName", isKey: false)]
        [DataMember(Name = "CategoryTypeName", IsRequired = false, EmitDefaultValue = false)]
        public string CategoryTypeName { get; set; }

        /// <summary>
        /// Category name for the default locale. To retrieve the LocalizedCategoryInstanceName for another MS/LCID locale pair, 
        /// you must call PropertyListChangeTextDescriptor (WMI Provider). The following locales are available:
        /// 00000409 en-US English/United States
        /// 0000040C fr-FR French(France)
        /// 00000407 de-DE German/Germany
        /// 0000080A es-MX Spanish/Mexico
        /// 00000419 ru-RU Russian/Russia
        /// 00000411 ja-JP Japanese/Japan
        /// 00000804 zh-CN Chinese(People's Republic of China)
        /// </summary>
        [ObvilixClassProperty("LocalizedCategoryInstanceName", isKey: false)]
        [DataMember(Name = "LocalizedCategoryInstanceName", IsRequired = false, EmitDefaultValue = false)]
        public string LocalizedCategoryInstanceName { get; set; }

        /// <summary>
        /// ID of the locale used by the LocalizedCategoryInstanceName. The default locale is 1033, which is Locale-LCID for USEnglish.
        /// </summary>
        [ObvilixClassProperty("LocalizedPropertyLocaleID", isKey: false)]
        [DataMember(Name = "LocalizedPropertyLocaleID", IsRequired = false, EmitDefaultValue = false)]
        public uint? LocalizedPropertyLocaleID { get; set; }

        /// <summary>
        /// Identifier for the parent category.
        /// </summary>
        [ObvilixClassProperty("ParentCategoryInstanceID", isKey: false)]
        [DataMember(Name = "ParentCategoryInstanceID", IsRequired = false, EmitDefaultValue = false)]
        public uint? ParentCategoryInstanceID { get; set; }

        /// <summary>
        /// Three character site code of the Configuration Manager primary site that manages this category instance.
        /// </summary>
        [ObvilixClassProperty("SourceSite", isKey: false)]
        [DataMember(Name = "SourceSite", IsRequired = false, EmitDefaultValue = false)]
        public string SourceSite { get; set; }
    }
}
