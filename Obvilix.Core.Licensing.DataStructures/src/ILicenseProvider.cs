using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.Core.Licensing.DataStructures
{
    /// <summary>
    /// Where a host (agent, console, WMI provider) gets its licences and their status from.
    /// </summary>
    public interface ILicenseProvider
    {
        Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses();

        Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatus();
    }
}
