/*
 * Answers whether the agent holds a license of a given type. It reads license files through a
 * LicenseManager and scans the returned statuses. The two shortcut methods pass a fixed license
 * type to ValidLicense.
 */
using Obvilix.Core.LicenseActivation;
using Obvilix.Core.LicenseManager;
using Obvilix.Core.Licensing.DataStructures;
using System.Threading.Tasks;

namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    public static class Licensing
    {
        public static bool ValidEndpointInsightsLicense()
        {
            return ValidLicense(LicenseType.EndpointInsights);
        }

        public static bool ValidEnterpriseLicense()
        {
            return ValidLicense(LicenseType.Enterprise);
        }

        public static bool ValidLicense(LicenseType licenceType)
        {
            var licenseMgr = new LicenseManager(new ProgramDataLicenseFileProvider());

            // Blocks on Result, so a fault in the async call reaches the caller wrapped in an
            // AggregateException.
            Task<System.Collections.Generic.IEnumerable<ObvilixLicenseTypeStatus>> task = licenseMgr.GetLicenseStatusAsync(licenceType, ApplicationGUIDs.ObvilixAgent);

            foreach (var lic in task.Result)
            {
                // HasFlag is true when the entry's type contains every bit of the requested type,
                // so a combined license type also matches.
                if (lic.LicenseType.HasFlag(licenceType))
                {
                    // An expired license counts as a match. If the status list is empty or nothing
                    // matches, the method falls through to false.
                    if (lic.Status == ObvilixLicenseFileStatus.Valid || lic.Status == ObvilixLicenseFileStatus.Expired)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
