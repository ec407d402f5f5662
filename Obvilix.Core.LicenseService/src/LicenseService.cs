using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.LicenseService
{
    /// <summary>
    /// Answers licence questions from the host's licence provider (the agent's gateway or offline
    /// provider, the console's licence client).
    /// </summary>
    public class LicenseService : ILicenseService
    {
        private readonly ILicenseProvider _licenseProvider;

        public LicenseService(ILicenseProvider licenseProvider)
        {
            _licenseProvider = licenseProvider;
        }

        /// <inheritdoc />
        public async Task<bool> IsLicensed(LicenseType licenseType)
        {
            return (await GetLicenseStatus(licenseType)).IsLicensed;
        }

        /// <inheritdoc />
        public Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses()
        {
            return _licenseProvider.GetLicenses();
        }

        /// <summary>
        /// Licensed when a status whose type includes the requested flag is Valid or Trial; a trial
        /// when none of them is Valid. The expiration is the latest of those statuses.
        /// </summary>
        public async Task<ObvilixLicenseStatus> GetLicenseStatus(LicenseType licenseType)
        {
            var statuses = (await _licenseProvider.GetLicenseStatus())
                .Where(status => status.LicenseType.HasFlag(licenseType))
                .ToList();

            var valid = statuses.Any(status => status.Status == ObvilixLicenseFileStatus.Valid);
            var trial = statuses.Any(status => status.Status == ObvilixLicenseFileStatus.Trial);

            return new ObvilixLicenseStatus
            {
                IsLicensed = valid || trial,
                IsTrial = trial && !valid,
                ExpirationDate = statuses.Count == 0 ? DateTime.MinValue : statuses.Max(status => status.ExpirationDate),
            };
        }
    }
}
