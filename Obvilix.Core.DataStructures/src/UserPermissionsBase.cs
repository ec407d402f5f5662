/*
 * Shared state and XML text conversion for permission sets, with subclasses supplying only the
 * UserHasPermission check. Serialize writes whatever the runtime type is, while Deserialize always
 * reads as UserPermissions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace Obvilix.Core.DataStructures
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Mobile_Tools_Enterprise___Server")]
    public abstract class UserPermissionsBase : IUserPermissions
    {
        public abstract bool UserHasPermission(string pluginName, string role);

        [DataMember]
        public bool Role { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public IList<IUserPermission> Permissions { get; set; }

        [DataMember]
        public DateTime Expiration { get; set; }

        [DataMember]
        public byte[] HashValue { get; set; }

        /// <summary>
        /// Excluded from serialization, so a deserialized set has IntPtr.Zero here.
        /// </summary>
        [IgnoreDataMember]
        public IntPtr UserHandle { get; set; }

        /// <summary>
        /// Rewinding to 0 after WriteObject is what lets the reader return the XML just written.
        /// </summary>
        public string Serialize()
        {
            string retVal = "";
            using (MemoryStream stream = new MemoryStream())
            using (StreamReader reader = new StreamReader(stream))
            {
                var serializer = new DataContractSerializer(this.GetType());
                serializer.WriteObject(stream, this);
                stream.Position = 0;
                retVal = reader.ReadToEnd();
            }
            return retVal;
        }



        /// <summary>
        /// Null or empty text, or any failure inside ReadObject, yields null. Passing false skips
        /// the root-element name check, so only the content has to fit the UserPermissions
        /// contract.
        /// </summary>
        public static IUserPermissions Deserialize(string serializedType)
        {
            IUserPermissions userPermission = null;
            if (!string.IsNullOrEmpty(serializedType))
            {
                using (var reader = XmlReader.Create(new StringReader(serializedType)))
                {
                    var deserializer = new DataContractSerializer(typeof(UserPermissions));
                    try
                    {
                        userPermission = (IUserPermissions)deserializer.ReadObject(reader, false);
                    }
                    catch
                    {
                        return null;
                    }
                }
            }
            return userPermission;
        }




    }
}
