using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.ConsoleExtension.Services.Licensing
{
    /// <summary>
    /// The licences of the console: from the management server when one is set, else from the local licence files.
    /// </summary>
    public interface ILicenseClient
    {
        Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses();

        Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatus();
    }
}
