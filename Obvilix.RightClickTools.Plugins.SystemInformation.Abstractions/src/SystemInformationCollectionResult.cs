/*
 * Holds one row of collected facts per computer: OnOff, console user, restart data, model and OS,
 * cache usage, client version, domain, IP and MAC addresses, inventory timestamps and site code.
 * Almost every value is text, and only the restart and inventory times are nullable dates.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    [DataContract]
    public class SystemInformationCollectionResult : IObvilixPluginResult
    {
        /// <summary>
        /// Only this property carries a DisplayName, which gives component-model views the label
        /// "ComputerName".
        /// </summary>
        [DataMember]
        [DisplayName("ComputerName")]
        public string ComputerName { get; set; }

        [DataMember]
        public string OnOff { get; set; }

        [DataMember]
        public string ConsoleUser { get; set; }

        [DataMember]
        public DateTime? LastRestartTime { get; set; }

        /// <summary>
        /// This is a string here, unlike the bool? of the same name in GeneralSystemInformation.
        /// </summary>
        [DataMember]
        public string PendingRestart { get; set; }

        [DataMember]
        public string Model { get; set; }

        [DataMember]
        public string OperatingSystem { get; set; }

        /// <summary>
        /// The cache figures are stored as strings, so sorting or summing them needs parsing first.
        /// </summary>
        [DataMember]
        public string CacheAvailablePercent { get; set; }

        [DataMember]
        public string CacheAvailableSize { get; set; }

        [DataMember]
        public string CachePath { get; set; }

        [DataMember]
        public string CacheSize { get; set; }

        [DataMember]
        public string CacheUsedPercent { get; set; }

        [DataMember]
        public string CacheUsedSize { get; set; }

        [DataMember]
        public string ClientVersion { get; set; }

        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public string IpAddress { get; set; }

        [DataMember]
        public DateTime? LastHardwareInventoryCycle { get; set; }

        [DataMember]
        public DateTime? LastHardwareInventoryReport { get; set; }

        [DataMember]
        public DateTime? LastSoftwareInventoryScanCycle { get; set; }

        [DataMember]
        public DateTime? LastSoftwareInventoryReport { get; set; }

        [DataMember]
        public string MacAddress { get; set; }

        [DataMember]
        public string SiteCode { get; set; }
    }
}
