using Obvilix.Core.SystemInformation;

namespace Obvilix.Core.LicenseClient.Primitives
{
    /// <summary>
    /// Body of POST /Licenses/v2/GetLicensesForUser: the account's licences for this device.
    /// </summary>
    public class LicenseRequest
    {
        public DeviceIdentifier DeviceIdentifier { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
