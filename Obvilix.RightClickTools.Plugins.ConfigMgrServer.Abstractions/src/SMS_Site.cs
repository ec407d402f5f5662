/*
 * A site record as nullable data-member auto-properties, with no logic. Mode, Status and Type use
 * nullable enums, while RequestedStatus is a raw nullable number and so is not checked against
 * SiteStatus values.
 */
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_Site : Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        [DataMember]
        public uint? BuildNumber
        {
            get;
            set;
        }

        [DataMember]
        public string Features
        {
            get;
            set;
        }

        [DataMember]
        public string InstallDir
        {
            get;
            set;
        }

        [DataMember]
        public SiteMode? Mode
        {
            get;
            set;
        }

        /// <summary>
        /// A parent site is referred to only by this code string; the class holds no link to
        /// another SMS_Site.
        /// </summary>
        [DataMember]
        public string ReportingSiteCode
        {
            get;
            set;
        }

        [DataMember]
        public uint? RequestedStatus
        {
            get;
            set;
        }

        [DataMember]
        public string ServerName
        {
            get;
            set;
        }

        [DataMember]
        public string SiteCode
        {
            get;
            set;
        }

        [DataMember]
        public string SiteName
        {
            get;
            set;
        }

        [DataMember]
        public SiteStatus? Status
        {
            get;
            set;
        }
        /// <summary>
        /// Time zone data stays a raw string here, with no parsing.
        /// </summary>
        [DataMember]
        public string TimeZoneInfo
        {
            get;
            set;
        }
        [DataMember]
        public SiteType? Type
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
