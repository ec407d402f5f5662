using Obvilix.Core.Plugins.Base.Abstractions;

using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    ///     Represents driver data for a driver package configuration item.
    /// </summary>
    [DataContract]
    public class SMS_Driver : SMS_ConfigurationItemLatestBaseClass, IObvilixPluginResult
    {
        /// <summary>
        ///     Indicates the directory where the driver is downloaded to at the <see langword="SMS_ContentFileDestination" /> configuration item.
        /// </summary>
        [DataMember]
        public string ContentSourcePath { get; set; }

        /// <summary>
        ///     Indicates whether the driver is boot-critical. A boot-critical driver is required to start the device.
        /// </summary>
        [DataMember]
        public bool? DriverBootCritical { get; set; }

        /// <summary>
        ///     Indicates the device class of the driver.
        /// </summary>
        [DataMember]
        public string DriverClass { get; set; }

        /// <summary>
        ///     Indicates the date and time when the driver was created or last updated. The date and time are stored as Coordinated Universal Time (UTC).
        /// </summary>
        [DataMember]
        public DateTime? DriverDate { get; set; }

        /// <summary>
        ///     Indicates the relative path to the driver's INF file.
        /// </summary>
        [DataMember]
        public string DriverINFFile { get; set; }

        /// <summary>
        ///     Indicates the name of the driver provider.
        /// </summary>
        [DataMember]
        public string DriverProvider { get; set; }

        /// <summary>
        ///     Indicates whether the driver is digitally signed by a vendor.
        /// </summary>
        [DataMember]
        public bool? DriverSigned { get; set; }

        /// <summary>
        ///     Indicates the name of the entity that digitally signed the driver.
        /// </summary>
        [DataMember]
        public string DriverSigner { get; set; }

        /// <summary>
        ///     Indicates the type of driver.
        /// </summary>
        [DataMember]
        public string DriverType { get; set; }

        /// <summary>
        ///     Indicates the version of the driver.
        /// </summary>
        [DataMember]
        public string DriverVersion { get; set; }
    }
}
