using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.LicenseManager
{
    /// <summary>
    /// Checks a licence's signatures.
    /// </summary>
    public interface ILicenseValidator
    {
        /// <summary>The licence server's signature verifies.</summary>
        bool SignatureIsValid(LicenseManifest<ObvilixLicense> license);

        /// <summary>The activation signature is present, not expired and verifies for this device.</summary>
        bool ActivationSignatureIsValid(LicenseManifest<ObvilixLicense> license);
    }
}
