using System.ComponentModel.DataAnnotations;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the ProtectionStates for DriveEncryption
    /// </summary>
    public enum ProtectionStates : uint
    {
        /// <summary>
        /// The protection of the volume is OFF
        /// </summary>
        Unprotected = 0,
        /// <summary>
        /// The protection of the volume is ON
        /// <para>For encrypted volumes, all of the data is encrypted</para>
        /// </summary>
        Protected = 1,
        /// <summary>
        /// Unknown
        /// </summary>
        [Display(Name = "Unknown_ProtectionStates")]
        Unknown = 2,
        /// <summary>
        /// Protection is suspended
        /// </summary>
        Suspended = 3
    }
}
