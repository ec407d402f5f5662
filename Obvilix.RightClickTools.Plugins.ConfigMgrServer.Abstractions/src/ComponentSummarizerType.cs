/*
 * Component start modes, with Autostarting as 0, Scheduled as 1 and Manual as 2.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum ComponentSummarizerType
    {
        Autostarting,
        Scheduled,
        Manual,
    }
}
