/*
 * Traffic-light health status, with Green as 0, Yellow as 1 and Red as 2.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum ComponentSummarizerStatus
    {
        Green,
        Yellow,
        Red
    }
}
