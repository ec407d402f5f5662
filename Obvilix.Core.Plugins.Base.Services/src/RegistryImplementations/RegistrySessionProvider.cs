/*
 * Hands out registry sessions for a computer name and passes along the shared setting and CIM
 * session providers. A new RegistrySession is built on every call, so each remote request starts
 * its own remote-registry preparation task.
 */
using Obvilix.Core.Plugins.Base.Abstractions.RegistryInterfaces;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Services.Settings;


namespace Obvilix.Core.Plugins.Base.Services.RegistryImplementations
{
    internal class RegistrySessionProvider : IRegistrySessionProvider
    {
        private readonly IReadOnlyPluginSettingProvider _settingProvider;
        private readonly IObvilixCimSessionProvider _cimSessionProvider;

        public RegistrySessionProvider(IReadOnlyPluginSettingProvider settingProvider, IObvilixCimSessionProvider cimSessionProvider) 
        {
            _settingProvider = settingProvider;
            _cimSessionProvider = cimSessionProvider;
        }

        public IRegistrySession GetSession(string computerName)
        {
            return new RegistrySession(computerName, _settingProvider, _cimSessionProvider);
        }
    }
}
