/*
 * Declares a plugin contract with a name, its permissions, lookup of one action by name,
 * enumeration of its actions, and a list of settings.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Settings;
using System.Collections.Generic;

namespace Obvilix.Core.Plugins.Base
{
    public interface IObvilixServerPlugin
    {
        string Name { get; }
        IEnumerable<string> GetPermissions();
        IObvilixServerAction GetAction(string name);
        IEnumerable<ObvilixPluginAction> GetActions();
        IList<Setting> GetSettings();
    }
}
