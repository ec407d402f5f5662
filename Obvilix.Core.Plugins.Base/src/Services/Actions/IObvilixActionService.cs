using System.Collections.Generic;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.Plugins.Base.Services.Actions
{
    /// <summary>
    /// Lists the actions of every registered plugin.
    /// </summary>
    public interface IObvilixActionService
    {
        IEnumerable<ObvilixPluginAction> GetActions();
    }
}
