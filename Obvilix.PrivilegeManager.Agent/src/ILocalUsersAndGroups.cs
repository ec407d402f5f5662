using System;

namespace Obvilix.PrivilegeManager.Agent
{
    /// <summary>
    /// What local user and group handling have in common: each holds the local computer entry until it is disposed.
    /// </summary>
    public interface ILocalUsersAndGroups : IDisposable
    {
    }
}
