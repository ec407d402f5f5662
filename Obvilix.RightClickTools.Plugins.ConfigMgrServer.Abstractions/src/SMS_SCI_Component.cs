/*
 * One component setting record as data-member auto-properties. FileType and Flag are nullable raw
 * numbers, not enums, so their values are stored unchecked and null means absent.
 */
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_SCI_Component : Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        [DataMember]
        public string ComponentName
        {
            get;
            set;
        }

        [DataMember]
        public uint? FileType
        {
            get;
            set;
        }

        [DataMember]
        public uint? Flag
        {
            get;
            set;
        }

        [DataMember]
        public string ItemName
        {
            get;
            set;
        }

        [DataMember]
        public string ItemType
        {
            get;
            set;
        }

        /// <summary>
        /// Name sits beside ComponentName and ItemName; this class keeps no link between them.
        /// </summary>
        [DataMember]
        public string Name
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
    }
}
