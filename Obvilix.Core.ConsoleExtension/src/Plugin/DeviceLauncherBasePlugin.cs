/*
 * Base for console actions that launch a tool, deciding whether the current user may run it. The
 * synchronous UserHasPermission reads the tool id from metadata serialized in the action's
 * DisplayDescription. It then asks the tool permission cache, filling that cache first if it is
 * not loaded yet. ValidateLicenseAndPermission is the async check for subclasses: when no license
 * is found it allows the launch, otherwise it asks the cache. The parameterless IPlugin check
 * always returns true.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.ConfigurationManagement.AdminConsole;
using Microsoft.ConfigurationManagement.AdminConsole.Actions;
using Microsoft.ConfigurationManagement.AdminConsole.Schema;
using ActionDescription = Microsoft.ConfigurationManagement.AdminConsole.Schema.ActionDescription;
using Microsoft.ConfigurationManagement.ManagementProvider;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.XML;
using Action = Microsoft.ConfigurationManagement.AdminConsole.Schema.Action;

namespace Obvilix.Core.ConsoleExtension.Plugin
{
    abstract class DeviceLauncherBasePlugin : IPlugin, IConsoleAction
    {
        /// <summary>
        /// Decides whether ValidateLicenseAndPermission consults tool permissions at all.
        /// </summary>
        private readonly ILicenseCache _licenseCache;
        private readonly ILogger _logger;
        /// <summary>
        /// Protected so derived launchers can query tool permissions directly; both permission
        /// checks here also use it.
        /// </summary>
        protected readonly IToolPermissionCache _toolPermissionCache;

        public abstract string DisplayName { get; }

        /// <summary>
        /// IConsoleAction entry point that receives the console's scope node, action description
        /// and selected result object.
        /// </summary>
        public abstract void Execute(object sender,
                                     ScopeNode scopeNode,
                                     ActionDescription action,
                                     IResultObject result,
                                     PropertyDataUpdated dataUpdatedDelegate,
                                     Status status);

        /// <summary>
        ///     The method that executes the class.
        /// </summary>
        /// <param name="parameters"></param>
        public abstract Task Execute(InputParameters parameters);

        public DeviceLauncherBasePlugin(ILicenseCache licenseCache, ILogger logger, IToolPermissionCache toolPermissionCache)
        {
            _licenseCache = licenseCache;
            _logger = logger;
            _toolPermissionCache = toolPermissionCache;
        }

        public bool UserHasPermission(object sender,
                                      ScopeNode scopeNode,
                                      ActionDescription action,
                                      ResultObjectBase resultObject)
        {
            // Deserialize the metadata from the action description.
            if (!ConsoleMetadata.TryDeserialize(out var metadata, action.DisplayDescription))
            {
                // Metadata that fails to parse denies the action and logs the raw text rather than
                // throwing.
                _logger.LogError("Failed to deserialize console metadata for {ToolName}: {ToolMetadata}", action.DisplayName,
                                 action.DisplayDescription);
                return false;
            }

            // Without a tool id there is nothing to match a permission against, so the action is
            // denied.
            if (!metadata.ToolId.HasValue)
            {
                _logger.LogError("The console metadata for {ToolName} does not include the ID of the tool to launch.", action.DisplayName);
                return false;
            }

            // When permissions are already loaded, answer from the cache without reloading.
            if (_toolPermissionCache.PermissionsLoaded())
            {
                return _toolPermissionCache.HasPermission(metadata.ToolId.Value);
            }

            // Otherwise fill the cache first, so the lookup below runs against loaded permissions.
            _toolPermissionCache.PopulatePermissions();
            return _toolPermissionCache.HasPermission(metadata.ToolId.Value);
        }

        /// <summary>
        /// Unconditional here; the per-action overload and ValidateLicenseAndPermission carry the
        /// real checks.
        /// </summary>
        public Task<bool> UserHasPermission()
        {
            return Task.FromResult(true);
        }

        protected async Task<bool> ValidateLicenseAndPermission(Guid toolToLaunchGuid)
        {
            // Check if a license is enabled on this Config Manager, if not then return true skipping checks.
            if (!await _licenseCache.FindLicenseAsync())
            {
                // No license found means no license-based restriction, so the launch is allowed
                // without checking tool permissions.
                return true;
            }

            // With a license present, the tool's permission entry decides.
            return await _toolPermissionCache.HasPermissionAsync(toolToLaunchGuid);
        }
    }
}
