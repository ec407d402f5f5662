/*
 * Activates a license against the activation server and keeps the result only if it checks out.
 * ActivateLicense sends the license, this device's identifier and the application id through a new
 * ActivationClient that shares the injected back-off rate limiter. It then checks both the license
 * signature and the activation signature with a DefaultLicenseValidator bound to the same device
 * identifier. When both pass, the activated manifest is handed to the license provider to be
 * persisted.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using Obvilix.Core.Common.RateLimiting;
using Obvilix.Core.LicenseActivation;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.SystemInformation;
using System.Threading.Tasks;

namespace Obvilix.Core.LicenseManager;

/// <summary>
/// Defines a default implementation of the IActivator interface
/// </summary>
public class DefaultLicenseActivator : ILicenseActivator
{
    private readonly DeviceIdentifier _identifier;
    private readonly ILicenseValidator _validator;
    readonly ILicenseProvider _licenseProvider;
    readonly ILogger _logger;
    private readonly BackOffRateLimiter<ActivationClient> _activationClientRateLimiter;
    private readonly string _activationUri;

    /// <summary>
    /// Creates a new defafult activator
    /// </summary>
    /// <param name="licenseProvider"></param>
    /// <param name="logger"></param>
    /// <param name="identifier"></param>
    /// <param name="activationUri">The activation server.</param>
    public DefaultLicenseActivator(ILicenseProvider licenseProvider, DeviceIdentifier identifier, ILogger? logger = null,
        BackOffRateLimiter<ActivationClient>? activationClientRateLimiter = null, string activationUri = "https://activation.licensing.example")
    {
        _activationUri = activationUri;
        _identifier = identifier;
        // The validator is built from the same identifier that is sent to the server, so
        // activation signatures are checked against this device.
        _validator = new DefaultLicenseValidator(_identifier);
        _licenseProvider = licenseProvider;
        _logger = logger;
        _activationClientRateLimiter = activationClientRateLimiter;
    }

    /// <inheritdoc/>
    public async Task<LicenseManifest<ObvilixLicense>?> ActivateLicense(LicenseManifest<ObvilixLicense> license, Guid applicationId)
    {
        _logger?.LogDebug("ActivateLicense() - Start");

        try
        {
            // A fresh client is made per call; any back-off state lives only in the shared rate
            // limiter, which may be null.
            var client = new ActivationClient(_activationClientRateLimiter, _logger, _activationUri);

            var activationResponse = await client.Activate(license, _identifier, applicationId);
            _logger?.LogDebug("ActivateLicense() - Activation server returned licence: " + JsonConvert.SerializeObject(activationResponse));

            var licenseManifestIsValid = _validator.SignatureIsValid(activationResponse);
            var activationAuthorizationSignatureIsValid = _validator.ActivationSignatureIsValid(activationResponse);

            if (!licenseManifestIsValid) _logger?.LogError("ActivateLicense() - Activation server returned license with invalid signature");
            if (!activationAuthorizationSignatureIsValid) _logger?.LogError("ActivateLicense() - Activation server returned license with invalid activation signature");

            // Only a response with both signatures valid is persisted. An invalid one is still
            // returned to the caller after the errors are logged.
            if (licenseManifestIsValid && activationAuthorizationSignatureIsValid)
            {
                await _licenseProvider.UpdateLicenseAsync(activationResponse);
            }

            // return the new activated license
            return activationResponse;
        }
        catch (HttpRequestException ex)
        {
            _logger?.LogError(ex, "ActivateLicense() - Failed to activate license");

        }
        catch (Exception ex)
        {
            // Any failure, including HTTP errors, is logged and becomes a null result rather than
            // propagating.
            _logger?.LogError(ex, "ActivateLicense() - Failed to activate license");
        }

        // Reached only after a caught exception, since the success path returns inside the try.
        _logger?.LogDebug("ActivateLicense() - Complete");
        return null;
    }
}
