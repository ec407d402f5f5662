using Microsoft.ConfigurationManagement.AdminConsole;
using Microsoft.ConfigurationManagement.AdminConsole.Schema;
using Microsoft.ConfigurationManagement.ManagementProvider;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.Core.ConsoleExtension.Plugin;

/// <summary>
/// Removing this interface will break the API.
/// </summary>
public interface IConsoleAction
{
    /// <summary>
    ///     Will be called if the user has permission to see/use the action, action is going to be executed.
    ///     If you want to check if running a action is possible, use the UserHasPermission method instead.
    ///     Only override function if you want to get direct control over the action.
    /// </summary>
    /// <param name="sender">object which raises the event</param>
    /// <param name="scopeNode">client selected scope node, this is the current scope node</param>
    /// <param name="action">description of the active action</param>
    /// <param name="resultObject">current result object for the action</param>
    /// <param name="dataUpdatedDelegate">delegate to update the data(will call consoleData.SetData with the new data)</param>
    /// <param name="status">status, optional</param>
    void Execute(object sender, ScopeNode scopeNode, ActionDescription action, IResultObject resultObject,
        PropertyDataUpdated dataUpdatedDelegate, Status status);

    /// <summary>
    ///     As long as nothing is specified here, the action should just be visible and usable.
    /// </summary>
    /// <param name="sender">object which raises the event</param>
    /// <param name="scopeNode">client selected scope node, this is the current scope node</param>
    /// <param name="action">description of the active action</param>
    /// <param name="resultObject">current result object for the action</param>
    /// <returns>true if permission is given, false if permission is denied</returns>
    bool UserHasPermission(object sender, ScopeNode scopeNode, ActionDescription action, ResultObjectBase resultObject);
}
