/*
 * Creates a new MelvoTroSession on every call, passing the computer name, namespace and optional
 * options straight through; nothing is cached, so each caller gets its own session.
 */
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;

namespace Obvilix.Core.Plugins.Base.Services.WmiImplementations
{
    internal class CimSessionProvider : IObvilixCimSessionProvider
    {
        public IObvilixCimSession GetSession(string computerName, string nameSpace)
        {
            return new MelvoTroSession(computerName, nameSpace);
        }

        public IObvilixCimSession GetSession(string computerName, string nameSpace, IObvilixCimSessionOptions options)
        {
            return new MelvoTroSession(computerName, nameSpace, options);
        }
    }
}
