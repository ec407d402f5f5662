using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.LicenseManager
{
    /// <summary>
    /// A store of licence manifests (files, a custom file or zip, the management server).
    /// </summary>
    public interface ILicenseProvider
    {
        Task<IList<LicenseManifest<ObvilixLicense>>> GetLicensesAsync();

        Task<string> SaveLicenseAsync(LicenseManifest<ObvilixLicense> licenseManifest);

        Task<string> SaveLicenseAsync(IEnumerable<LicenseManifest<ObvilixLicense>> licenseManifests);

        /// <summary>Replaces the stored licence that has the same LicenseGuid.</summary>
        Task UpdateLicenseAsync(LicenseManifest<ObvilixLicense> license);

        /// <summary>Refreshes the stored licences from the licence server; returns the saved path or "".</summary>
        Task<string> UpdateLicenseAsync();
    }
}
