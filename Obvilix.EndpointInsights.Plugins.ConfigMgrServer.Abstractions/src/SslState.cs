using System.ComponentModel.DataAnnotations;

namespace Obvilix.EndpointInsights.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// SSL state of a site system used by SMS_SCI_SysResUse
    /// </summary>
    public enum SslState : uint
    {
        /// <summary>
        /// HTTP
        /// </summary>
        HTTP,
        /// <summary>
        /// HTTPS
        /// </summary>
        HTTPS,
        /// <summary>
        /// Not Applicable
        /// </summary>
        [Display(Name = "Not applicable. The property is only applicable for a site system role that is client facing.")]
        NotApplicable,
        /// <summary>
        /// Always HTTPS
        /// </summary>
        [Display(Name = "Always HTTPS")]
        AlwaysHTTPS,
        /// <summary>
        /// Always HTTP
        /// </summary>
        [Display(Name = "Always HTTP")]
        AlwaysHTTP
    }
}
