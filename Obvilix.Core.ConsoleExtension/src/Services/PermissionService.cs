/*
 * Answers whether the user may perform a given action of a given plugin. Answers come from a
 * static cache that is shared by every instance and filled once by Initialize under a semaphore.
 * With a management server URI configured, permissions are fetched from the server through
 * RmsHttpClient. Otherwise they are built locally from the license status: every action whose
 * license type matches a Good or Expired license is granted. The cache holds only granted
 * "plugin:action" keys, so a missing key means not granted. Invalidate clears the cache, and the
 * next query rebuilds it.
 */
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.DataStructures;
using Obvilix.Core.ConsoleExtension.Services.Licensing;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Services.Actions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obvilix.Core.Licensing.DataStructures;

namespace Obvilix.Core.ConsoleExtension.Services
{
    internal class PermissionService : IPermissionService
    {
        private readonly RmsHttpClient _client;
        private readonly ILicenseClient _licenseClient;
        private readonly IObvilixActionService _actionService;
        private readonly IObvilixServerUrlProvider _urlProvider;
        /// <summary>
        /// Static, so every instance shares it. Values are only ever set to true; a key that is
        /// absent is reported as no permission.
        /// </summary>
        private static readonly ConcurrentDictionary<string, bool> _cache
            = new ConcurrentDictionary<string, bool>();

        /// <summary>
        /// The full result of the last load, returned as-is by GetPermissions. Invalidate leaves it
        /// in place; it is replaced only when the next Initialize succeeds.
        /// </summary>
        private static UserPermissions _permissionCache = new UserPermissions();

        private static readonly SemaphoreSlim _initLock = new SemaphoreSlim(1, 1);
        private static volatile bool _isInitialized = false;

        public PermissionService(RmsHttpClient client, IServiceProvider serviceProvider, IObvilixActionService actionService, IObvilixServerUrlProvider urlProvider, ILicenseClient licenseClient)
        {
            _client = client;
            _licenseClient = licenseClient;
            _actionService = actionService;
            _urlProvider = urlProvider;
        }

        /// <summary>
        /// Does the user have permission to perform an action. 
        /// This used an in memory cache and makes an HTTP request the first time this is called.
        /// </summary>
        /// <param name="plugin">Name of the plugin (will always be unique)</param>
        /// <param name="action">The action to check for (CreateCollection, DeleteCollection, etc)</param>
        /// <returns></returns>
        public async Task<bool> UserHasPermission(string plugin, string action)
        {
            string key = GetKey(plugin, action);
            await Initialize();
            // Initialize has finished loading by this point, so a missing key is a real "no"
            // rather than a cache miss.
            if (_cache.TryGetValue(key, out bool ret))
            {
                return ret;
            }
            return false;
        }

        /// <summary>
        /// Non-blocking variant: returns true from the cache, or null when the key is absent. A
        /// null can mean the cache is not loaded yet, or that the permission was not granted.
        /// </summary>
        public bool? UserHasPermissionInCache(string plugin, string action)
        {
            string key = GetKey(plugin, action);
            if (_cache.TryGetValue(key, out bool ret))
            {
                return ret;
            }
            // The task is not awaited, so exceptions from this load are not observed here; a later
            // call finds the cache filled if the load succeeded.
            Initialize(); // no need to block, just get the cache filled for next time
            return null;
        }

        public async Task<UserPermissions> GetPermissions()
        {
            await Initialize();
            return _permissionCache;
        }

        /// <summary>
        /// Picks the permission source: the server when a URI is configured, otherwise a list
        /// computed from the local licenses.
        /// </summary>
        private async Task<UserPermissions> GetPermissionsInternal()
        {
            if (!string.IsNullOrEmpty(_urlProvider.GetServerUri()))
            {
                return await _client.GetPermissions();
            }

            // Standalone. Get license information.
            var licenseTypes = new HashSet<LicenseType>();
            // plugin-permission pair
            var permissionNames = new HashSet<string>();
            IList<IUserPermission> permissions = new List<IUserPermission>();

            // Get all license status's that are Valid or Expired.
            var status = await _licenseClient.GetLicenseStatus();
            foreach (var licenseStatus in status)
            {
                // Expired licenses still count here, so an expired license keeps granting its
                // actions.
                if (licenseStatus.Status == ObvilixLicenseFileStatus.Expired
                    || licenseStatus.Status == ObvilixLicenseFileStatus.Good)
                {
                    licenseTypes.Add(licenseStatus.LicenseType);
                }
            }

            // Grant permissions to everything where one of the licenses 
            // requirements are satisfied.
            foreach (var action in _actionService.GetActions())
            {
                foreach (var type in licenseTypes)
                {
                    // A ConsoleExtension license grants only actions whose LicenseType is exactly
                    // ConsoleExtension. An action whose type combines ConsoleExtension with other
                    // flags is not granted through this branch.
                    if (type == LicenseType.ConsoleExtension)
                    {
                        // If type is consoleextension only, only grant
                        // permissions if the plugin is valid for all license types
                        // by checking the flag 
                        if (action.LicenseType == LicenseType.ConsoleExtension &&
                            !permissionNames.Contains(GetKey(action.PluginName, action.RequiredPermission)))
                        {
                            permissions.Add(new UserPermission
                            {
                                Authorized = true,
                                PluginName = action.PluginName,
                                RoleName = action.RequiredPermission
                            });
                            permissionNames.Add(GetKey(action.PluginName, action.RequiredPermission));
                        }
                    }
                    else
                    {
                        // Since consoleextension doesn't necessarily need a license, no need to 
                        // include it.
                        if (action.LicenseType.HasFlag(type) &&
                            !permissionNames.Contains(GetKey(action.PluginName, action.RequiredPermission)))
                        {
                            permissions.Add(new UserPermission
                            {
                                Authorized = true,
                                PluginName = action.PluginName,
                                RoleName = action.RequiredPermission
                            });
                            permissionNames.Add(GetKey(action.PluginName, action.RequiredPermission));
                        }
                    }
                }
            }

            return new UserPermissions(permissions);
        }

        /// <summary>
        /// Uses a blocking Wait, so a call made while Initialize holds the lock waits for that load
        /// to finish before clearing its results.
        /// </summary>
        void IPermissionService.Invalidate()
        {
            try
            {
                _initLock.Wait();
                _isInitialized = false;
                _cache.Clear();
            }
            finally
            {
                _initLock.Release();
            }
        }

        /// <summary>
        /// For example, plugin "P" and action "Run" give the key "P:Run". Server and local
        /// permissions use the same format so that lookups match.
        /// </summary>
        private string GetKey(string plugin, string action)
        {
            return $"{plugin}:{action}";
        }

        /// <summary>
        /// The lock is held for the whole fetch, so concurrent callers wait and then return at the
        /// _isInitialized check instead of loading again. If the fetch throws, the flag stays false
        /// and the next call retries.
        /// </summary>
        private async Task Initialize()
        {
            try
            {
                await _initLock.WaitAsync();

                if (_isInitialized) { return; }

                var perms = await GetPermissionsInternal();
                foreach (var perm in perms.Permissions)
                {
                    string key = GetKey(perm.PluginName, perm.RoleName);
                    // Each returned permission is stored as true, whatever its key was before.
                    _cache.AddOrUpdate(key, true, (k, v) => { return true; });
                }

                // _permissionCache is set and the flag raised only after the dictionary is filled,
                // so a caller never sees the initialized flag with a half-filled cache.
                _permissionCache = perms;
                _isInitialized = true;
            }
            finally
            {
                _initLock.Release();
            }
        }
    }
}
