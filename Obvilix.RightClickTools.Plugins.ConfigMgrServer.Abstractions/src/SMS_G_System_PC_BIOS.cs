/*
 * Carries one computer's BIOS inventory row as a serializable plugin result. It covers version
 * strings, SMBIOS version numbers, languages, release and install dates, serial number and
 * software element state. SoftwareElementState, Status and TargetOperatingSystem are non-nullable
 * enums that always hold a value.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_G_System_PC_BIOS : IObvilixPluginResult
    {
        [DataMember]
        public string BiosCharacteristics { get; set; }

        /// <summary>
        /// BIOSVersion, BuildNumber, SMBIOSBIOSVersion and Version are all strings, so none of them
        /// is parsed or compared numerically here.
        /// </summary>
        [DataMember]
        public string BIOSVersion { get; set; }

        [DataMember]
        public string BuildNumber { get; set; }

        [DataMember]
        public string Caption { get; set; }

        [DataMember]
        public string CodeSet { get; set; }

        [DataMember]
        public string CurrentLanguage { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public uint? GroupID { get; set; }

        [DataMember]
        public string IdentificationCode { get; set; }

        [DataMember]
        public uint? InstallableLanguages { get; set; }

        [DataMember]
        public DateTime? InstallDate { get; set; }

        [DataMember]
        public string LanguageEdition { get; set; }

        [DataMember]
        public string ListOfLanguages { get; set; }

        [DataMember]
        public string Manufacturer { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string OtherTargetOS { get; set; }

        [DataMember]
        public uint? PrimaryBIOS { get; set; }

        [DataMember]
        public DateTime? ReleaseDate { get; set; }

        [DataMember]
        public uint? ResourceID { get; set; }

        [DataMember]
        public uint? RevisionID { get; set; }

        [DataMember]
        public string SerialNumber { get; set; }

        [DataMember]
        public string SMBIOSBIOSVersion { get; set; }

        /// <summary>
        /// The SMBIOS version comes as two separate uint? parts. Version 3.2 arrives as major 3 and
        /// minor 2, and either part may be null on its own.
        /// </summary>
        [DataMember]
        public uint? SMBIOSMajorVersion { get; set; }

        [DataMember]
        public uint? SMBIOSMinorVersion { get; set; }

        [DataMember]
        public uint? SMBIOSPresent { get; set; }

        [DataMember]
        public string SoftwareElementID { get; set; }

        [DataMember]
        public SoftwareElementState SoftwareElementState { get; set; }

        /// <summary>
        /// Status is an enum here, while other contracts keep Status as a string, so values cannot
        /// be copied across without conversion.
        /// </summary>
        [DataMember]
        public Status Status { get; set; }

        [DataMember]
        public TargetOperatingSystem TargetOperatingSystem { get; set; }

        [DataMember]
        public DateTime? TimeStamp { get; set; }

        [DataMember]
        public string Version { get; set; }
    }
}
