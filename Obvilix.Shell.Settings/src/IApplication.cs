namespace Obvilix.Shell.Settings
{
    /// <summary>
    /// Represents a watched application.
    /// </summary>
    public interface IApplication
    {
        void Run();

        bool IsRunning();

        /// <summary>
        /// The action to take if the process is closed
        /// </summary>
        ApplicationCloseBehavior CloseBehavior { get; }
    }
}
