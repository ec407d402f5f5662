using Obvilix.Core.Licensing.DataStructures;
using System.Threading.Tasks;

namespace Obvilix.Core.Agent.WmiUtilities
{
    public static class Licensing
    {
        /// <summary>
        /// If the Endpoint Insights license is valid.
        /// </summary>
        public async static Task<bool> ValidEndpointInsightsLicense()
        {
            return await ValidLicense(LicenseType.Agent);
        }

        /// <summary>
        /// If the Enterprise license is valid.
        /// </summary>
        public async static Task<bool> ValidEnterpriseLicense()
        {
            return await ValidLicense(LicenseType.EnterpriseLicense);
        }

        /// <summary>
        /// Check if License is valid
        /// </summary>
        public async static Task<bool> ValidLicense(LicenseType licenceType)
        {
            LicenseManager.LicenseManager licenseManager = new LicenseManager.LicenseManager(new LicenseManager.AppDataLicenseFileProvider(), null, null);
            var statusList = await licenseManager.GetLicenseStatusAsync(ApplicationGUIDs.ObvilixAgent);

            // Check if event ID 4 or EventID 2 (for older activation engine, expired license but subscription is still valid)
            foreach (var status in statusList)
            {
                // HasFlag matches any status whose flags include the requested type, so a combined
                // licence entry also counts; the first matching entry that passes decides the
                // result.
                if (status.LicenseType.HasFlag(licenceType))
                {
                    // Expired is accepted on purpose alongside Valid, so a lapsed licence file
                    // still reports true; every other status falls through to the next entry.
                    if ((status.Status == ObvilixLicenseFileStatus.Valid ||
                        status.Status == ObvilixLicenseFileStatus.Expired))
                    {
                        return true;
                    }
                }
            }
            // Reached when the list is empty or no entry of this type is Valid or Expired.
            return false;
        }
    }
}
