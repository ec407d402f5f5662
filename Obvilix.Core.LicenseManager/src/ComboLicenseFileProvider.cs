/*
 * Merges two directory-based license providers, the machine-wide ProgramData one and the per-user
 * AppData one, behind a single ILicenseProvider. Each method builds fresh provider instances, so
 * no state is held between calls. Reads concatenate both sources in ProgramData-then-AppData
 * order. Updates of a given manifest go to both directories. A server refresh tries AppData first
 * and falls back to ProgramData, and saves write to AppData before ProgramData.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.LicenseManager
{
    /// <summary>
    /// Provides 2 local LicenseProvider classes: ProgramDataLicenseFileProvider (ALLUSERS), and AppDataLicenseFileProvider (current user only)
    /// </summary>
    public class ComboLicenseFileProvider : ILicenseProvider
    {
        /// <inheritdoc />
        public async Task<IList<LicenseManifest<ObvilixLicense>>> GetLicensesAsync()
        {
            // Results are not de-duplicated, so a license found in both directories appears twice,
            // with the ProgramData copy first.
            var retList = new List<LicenseManifest<ObvilixLicense>>();

            var pdldp = new ProgramDataLicenseFileProvider();
            var firstTasks = await pdldp.GetLicensesAsync();

            foreach (var ltItem in firstTasks)
            {
                retList.Add(ltItem);
            }

            var adldp = new AppDataLicenseFileProvider();
            var secondTask = await adldp.GetLicensesAsync();

            foreach (var ltItem in secondTask)
            {
                retList.Add(ltItem);
            }

            return retList;
        }

        /// <inheritdoc />
        public async Task UpdateLicenseAsync(LicenseManifest<ObvilixLicense> license)
        {
            var pdldp = new ProgramDataLicenseFileProvider();
            // Both updates are started before either is awaited, so the two directories are
            // written concurrently, and the method finishes only after both tasks complete.
            var pdTask = pdldp.UpdateLicenseAsync(license);

            var adldp = new AppDataLicenseFileProvider();
            var adTask = adldp.UpdateLicenseAsync(license);

            await pdTask;
            await adTask;
        }

        /// <inheritdoc />
        public async Task<string> UpdateLicenseAsync()
        {
            var adldp = new AppDataLicenseFileProvider();
            var adLicensePath = await adldp.UpdateLicenseAsync();

            // An empty or whitespace path from the per-user refresh counts as no update, and only
            // then is the machine-wide directory asked.
            if (!string.IsNullOrWhiteSpace(adLicensePath))
                return adLicensePath;

            var pdldp = new ProgramDataLicenseFileProvider();
            var pdLicensePath = await pdldp.UpdateLicenseAsync();

            return pdLicensePath;

        }

        /// <inheritdoc />
        public async Task<string> SaveLicenseAsync(LicenseManifest<ObvilixLicense> licenseManifest)
        {
            return await SaveLicenseAsync(new List<LicenseManifest<ObvilixLicense>>() { licenseManifest });
        }

        /// <inheritdoc />
        public async Task<string> SaveLicenseAsync(IEnumerable<LicenseManifest<ObvilixLicense>> licenseManifests)
        {
            var adldp = new AppDataLicenseFileProvider();
            await adldp.SaveLicenseAsync(licenseManifests);

            var pdldp = new ProgramDataLicenseFileProvider();
            // Only the ProgramData path is returned; the result of the AppData save is discarded.
            return await pdldp.SaveLicenseAsync(licenseManifests);
        }
    }
}
