/*
 * Links one category ID to one object key and a numeric object type. ObjectTypeID is a raw
 * nullable number, not the ObjectContentTypeID enum used by the content records.
 */
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    [DataContract]
    public class SMS_SecuredCategoryMembership: Obvilix.Core.Plugins.Base.Abstractions.IObvilixPluginResult
    {
        [DataMember]
        public string CategoryID
        {
            get;
            set;
        }

        [DataMember]
        public string ObjectKey
        {
            get;
            set;
        }

        [DataMember]
        public uint? ObjectTypeID
        {
            get;
            set;
        }
    }
}
