using Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obvilix.KioskManager.ConsoleExtension.Services
{
    /// <summary>
    /// Database model for <see cref="UnifiedWriteFilterProfile"/>
    /// </summary>
    [Table("KM_UnifiedWriteFilterProfiles")]
    public class UnifiedWriteFilterProfileModel
    {
        /// <summary>
        /// Database Id
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Profile Guid
        /// </summary>
        public Guid ProfileID { get; set; }

        /// <summary>
        /// Serialized profile string.
        /// </summary>
        public string SerializedProfile { get; set; }
    }
}
