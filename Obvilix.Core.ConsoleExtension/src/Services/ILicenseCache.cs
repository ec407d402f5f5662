using System.Threading.Tasks;

namespace Obvilix.Core.ConsoleExtension.Services
{
    /// <summary>
    /// Cache of the valid console licences of the current login.
    /// </summary>
    public interface ILicenseCache
    {
        bool FindLicense();

        Task<bool> FindLicenseAsync();

        bool LicensesLoaded();

        Task PopulateLicenses();

        Task RepopulateLicenses();
    }
}
