/*
 * Top-level object kinds: a device, a user or an external set.
 */
namespace Obvilix.Core.ManagementServer.Dto
{
    public enum ObjectType
    {
        Device = 0,
        User = 1,
        ExternalSet = 2
    }
}
