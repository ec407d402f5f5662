/*
 * Declares an asynchronous BitLocker recovery key lookup in two steps: it fetches the key IDs for
 * a resource, then fetches one key value by its ID using the same resource and admin service
 * strings.
 */
using System.Threading.Tasks;
using Obvilix.RightClickTools.Plugins.AppCatalog.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public interface ICmAdminServiceApi
    {
        Task<RecoveryKeyIds> GetBitLockerRecoveryKeyIds(string resourceId, string adminService);
        Task<RecoveryKeyValue> GetBitLockerRecoveryKeyFromKeyId(RecoveryKeyIdData keyId, string resourceId, string adminService);
    }
}
