using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.LicenseManager
{
    /// <summary>
    /// The licence manager as the agent uses it (LicenseManager).
    /// </summary>
    public interface ILicenseManager
    {
        Task<IList<LicenseManifest<ObvilixLicense>>> GetLicensesAsync(Guid applicationId);

        Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatusAsync(Guid applicationId);

        Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatusAsync(LicenseType type, Guid applicationId);

        Task<string> SaveLicenseAsync(IEnumerable<LicenseManifest<ObvilixLicense>> license);
    }
}
