namespace EvviBex.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Define the user account control settings of a device
    /// </summary>
    [DataContract]
    public class UserAccountControlData : IModelData
    {
        /// <summary>
        /// Define the levels of user account control (UAC)
        /// </summary>
        public enum UserAccountControlLevel
        {
            /// <summary>
            /// Users will be warned even if they try to change Windows settings
            /// </summary>
            AlwaysNotify = 0,

            /// <summary>
            /// Notify the user with the Windows status theme; still allows the user to change Windows settings without warnings
            /// </summary>
            NotifySecureDesktop = 1,

            /// <summary>
            /// Notify the user without the Windows status theme; still allows the user to change Windows settings without warnings
            /// </summary>
            Notify = 2,

            /// <summary>
            /// Do not notify the user; requires restart after changing UAC settings
            /// </summary>
            NeverNotify = 3,
        }

        /// <inheritdoc/>
        public UserAccountControlData()
        {
            ModelType = Guid.Parse("5335cc16-a9eb-4294-9188-9c71fa4bb886");
        }

        /// <inheritdoc/>
        [DataMember]
        public Guid ModelType { get; set; }

        /// <summary>
        /// Gets or sets the level for User Access Control (UAC) settings
        /// </summary>
        [DataMember]
        public UserAccountControlLevel UserAccountControlSetting { get; set; }
    }
}
