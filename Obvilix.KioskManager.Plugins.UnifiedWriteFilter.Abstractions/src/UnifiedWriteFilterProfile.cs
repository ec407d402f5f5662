/*
 * Describes a named profile, keyed by a Guid, that bundles an overlay type and size with file and
 * registry exclusion lists. It converts to and from a string with DataContractSerializer.
 * Serialize writes the XML into a memory stream and reads it back as text, and Deserialize feeds
 * such text through the same serializer, so the two round-trip.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

namespace Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions
{
    [DataContract]
    public class UnifiedWriteFilterProfile : IObvilixPluginResult
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Guid Guid { get; set; }

        [DataMember]
        public OverlayType OverlayType { get; set; }

        /// <summary>
        /// A plain uint, unlike SessionConfiguration.MaximumSize, so a profile always carries a
        /// size, and that size is zero when it was never set.
        /// </summary>
        [DataMember]
        public uint OverlaySize { get; set; }

        [DataMember]
        public List<string> FileExclusions { get; set; }

        [DataMember]
        public List<string> RegistryExclusions { get; set; }

        public static UnifiedWriteFilterProfile Deserialize(string serializedProfile)
        {
            UnifiedWriteFilterProfile profile = null;
            // Null or empty input returns null instead of reaching the serializer.
            if (string.IsNullOrEmpty(serializedProfile))
            {
                return profile;
            }

            using (Stream str = new MemoryStream())
            {
                // Populate our memory stream with the serialized profile
                var bytes = Encoding.UTF8.GetBytes(serializedProfile);
                str.Write(bytes, 0, bytes.Length);
                // Rewinds after writing. ReadObject reads from the current position, so without
                // this it would start at the end of the stream.
                str.Position = 0;

                // Convert it
                var ser = new DataContractSerializer(typeof(UnifiedWriteFilterProfile));
                profile = (UnifiedWriteFilterProfile)ser.ReadObject(str);
            }

            return profile;
        }

        public string Serialize()
        {
            string serializedProfile = "";

            using (MemoryStream mstream = new MemoryStream())
            {
                using (StreamReader reader = new StreamReader(mstream))
                {
                    var ser = new DataContractSerializer(typeof(UnifiedWriteFilterProfile));
                    ser.WriteObject(mstream, this);
                    // Rewinds so that the reader, created before the write, reads the XML from its
                    // start.
                    mstream.Position = 0;
                    serializedProfile = reader.ReadToEnd();
                }
            }

            return serializedProfile;
        }
    }


}
