namespace EvviBex.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Define the server settings for updates
    /// </summary>
    [DataContract]
    public class UpdatesData : IModelData
    {
        private Guid _modelType = Guid.Parse("3BB34F51-A76F-47E1-81EA-B349BCCB3CF1");

        /// <summary>
        /// What the source of Windows product updates should be
        /// </summary>
        public enum WindowsUpdateSource
        {
            /// <summary>
            /// Updates not configured
            /// </summary>
            NotConfigured = 0,

            /// <summary>
            /// Updates from Microsoft
            /// </summary>
            Microsoft = 1,

            /// <summary>
            /// Updates from Windows Server Update Services (WSUS)
            /// </summary>
            WSUS = 2,

            /// <summary>
            /// Updates from Systems Center Configuration Manager (SCCM)
            /// </summary>
            SCCM = 3,
        }

        /// <inheritdoc/>
        [DataMember]
        public Guid ModelType
        {
            get
            {
                return _modelType;
            }

            set
            {
                _modelType = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not to enable daily backups of the image
        /// </summary>
        [DataMember]
        public bool ScheduleDailyBackups { get; set; }

        /// <summary>
        /// Gets or sets a value indicating what updates location the device is configured to use
        /// </summary>
        [DataMember]
        public WindowsUpdateSource CurrentWindowsUpdateSource { get; set; }

        /// <summary>
        /// Gets or sets the server URI to set for WSUS or SCCM updates
        /// </summary>
        [DataMember]
        public string WindowsUpdateServer { get; set; }

        /// <summary>
        /// Gets or sets the server URI to set for firmware updates, i.e. LEMS, CSI, or BIOS
        /// </summary>
        [DataMember]
        public string FirmwareUpdateServer { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether or not to enable automatic Windows product updates
        /// </summary>
        [DataMember]
        public bool WindowsAutomaticUpdatesEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether or not to enable automatic firmware updates
        /// </summary>
        [DataMember]
        public bool FirmwareAutomaticUpdatesEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether or not to enable the Enhanced Write Filter (EWF) update scripting
        /// </summary>
        [DataMember]
        public bool EnhancedWriteFilterEnabled { get; set; }
    }
}
