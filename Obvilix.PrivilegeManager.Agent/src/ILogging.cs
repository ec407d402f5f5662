namespace Obvilix.PrivilegeManager.Agent
{
    /// <summary>
    /// Logging interface
    /// </summary>
    public interface ILogging
    {
        /// <summary>
        /// Writes the action log.
        /// </summary>
        /// <param name="message">The message.</param>
        void WriteActionLog(string message);
    }
}
