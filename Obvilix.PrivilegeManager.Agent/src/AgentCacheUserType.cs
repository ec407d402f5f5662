namespace Obvilix.PrivilegeManager.Agent
{
    /// <summary>
    /// Type of button the agent can present
    /// </summary>
    public enum AgentCacheUserType
    {
        Unknown,

        /// <summary>
        /// Used for e.g. FreeUsage 12 hours
        /// </summary>
        SingleUsage,

        /// <summary>
        /// Used for Free usage, and keep the user active for up to 23hours, until it can be cleaned up
        /// </summary>
        DelayDomainAccountCleanup,

        /// <summary>
        /// Used for controlled account and has exceeded it's activation timeout and haven't been used yet
        /// </summary>
        ExpiredActivationCode,

        /// <summary>
        /// Used for controlled account and has been used, and will be removed at next search for unprocessed users
        /// </summary>
        UsedActivationCode
    }
}
