/*
 * Deployment kind, with None as 0 or Win8DeepLink as 1.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum DeploymentTypes
    {
        None = 0,
        Win8DeepLink = 1
    }
}
