/*
 * Names one permission together with the plugin it belongs to.
 */
namespace Obvilix.Core.ManagementServer.Dto.Identity
{
    public class PermissionDto
    {
        public string Plugin { get; set; }
        public string Name { get; set; }
    }
}
