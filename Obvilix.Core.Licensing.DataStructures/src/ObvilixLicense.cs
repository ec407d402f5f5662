using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.Licensing.DataStructures
{
    /// <summary>
    /// The licence itself, carried as the Data of a signed LicenseManifest.
    /// </summary>
    [DataContract]
    public class ObvilixLicense
    {
        /// <summary>Identifies the licence; licence files are named after it.</summary>
        [DataMember]
        public Guid LicenseGuid { get; set; }

        [DataMember]
        public LicenseType LicenseType { get; set; }

        [DataMember]
        public int DeviceCount { get; set; }

        /// <summary>(plug-in, command) pairs the licence allows beyond its type.</summary>
        [DataMember]
        public IEnumerable<Tuple<string, string>> AuthorizedPluginCommands { get; set; }

        [DataMember]
        public string Organization { get; set; }
    }
}
