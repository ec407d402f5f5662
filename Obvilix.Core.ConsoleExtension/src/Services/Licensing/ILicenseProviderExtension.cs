/*
 * Extends a license provider with two async yes/no checks. Each awaits the full status list once
 * and scans it in order, returning true at the first entry whose status is Licensed or
 * TrialLicensed. The second check also requires that entry's license type to be the
 * browser-extension type.
 */
using System.Threading.Tasks;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.ConsoleExtension.Services.Licensing
{
    internal static class ILicenseProviderExtension
    {
        public static async Task<bool> IsLicensed(this ILicenseProvider licenseProvider)
        {
            foreach (var ltStatus in await licenseProvider.GetLicenseStatus())
            {
                if (ltStatus.Status == ObvilixLicenseFileStatus.Licensed || ltStatus.Status == ObvilixLicenseFileStatus.TrialLicensed)
                {
                    return true;
                }
            }
            // An empty status list, or one where no entry qualifies, gives false.
            return false;
        }

        public static async Task<bool> IsLicensedForBrowserExtension(this ILicenseProvider licenseProvider)
        {
            foreach (var ltStatus in await licenseProvider.GetLicenseStatus())
            {
                if (ltStatus.LicenseType == ObvilixLicenseType.ObvilixBrowserExtension)
                {
                    if (ltStatus.Status == ObvilixLicenseFileStatus.Licensed ||
                        ltStatus.Status == ObvilixLicenseFileStatus.TrialLicensed)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
