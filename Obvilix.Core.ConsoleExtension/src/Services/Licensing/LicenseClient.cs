/*
 * Fetches license manifests and per-type license status, and caches both in static fields that
 * every instance shares. When no server URI is configured, the data comes from a license manager
 * resolved locally; otherwise it comes over HTTP. The public getters fill the caches lazily
 * through Initialize, which runs under a semaphore. A repeating 24-hour timer empties both caches
 * and clears the initialized flag, so the next request loads them again.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.LicenseManager;
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Timer = System.Timers.Timer;

namespace Obvilix.Core.ConsoleExtension.Services.Licensing
{
    // Internal implementation of ILicenseClient
    internal sealed class LicenseClient : ILicenseClient, Obvilix.Core.Licensing.DataStructures.ILicenseProvider, IDisposable
    {
        private readonly IServiceProvider _serviceProvider;
        /// <summary>
        /// Per-instance gate that serializes Initialize, so concurrent first calls on the same
        /// instance fetch only once.
        /// </summary>
        private readonly SemaphoreSlim _initLock = new(1, 1);
        /// <summary>
        /// Static, so one instance's successful load marks every instance as initialized; volatile,
        /// so a reset made on the timer thread is seen by request threads.
        /// </summary>
        private static volatile bool _isInitialized = false;

        /// <summary>
        /// Both caches start as empty arrays, and ClearCache puts these same empty values back.
        /// </summary>
        private static IEnumerable<LicenseManifest<ObvilixLicense>> _licenseCache = Array.Empty<LicenseManifest<ObvilixLicense>>();
        private static IEnumerable<ObvilixLicenseTypeStatus> _licenseStatusCache = Array.Empty<ObvilixLicenseTypeStatus>();
        private readonly RmsHttpClient _httpClient;
        private readonly IObvilixServerUrlProvider _urlProvider;
        private readonly ILogger<LicenseClient> _logger;
        private Timer _refreshTimer;

        public LicenseClient(IServiceProvider serviceProvider, RmsHttpClient httpClient, IObvilixServerUrlProvider urlProvider, ILogger<LicenseClient> logger)
        {
            _serviceProvider = serviceProvider;
            _httpClient = httpClient;
            _urlProvider = urlProvider;
            _logger = logger;
            SetupRefreshTimer();
        }

        /// <summary>
        /// Makes sure the caches are loaded, then returns the shared cache; while no valid license
        /// has been found, every call fetches again.
        /// </summary>
        public async Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicenses()
        {
            await Initialize();
            return _licenseCache;
        }

        public async Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatus()
        {
            await Initialize();
            return _licenseStatusCache;
        }

        /// <summary>
        /// A null or empty server URI selects the local path: a new DI scope resolves
        /// LicenseManager and queries it for ApplicationGUIDs.ObvilixRCT, and the scope is disposed
        /// only after the await finishes. Any other URI sends the request through the HTTP client.
        /// </summary>
        private async Task<IEnumerable<LicenseManifest<ObvilixLicense>>> GetLicensesInternal()
        {
            if (string.IsNullOrEmpty(_urlProvider.GetServerUri()))
            {
                using var scope = _serviceProvider.CreateScope();
                return await scope.ServiceProvider
                .GetService<LicenseManager.LicenseManager>()
                .GetLicensesAsync(ApplicationGUIDs.ObvilixRCT);
            }
            return await _httpClient.GetLicenses();
        }

        /// <summary>
        /// Picks the source the same way as GetLicensesInternal, but returns status entries instead
        /// of manifests.
        /// </summary>
        private async Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatusInternal()
        {
            if(string.IsNullOrEmpty(_urlProvider.GetServerUri()))
            {
                using var scope = _serviceProvider.CreateScope();
                return await scope.ServiceProvider
                    .GetService<LicenseManager.LicenseManager>()
                    .GetLicenseStatusAsync(ApplicationGUIDs.ObvilixRCT);
            }
            return await _httpClient.GetLicenseStatus();
        }

        private async Task Initialize()
        {
            try
            {
                await _initLock.WaitAsync();
                if (_isInitialized)
                {
                    return;
                }

                // Status is fetched before licenses, and both caches are replaced on every pass
                // that gets here, even when no license turns out valid.
                UpdateLicenseStatusCache(await GetLicenseStatusInternal());
                UpdateLicenseCache(await GetLicensesInternal());

                // Only stay initialized once a valid license has been found;
                // otherwise the caches are reloaded on the next request
                if(_licenseCache.Any(x => x.IsValid()))
                {
                    SetInitialized(true);
                }
            }
            finally
            {
                // Runs even when a fetch throws, so a failed load does not leave later callers
                // waiting on the semaphore.
                _initLock.Release();
            }
        }

        private static void SetInitialized(bool value)
        {
            _isInitialized = value;
        }

        private static void UpdateLicenseStatusCache(IEnumerable<ObvilixLicenseTypeStatus> licenseStatus)
        {
            _licenseStatusCache = licenseStatus;
        }

        private static void UpdateLicenseCache(IEnumerable<LicenseManifest<ObvilixLicense>> licenses)
        {
            _licenseCache = licenses;
        }

        private void SetupRefreshTimer()
        {
            // configure the timer to refresh the license cache every 24 hours
            var refreshTime = TimeSpan.FromHours(24);
            // 24 hours gives an interval of 86,400,000 ms; AutoReset makes the timer fire again
            // after every interval instead of only once.
            _refreshTimer = new Timer(refreshTime.TotalMilliseconds);
            _refreshTimer.Elapsed += CacheRefresh;
            _refreshTimer.AutoReset = true;
            _refreshTimer.Enabled = true;
            _logger.LogDebug("LicenseClient refresh timer has been set to {0} hours.", refreshTime.TotalHours);
        }

        /// <summary>
        /// Runs on a timer thread and does not fetch anything itself; the reload happens on the
        /// next GetLicenses or GetLicenseStatus call.
        /// </summary>
        private void CacheRefresh(object source, ElapsedEventArgs e)
        {
            ClearCache();
            _logger.LogDebug("LicenseClient cache refreshed.");
        }

        private static void ClearCache()
        {
            _licenseCache = Array.Empty<LicenseManifest<ObvilixLicense>>();
            _licenseStatusCache = Array.Empty<ObvilixLicenseTypeStatus>();
            SetInitialized(false);
        }

        public void Dispose()
        {
            // Disposing the timer stops any further refreshes, while the static caches keep their
            // current contents.
            _refreshTimer.Dispose();
            _initLock.Dispose(); 
        }
    }
}
