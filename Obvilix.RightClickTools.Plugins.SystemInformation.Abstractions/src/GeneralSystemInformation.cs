/*
 * Carries one computer's general facts as a serializable plugin result: OS and release, install
 * and boot times, domain and console user, maker, model, serial, BIOS details, restart state and
 * MAC address.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    [DataContract]
    public class GeneralSystemInformation : IObvilixPluginResult
    {
        [DataMember]
        public string OperatingSystem { get; set; }

        [DataMember]
        public string ServicePack { get; set; }

        [DataMember]
        public string OsReleaseId { get; set; }

        /// <summary>
        /// Dates are nullable, so an unknown value stays null rather than DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? InstallDate { get; set; }

        [DataMember]
        public string Domain { get; set; }

        [DataMember]
        public string ConsoleUser { get; set; }

        [DataMember]
        public DateTime? LastBootTime { get; set; }

        [DataMember]
        public string Manufacturer { get; set; }

        [DataMember]
        public string Model { get; set; }

        [DataMember]
        public string SerialNumber { get; set; }

        [DataMember]
        public string BIOSVersion { get; set; }

        [DataMember]
        public DateTime? BIOSReleaseDate { get; set; }

        /// <summary>
        /// bool? keeps an unknown restart state apart from false. SystemInformationCollectionResult
        /// holds the same fact as a string.
        /// </summary>
        [DataMember]
        public bool? PendingRestart { get; set; }
        
        [DataMember]
        public string MacAddress { get; set; }
    }
}
