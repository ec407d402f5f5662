/*
 * Declares asynchronous operations to list, save, delete and rename stored profiles; delete and
 * rename address a profile by name.
 */
using Obvilix.KioskManager.Plugins.KioskManager.Abstractions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.KioskManager.Plugins.KioskManager
{
    public interface IKioskManagerProfileProvider
    {
        Task DeleteKioskManagerProfile(string name);

        Task<IEnumerable<LabManagementConfiguratorProfile>> GetKioskManagerProfiles();

        Task SaveKioskManagerProfile(LabManagementConfiguratorProfile profile);
        /// <summary>
        /// The current name comes first, then the new one.
        /// </summary>
        Task RenameKioskManagerProfile(string oldName, string newName);
    }
}
