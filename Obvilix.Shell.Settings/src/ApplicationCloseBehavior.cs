/*
 * Actions available for when a watched application's process closes.
 */
namespace Obvilix.Shell.Settings
{
    public enum ApplicationCloseBehavior
    {
        DoNothing = 0,
        Relaunch = 1,
        RestartComputer = 2,
        ShutdownComputer = 3
    }
}
