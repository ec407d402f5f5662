using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.Core.Licensing.DataStructures
{
    /// <summary>
    /// Licence questions the plug-ins and views ask.
    /// </summary>
    public interface ILicenseService
    {
        Task<bool> IsLicensed(LicenseType licenseType);

        Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses();

        Task<ObvilixLicenseStatus> GetLicenseStatus(LicenseType licenseType);
    }
}
