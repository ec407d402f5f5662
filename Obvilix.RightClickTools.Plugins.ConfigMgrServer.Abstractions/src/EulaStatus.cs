/*
 * License agreement status, where Declined is 0 and so the default, followed by Accepted and
 * Undetermined.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum EulaStatus
    {
        Declined,
        Accepted,
        Undetermined,
    }
}
