/*
 * Whether a configuration is Required (1) or NotAllowed (2); 0 has no name.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum DesiredConfigType
    {
        Required = 1,
        NotAllowed = 2
    }
}
