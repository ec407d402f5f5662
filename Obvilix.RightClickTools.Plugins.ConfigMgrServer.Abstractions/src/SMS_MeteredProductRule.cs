/*
 * Carries one metered product rule as a serializable record whose auto-properties are all marked
 * as data members, so it stores values but applies no checks or defaults. Each value-type property
 * is nullable, so a field that was never set stays null instead of reading as false, zero or a
 * default date.
 */
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_MeteredProductRule : Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        [DataMember]
        public bool? ApplyToChildSites
        {
            get;
            set;
        }

        [DataMember]
        public string Comment
        {
            get;
            set;
        }

        [DataMember]
        public bool? Enabled
        {
            get;
            set;
        }

        [DataMember]
        public string FileName
        {
            get;
            set;
        }

        [DataMember]
        public string FileVersion
        {
            get;
            set;
        }

        [DataMember]
        public uint? LanguageID
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? LastUpdateTime
        {
            get;
            set;
        }

        [DataMember]
        public string OriginalFileName
        {
            get;
            set;
        }

        [DataMember]
        public string ProductName
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable like the other numbers, so a rule without an identifier reads back as null,
        /// never as 0.
        /// </summary>
        [DataMember]
        public uint? RuleID
        {
            get;
            set;
        }

        [DataMember]
        public string SecurityKey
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
        public string SourceSite
        {
            get;
            set;
        }
    }
}
