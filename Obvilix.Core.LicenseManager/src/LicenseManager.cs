using Obvilix.Core.Common.RateLimiting;
using Obvilix.Core.LicenseActivation;
using System;

namespace Obvilix.Core.LicenseManager;

using Licensing.DataStructures;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Threading.Tasks;

/// <summary>
/// The default license manager class will provide an object that allows us to work
/// with licensing data structures, validate licenses, validate signatures, and access
/// the license cache to retrieve licenses to work with.
/// </summary>
public class LicenseManager : ILicenseManager
{
    /// <summary>
    /// The underlying license manager class which provide a simple facade around the entire license library.
    /// </summary>
    private readonly LicenseManagerInternal _licenseManager;

    /// <summary>
    /// The logger field under which we log output messages.
    /// </summary>
    private readonly ILogger? _logger;

    /// <summary>
    /// Create a license manager that will support creating and evaluating
    /// licensing structures.
    /// </summary>
    /// <param name="licenseProvider">The license provider which can load the licenses that we have activated.</param>
    /// <param name="logger">An optional logger details can be emitted to.</param>
    /// <param name="activationClientRateLimiter">
    /// An optional token bucket rate limiter to control API interactions of the activation client.
    /// </param>
    public LicenseManager(ILicenseProvider licenseProvider,
        ILogger? logger = null, BackOffRateLimiter<ActivationClient>? activationClientRateLimiter = null)
    {
        _licenseManager = new LicenseManagerInternal(licenseProvider, logger, activationClientRateLimiter);
        _logger = logger;
    }

    /// <summary>
    /// Create a license manager that will support creating and evaluating
    /// licensing structures.
    /// </summary>
    /// <param name="licenseProvider">The license provider which can load the licenses that we have activated.</param>
    /// <param name="logger">An optional logger details can be emitted to.</param>
    /// <param name="activationClientRateLimiter">
    /// An optional token bucket rate limiter to control API interactions of the activation client.
    /// </param>
    [ActivatorUtilitiesConstructor]
    public LicenseManager(ILicenseProvider licenseProvider, ILogger<LicenseManager>? logger,
        BackOffRateLimiter<ActivationClient>? activationClientRateLimiter)
        : this(licenseProvider, (ILogger?)logger, activationClientRateLimiter)
    {
    }

    /// <summary>
    /// By default we will activate the license via the license client.
    /// </summary>
    /// <param name="license">The license we will be activation.</param>
    /// <param name="applicationId">The application ID to use during license activation.</param>
    public async Task ActivateLicenseAsync(LicenseManifest<ObvilixLicense> license, Guid applicationId)
    {
        await _licenseManager.ActivateLicenseAsync(license, applicationId);
    }

    private LicenseType GetAllTypes()
    {
        LicenseType licenseType = 0x0;
        foreach (LicenseType item in Enum.GetValues(typeof(LicenseType)))
        {
            licenseType |= item;
        }
        return licenseType;
    }

    /// <inheritdoc />
    public async Task<IList<LicenseManifest<ObvilixLicense>>> GetLicensesAsync(Guid applicationId)
    {
        try
        {
            return await _licenseManager.GetLicensesAsync(GetAllTypes(), applicationId);
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "GetLicenses() ");
        }
        return new List<LicenseManifest<ObvilixLicense>>();
    }

    /// <summary>
    /// Get the licenses based upon a type filter.
    /// </summary>
    /// <param name="type">The license types to filter on.</param>
    /// <param name="applicationId">The application ID the licenses are requested for.</param>
    /// <returns>The licenses that have been found.</returns>
    public async Task<IList<LicenseManifest<ObvilixLicense>>> GetLicensesAsync(LicenseType type, Guid applicationId)
    {
        try
        {
            return await _licenseManager.GetLicensesAsync(type, applicationId);
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "GetLicenses() ");
        }
        return new List<LicenseManifest<ObvilixLicense>>();
    }

    /// <summary>
    /// Get the types of product licenses that are valid for this computer.
    /// </summary>
    /// <param name="applicationId">The application ID the licenses are requested for.</param>
    /// <returns>An enumerable set of the products we own.</returns>
    public async Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatusAsync(Guid applicationId)
    {
        return await _licenseManager.GetLicenseStatusAsync(GetAllTypes(), applicationId);
    }

    /// <summary>
    /// Get the types of product licenses that are valid for this computer.
    /// </summary>
    /// <param name="type">The license types to filter on.</param>
    /// <param name="applicationId">The application ID the licenses are requested for.</param>
    /// <returns>An enumerable set of the products we own.</returns>
    public async Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatusAsync(LicenseType type, Guid applicationId)
    {
        return await _licenseManager.GetLicenseStatusAsync(type, applicationId);
    }

    /// <summary>
    /// Get the types of product licenses that are valid for this computer.
    /// </summary>
    /// <param name="licenses">The licenses to evaluate.</param>
    /// <returns>An enumerable set of the products we own.</returns>
    public async Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatusAsync(IEnumerable<LicenseManifest<ObvilixLicense>> licenses)
    {
        return await _licenseManager.GetLicenseStatusAsync(licenses);
    }

    /// <summary>
    /// Save the license file to the license cache so that the license can be found later.
    /// </summary>
    /// <param name="license">The license manifest we will save.</param>
    /// <returns>The path to the license file.</returns>
    public async Task<string> SaveLicenseAsync(LicenseManifest<ObvilixLicense> license)
    {
        return await _licenseManager.SaveLicenseAsync(license);
    }

    /// <summary>
    /// Save the license file to the license cache so that the license can be found later.
    /// </summary>
    /// <param name="license">A list of license manifest's that we will save.</param>
    /// <returns>The path to the license file.</returns>
    public async Task<string> SaveLicenseAsync(IEnumerable<LicenseManifest<ObvilixLicense>> license)
    {
        return await _licenseManager.SaveLicenseAsync(license);
    }

    /// <summary>
    /// Save a license to the provider license cache.
    /// </summary>
    /// <param name="license">The license manifest to save.</param>
    /// <param name="licenseProvider">The license cache/provider which we can save to.</param>
    /// <returns />
    public async Task<string> SaveLicenseAsync(LicenseManifest<ObvilixLicense> license, ILicenseProvider licenseProvider)
    {
        return await _licenseManager.SaveLicenseAsync(license, licenseProvider);
    }

    /// <summary>
    /// Save a license to the provider license cache.
    /// </summary>
    /// <param name="license">A list of license manifest's that we will save.</param>
    /// <param name="licenseProvider">The license cache/provider which we can save to.</param>
    /// <returns />
    public async Task<string> SaveLicenseAsync(IEnumerable<LicenseManifest<ObvilixLicense>> license, ILicenseProvider licenseProvider)
    {
        return await _licenseManager.SaveLicenseAsync(license, licenseProvider);
    }
}
