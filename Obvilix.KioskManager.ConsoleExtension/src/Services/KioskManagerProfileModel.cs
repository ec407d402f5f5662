using Obvilix.KioskManager.Plugins.KioskManager.Abstractions;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obvilix.KioskManager.ConsoleExtension.Services
{
    /// <summary>
    /// Database model for <see cref="LabManagementConfiguratorProfile"/>
    /// </summary>
    [Table("KioskManagerProfiles")]
    public class KioskManagerProfileModel
    {
        /// <summary>
        /// The database model Id
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// The name of the profile
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The profile details
        /// </summary>
        public string SerializedProfile { get; set; }
    }
}
