using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Licensing.DataStructures;
using System;

namespace Obvilix.Core.ConsoleExtension.Client;

/// <inheritdoc />
public interface IObvilixClient
{
    #region Actions

    /// <summary>
    ///     Event handler for action errors.
    /// </summary>
    event EventHandler<ObvilixActionErrorEventArgs>? ActionError;

    /// <summary>
    ///     Event handler for action progress updates.
    /// </summary>
    event EventHandler<ObvilixActionProgressEventArgs>? ActionProgress;

    /// <summary>
    ///     Event handler for action completion.
    /// </summary>
    event EventHandler<ObvilixActionCompleteEventArgs>? ActionComplete;

    /// <summary>
    ///     Event handler for action communication failure.
    /// </summary>
    event EventHandler? ActionCommunicationFailure;

    /// <summary>
    /// Gets a collection of available obvilix plugin actions.
    /// </summary>
    /// <returns>A task representing the asynchronous operation, 
    /// which completes once the collection has been retrieved.</returns>
    Task<IEnumerable<ObvilixPluginAction>> GetActions();

    /// <summary>
    ///     Run an action.
    /// </summary>
    /// <param name="plugin">Plugin name to execute against</param>
    /// <param name="action">Action to perform against plugin</param>
    /// <param name="parameters">Optional array of parameters consumed by the plugin</param>
    /// <param name="actionProgress">Action that is triggered for progress updates</param>
    /// <param name="actionError">Action that is triggered for error updates</param>
    /// <returns>Task that resolves an enumerable of ObvilixResultEnvelopes</returns>
    Task<IEnumerable<ObvilixResultEnvelope>> RunAction(string plugin, string action,
        List<Dictionary<string, object>>? parameters = null,
        Action<ObvilixResultEnvelope>? actionProgress = null,
        Action<ObvilixResultEnvelope>? actionError = null);

    /// <summary>
    /// Cancel an action
    /// </summary>
    /// <param name="action">aciton to cancel</param>
    /// <returns>task</returns>
    Task CancelAction(Guid action);

    /// <summary>
    /// Cancel the last action run
    /// </summary>
    /// <returns></returns>
    Task CancelLastAction();
    #endregion

    #region Server
    /// <summary>
    /// Retrieve server information
    /// </summary>
    /// <returns>Task that resolves with a ServerInformation object when complete.</returns>
    Task<ServerInformation?> GetServerInformation();

    #endregion

    #region Licensing

    /// <summary>
    ///     Get enabled licenses.
    /// </summary>
    /// <returns>Task that resolves with enabled licenses when complete.</returns>
    Task<IEnumerable<ObvilixLicenseTypeStatus>?> GetLicenseStatus();

    #endregion

    #region Permissions

    /// <summary>
    ///     Get user permissions.
    /// </summary>
    /// <returns>Task that resolves with UserPermissions when complete.</returns>
    Task<UserPermissions?> GetPermissions();

    #endregion

    #region Test methods

    /// <summary>
    ///     Test the communication and configuration of the server.
    /// </summary>
    /// <returns>Task that resolves with a bool indicating success.</returns>
    Task<bool> Test();

    #endregion
}
