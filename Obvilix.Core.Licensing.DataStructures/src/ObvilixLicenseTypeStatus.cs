using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.Core.Licensing.DataStructures
{
    /// <summary>
    /// What the installed licences add up to for one licence type.
    /// </summary>
    [DataContract]
    public class ObvilixLicenseTypeStatus
    {
        [DataMember]
        public LicenseType LicenseType { get; set; }

        [DataMember]
        public ObvilixLicenseFileStatus Status { get; set; }

        /// <summary>The largest device count of the licences counted.</summary>
        [DataMember]
        public int DeviceCount { get; set; }

        /// <summary>The latest expiration of the licences counted.</summary>
        [DataMember]
        public DateTime ExpirationDate { get; set; }

        [DataMember]
        public IList<LicenseManifest<ObvilixLicense>> Licenses { get; set; } = new List<LicenseManifest<ObvilixLicense>>();

        [DataMember]
        public ICollection<Tuple<string, string>> AuthorizedPluginCommands { get; set; } = new List<Tuple<string, string>>();
    }
}
