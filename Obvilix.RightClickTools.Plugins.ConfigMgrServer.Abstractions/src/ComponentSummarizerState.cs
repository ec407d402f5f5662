/*
 * Component run and install states numbered 0 to 5, so Stopped is the default.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum ComponentSummarizerState
    {
        Stopped,
        Started,
        Paused,
        Installing,
        Reinstalling,
        Uninstalling
    }
}
