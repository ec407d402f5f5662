using System;
using System.Threading.Tasks;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.LicenseManager
{
    /// <summary>
    /// Activates a licence for this device.
    /// </summary>
    public interface ILicenseActivator
    {
        /// <summary>The licence the activation server returned, or null when activation failed.</summary>
        Task<LicenseManifest<ObvilixLicense>?> ActivateLicense(LicenseManifest<ObvilixLicense> license, Guid applicationId);
    }
}
