using System.ComponentModel.DataAnnotations;

namespace Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Specifies whether the role is colocated and on which server.
    /// </summary>
    public enum RoleType : uint
    {
        /// <summary>
        /// The site system role is colocated on the secondary site server.
        /// </summary>
        [Display(Name = "The site system role is colocated on the secondary site server.")]
        ColocatedOnSecondary = 0x00000001,
        /// <summary>
        /// The site system role is colocated on the primary site server.
        /// </summary>
        [Display(Name = "The site system role is colocated on the primary site server.")]
        ColocatedOnPrimary = 0x00000002,
        /// <summary>
        /// The site system role is colocated on the CAS site server.
        /// </summary>
        [Display(Name = "The site system role is colocated on the CAS site server.")]
        ColocatedOnCas = 0x00000004,
        /// <summary>
        /// The site system role is not colocated with any site server.
        /// </summary>
        [Display(Name = "The site system role is not colocated with any site server.")]
        NotColocated = 0x00000008
    }
}
