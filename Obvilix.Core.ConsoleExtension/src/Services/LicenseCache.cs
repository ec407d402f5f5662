/*
 * Loads the license statuses from the Obvilix client and keeps only entries whose type is
 * FullConsole or TrialConsole and whose status is Valid or Trial. A single-permit semaphore lets
 * one load run at a time. A volatile flag records that a load attempt has finished; it is set in
 * finally, so a failed load still counts as loaded and leaves an empty cache until
 * RepopulateLicenses forces a new fetch. FindLicense never waits: when nothing is loaded, it
 * starts a load without awaiting it and answers false. FindLicenseAsync awaits the load before
 * answering.
 */
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Shared.UI.ObvilixMessageBox;
using Obvilix.Core.Licensing.DataStructures;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace Obvilix.Core.ConsoleExtension.Services;

/// <summary>
/// Loads and caches the license for the current Obvilix login.
/// </summary>
internal class LicenseCache : ILicenseCache
{
    /// <summary>
    /// With one permit, a caller that arrives during a load waits for it to finish. Unless it is
    /// repopulating, it then sees the flag and returns without fetching again.
    /// </summary>
    private readonly SemaphoreSlim _licenseSemaphore = new(1, 1);
    private readonly IObvilixClient _client;
    private readonly IMessageBoxService _messageBoxService;
    private readonly ILogger<LicenseCache> _logger;
    /// <summary>
    /// Volatile because it is read without the semaphore by LicensesLoaded, FindLicense and
    /// PopulateLicenses.
    /// </summary>
    private volatile bool _licensesLoaded;
    /// <summary>
    /// A fresh bag replaces this at the start of every load, so a reader during a reload sees an
    /// empty or partly filled cache.
    /// </summary>
    private ConcurrentBag<ObvilixLicenseTypeStatus> _validLicenseCache;

    public LicenseCache(IObvilixClient client, IMessageBoxService messageBoxService, ILogger<LicenseCache> logger)
    {
        _client = client;
        _messageBoxService = messageBoxService;
        _logger = logger;
    }

    public bool FindLicense()
    {
        if (!LicensesLoaded())
        {
            // The returned task is not awaited, so this call reports false while the load
            // continues; later calls see the result once the flag is set.
            PopulateLicenses();
            return false;
        }

        return _validLicenseCache != null && !_validLicenseCache.IsEmpty;
    }

    public async Task<bool> FindLicenseAsync()
    {
        if (!LicensesLoaded())
        {
            await PopulateLicenses();
        }

        // Covers a RepopulateLicenses call that cleared the flag again after this call's load
        // finished.
        if (!LicensesLoaded())
        {
            return false;
        }

        return _validLicenseCache != null && !_validLicenseCache.IsEmpty;
    }

    /// <summary>
    /// Check whether licenses have been loaded into the cache.
    /// </summary>
    public bool LicensesLoaded()
    {
        return _licensesLoaded;
    }

    public Task PopulateLicenses()
    {
        // This fast path skips the semaphore once loaded. The flag is checked again inside
        // PopulateLicensesInternal, because another caller may finish loading while this one
        // waits.
        return !_licensesLoaded ? PopulateLicensesInternal(false) : Task.CompletedTask;
    }

    public Task RepopulateLicenses()
    {
        return PopulateLicensesInternal(true);
    }

    private async Task PopulateLicensesInternal(bool repopulate)
    {
        // The permit is taken before the try, so the Release in finally always pairs with a
        // successful wait.
        await _licenseSemaphore.WaitAsync();
        using var logScope = _logger.BeginScope(nameof(PopulateLicenses));

        try
        {
            if (!repopulate && _licensesLoaded)
            {
                _logger.LogDebug("Licenses are already loaded.");
                return;
            }

            // The flag is cleared before fetching, so the Find methods treat the cache as not
            // loaded while a reload is in progress.
            _licensesLoaded = false;
            _validLicenseCache = new ConcurrentBag<ObvilixLicenseTypeStatus>();
            var licenseStatusList = await _client.GetLicenseStatus();
            foreach (ObvilixLicenseTypeStatus statusItem
                     in licenseStatusList)
            {
                // Both tests must pass: a FullConsole entry with status Trial is kept, while a
                // TrialConsole entry whose status is neither Valid nor Trial is dropped.
                if (statusItem.LicenseType == LicenseType.FullConsole ||
                    statusItem.LicenseType == LicenseType.TrialConsole)
                {
                    if (statusItem.Status == ObvilixLicenseFileStatus.Valid ||
                        statusItem.Status == ObvilixLicenseFileStatus.Trial)
                    {
                        _validLicenseCache.Add(statusItem);
                    }
                }
            }
        }
        catch (System.Net.Http.HttpRequestException ex)
        {
            _logger.LogError(ex, $"Failed to connect to the Obvilix server:");
        }
        catch (System.UriFormatException ex)
        {
            _logger.LogError(ex, $"Failed to connect to the Obvilix server:");
        }
        catch (System.Exception ex)
        {
            _logger.LogError(ex, $"Failed to load licenses:");
        }
        finally
        {
            // The flag is set even after an exception, so FindLicense returns false without
            // retrying until RepopulateLicenses runs.
            _licensesLoaded = true;
            _licenseSemaphore.Release();
        }
    }
}
