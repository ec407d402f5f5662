/*
 * Groups a user's permissions with a username and a Role flag, all read-only after construction.
 * The shared Empty instance keeps the defaults: an empty permission array and an empty username,
 * so callers can enumerate it without a null check.
 */
namespace Obvilix.Core.ManagementServer.Dto.Identity
{
    public class UserPermissionWrapperDto
    {
        public static UserPermissionWrapperDto Empty { get; } = new UserPermissionWrapperDto();

        public UserPermissionWrapperDto(UserPermissionDto[] permissions, bool role, string username)
        {
            Permissions = permissions;
            Role = role;
            Username = username;
        }

        private UserPermissionWrapperDto()
        {
        }

        public bool Role { get; }

        public UserPermissionDto[] Permissions { get; } = new UserPermissionDto[0];

        public string Username { get; } = string.Empty;
    }
}
