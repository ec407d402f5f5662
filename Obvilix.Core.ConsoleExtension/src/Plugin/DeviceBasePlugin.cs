using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Analyzers.Common;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.Core.ConsoleExtension.Plugin
{
    [ObvilixCoreInternal]
    public abstract class DeviceBasePlugin : IPlugin
    {
        protected readonly IDeviceUtilities _deviceUtils;
        protected readonly ILogger _logger;
        protected readonly IPluginServiceProvider _serviceProvider;

        /// <summary>
        ///     The name to display in the UI.
        /// </summary>
        public abstract string DisplayName { get; }

        /// <summary>
        ///     The method that executes the class.
        /// </summary>
        /// <param name="parameters"></param>
        public abstract Task Execute(InputParameters parameters);

        /// <summary>
        ///     The method that checks whether the plugin has permission to run for the given user identity.
        /// </summary>
        /// <returns>True if the user has permission to run the plugin, otherwise false.</returns>
        public abstract Task<bool> UserHasPermission();

        protected DeviceBasePlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtils)
        {
            _serviceProvider = serviceProvider;
            _deviceUtils = deviceUtils;
            _logger = _serviceProvider.Logger;
        }

        [System.Obsolete("Use IDeviceUtilities.GetComputerFqdn.")]
        protected string GetComputerName(IDictionary<string, object> obj, bool useFqdn)
        {
            return _deviceUtils.GetComputerName(obj, useFqdn);
        }

        [System.Obsolete("Use IDeviceUtilities.GetComputerIp.")]
        protected string GetComputerIp(IDictionary<string, object> obj)
        {
            return _deviceUtils.GetComputerIp(obj);
        }
    }
}
