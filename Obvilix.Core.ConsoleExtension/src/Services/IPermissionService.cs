using System.Threading.Tasks;
using Obvilix.Core.DataStructures;

namespace Obvilix.Core.ConsoleExtension.Services
{
    /// <summary>
    /// The current user's plugin action permissions.
    /// </summary>
    public interface IPermissionService
    {
        Task<bool> UserHasPermission(string plugin, string action);

        bool? UserHasPermissionInCache(string plugin, string action);

        Task<UserPermissions> GetPermissions();

        void Invalidate();
    }
}
