namespace Obvilix.Core.Agent.User
{
    /// <summary>
    /// Outcome of one user-agent plug-in run.
    /// </summary>
    public enum TUserAgentAssemblyStatus
    {
        /// <summary>The plug-in did its work.</summary>
        TUserAgentAssemblyStatus_SUCCESS,
        /// <summary>The plug-in ran and stopped on an error (it reports this itself).</summary>
        TUserAgentAssemblyStatus_EXCEPTION,
        /// <summary>The assembly holds no user agent the runner can create.</summary>
        TUserAgentAssemblyStatus_FAILED
    }
}
