using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.SystemInformation;

namespace Obvilix.Core.LicenseClient.Primitives
{
    /// <summary>
    /// Body of POST /Licenses/RefreshAllLicenseRCT: the licences that replace an installed one.
    /// </summary>
    public class LicenseUpgradeRequest
    {
        public DeviceIdentifier DeviceIdentifier { get; set; }
        public LicenseManifest<ObvilixLicense> ObvilixLicense { get; set; }
    }
}
