/*
 * Gathers the fields shared by package records as nullable data-member auto-properties, and is the
 * base that SMS_Package and SMS_OperatingSystemInstallPackage extend. It has no logic: values are
 * stored as given, and the derived types add their own members on top. Binary blobs are byte
 * arrays kept next to separate size fields. List-valued fields are List<string> and stay null
 * until assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Neither sealed nor abstract, so it can be created and serialized on its own as well as
    /// through a subclass. With DataContractSerializer, the members declared here are written
    /// before those of a derived class.
    /// </summary>
    [DataContract]
    public class SMS_PackageBaseClass : Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        [DataMember]
        public PackageActionInProgress? ActionInProgress
        {
            get;
            set;
        }

        [DataMember]
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// The raw bytes and ExtendedDataSize are set independently. Nothing here keeps the size
        /// equal to ExtendedData.Length, so code reading one should not assume the other matches.
        /// </summary>
        [DataMember]
        public byte[] ExtendedData
        {
            get;
            set;
        }

        [DataMember]
        public uint? ExtendedDataSize
        {
            get;
            set;
        }

        /// <summary>
        /// The forced-disconnect delay, enabled flag and retry count are three separate nullable
        /// values with no range check.
        /// </summary>
        [DataMember]
        public uint? ForcedDisconnectDelay
        {
            get;
            set;
        }

        [DataMember]
        public bool? ForcedDisconnectEnabled
        {
            get;
            set;
        }

        [DataMember]
        public uint? ForcedDisconnectNumRetries
        {
            get;
            set;
        }

        /// <summary>
        /// Icon and IconSize follow the same pattern: the array may be null while the size holds a
        /// number, or the reverse.
        /// </summary>
        [DataMember]
        public byte[] Icon
        {
            get;
            set;
        }

        [DataMember]
        public uint? IconSize
        {
            get;
            set;
        }

        [DataMember]
        public bool? IgnoreAddressSchedule
        {
            get;
            set;
        }

        /// <summary>
        /// ISVData and ISVDataSize are likewise stored apart, with no length check.
        /// </summary>
        [DataMember]
        public byte[] ISVData
        {
            get;
            set;
        }

        [DataMember]
        public uint? ISVDataSize
        {
            get;
            set;
        }

        [DataMember]
        public bool? IsVersionCompatible
        {
            get;
            set;
        }

        [DataMember]
        public string Language
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? LastRefreshTime
        {
            get;
            set;
        }

        /// <summary>
        /// Left null, not empty, unless assigned, so callers must check before enumerating.
        /// </summary>
        [DataMember]
        public List<string> LocalizedCategoryInstanceNames
        {
            get;
            set;
        }

        [DataMember]
        public string Manufacturer
        {
            get;
            set;
        }

        [DataMember]
        public string MIFFilename
        {
            get;
            set;
        }

        [DataMember]
        public string MIFName
        {
            get;
            set;
        }

        [DataMember]
        public string MIFPublisher
        {
            get;
            set;
        }

        [DataMember]
        public string MIFVersion
        {
            get;
            set;
        }
        [DataMember]
        public string Name
        {
            get;
            set;
        }

        [DataMember]
        public uint? NumOfPrograms
        {
            get;
            set;
        }

        [DataMember]
        public string PackageID
        {
            get;
            set;
        }

        [DataMember]
        public uint? PackageSize
        {
            get;
            set;
        }
        /// <summary>
        /// Package type, flags, source flag and share type are nullable enums, so a missing value
        /// is null rather than the enum's zero member.
        /// </summary>
        [DataMember]
        public ContentType? PackageType
        {
            get;
            set;
        }

        [DataMember]
        public PackageFlags? PkgFlags
        {
            get;
            set;
        }

        [DataMember]
        public PackageSourceFlag? PkgSourceFlag
        {
            get;
            set;
        }

        [DataMember]
        public string PkgSourcePath
        {
            get;
            set;
        }

        [DataMember]
        public string PreferredAddressType
        {
            get;
            set;
        }

        [DataMember]
        public uint? Priority
        {
            get;
            set;
        }

        [DataMember]
        public bool? RefreshPkgSourceFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Follows the same null-until-assigned rule as LocalizedCategoryInstanceNames.
        /// </summary>
        [DataMember]
        public List<string> SecuredScopeNames
        {
            get;
            set;
        }

        [DataMember]
        public string SedoObjectVersion
        {
            get;
            set;
        }

        [DataMember]
        public string ShareName
        {
            get;
            set;
        }

        [DataMember]
        public PackageShareType? ShareType
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? SourceDate
        {
            get;
            set;
        }

        [DataMember]
        public string SourceSite
        {
            get;
            set;
        }

        /// <summary>
        /// SourceVersion and StoredPkgVersion are numbers while Version is a string; the class
        /// keeps no link among them.
        /// </summary>
        [DataMember]
        public uint? SourceVersion
        {
            get;
            set;
        }

        [DataMember]
        public string StoredPkgPath
        {
            get;
            set;
        }

        [DataMember]
        public uint? StoredPkgVersion
        {
            get;
            set;
        }

        [DataMember]
        public string Version
        {
            get;
            set;
        }
    }
}
