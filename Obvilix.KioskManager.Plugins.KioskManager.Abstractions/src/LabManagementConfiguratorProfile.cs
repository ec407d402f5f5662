using Obvilix.Core.Plugins.Base.Abstractions;

using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

namespace Obvilix.KioskManager.Plugins.KioskManager.Abstractions
{
    /// <summary>
    /// Encapsulates the lab management configuration's current state
    /// </summary>
    [DataContract]
    public class LabManagementConfigurationState : IObvilixPluginResult
    {
        /// <summary>
        /// The lab management configuration's current state
        /// </summary>
        [DataMember]
        public string State { get; set; }

        /// <summary>
        /// The lab management configuration's applied profile, in Base64 UTF-8 format
        /// </summary>
        [DataMember]
        [Sensitive]
        public string Profile { get; set; }

        /// <summary>
        /// The applied profile's name
        /// </summary>
        [DataMember]
        public string ProfileName { get; set; }

        /// <summary>
        /// The applied profile's date
        /// </summary>
        [DataMember]
        public DateTime? AppliedDate { get; set; }
    }

    /// <summary>
    /// Encapsulates a lab management configurator's profile
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Data_Display_Classes")]
    public class LabManagementConfiguratorProfile : IObvilixPluginResult
    {
        /// <summary>
        /// Profile name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// The lab management configuration's serialized profile in Base64 UTF-8 format
        /// </summary>
        [DataMember]
        [Sensitive]
        public string Profile { get; set; }

        /// <summary>
        /// A dictionary containing the deserialized lab management configurator options
        /// </summary>
        [IgnoreDataMember]
        public IDictionary<string, string> Parameters { get; set; }

        public LabManagementConfiguratorProfile()
        {
            Parameters = new Dictionary<string, string>();
        }

        /// <summary>
        /// Deserializes a lab management configurator profile from string
        /// </summary>
        /// <param name="serializedProfile">The serialized profile</param>
        /// <returns>A deserialized profile instance</returns>
        public static LabManagementConfiguratorProfile Deserialize(string serializedProfile)
        {
            LabManagementConfiguratorProfile profile = null;

            if (string.IsNullOrEmpty(serializedProfile))
            {
                return profile;
            }

            using (Stream mStream = new MemoryStream())
            {
                // Write the serialized string into memory
                byte[] bytes = Encoding.UTF8.GetBytes(serializedProfile);
                mStream.Write(bytes, 0, bytes.Length);
                mStream.Position = 0;

                // Rebuild the object from the serialized version
                DataContractSerializer dcs = new DataContractSerializer(typeof(LabManagementConfiguratorProfile));
                profile = (LabManagementConfiguratorProfile)dcs.ReadObject(mStream);
            }

            return profile;
        }

        /// <summary>
        /// Serializes the profile as a string
        /// </summary>
        /// <returns>The serialized profile</returns>
        public string Serialize()
        {
            string serializedProfile = "";

            // Serialize the object into memory
            using (MemoryStream mStream = new MemoryStream())
            using (StreamReader reader = new StreamReader(mStream))
            {
                DataContractSerializer dcs = new DataContractSerializer(typeof(LabManagementConfiguratorProfile));
                dcs.WriteObject(mStream, this);

                mStream.Position = 0;
                serializedProfile = reader.ReadToEnd();
            }

            return serializedProfile;
        }
    }
}
