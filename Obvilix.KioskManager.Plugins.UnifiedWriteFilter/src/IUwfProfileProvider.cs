/*
 * Declares asynchronous operations to list, save and delete write-filter profiles; saving takes a
 * whole profile, while deletion takes only a Guid.
 */
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.KioskManager.Plugins.UnifiedWriteFilter
{
    public interface IUwfProfileProvider
    {
        Task<IEnumerable<UnifiedWriteFilterProfile>> GetUwfProfiles();

        Task SaveUwfProfile(UnifiedWriteFilterProfile unifiedWriteFilterProfile);
        Task DeleteUwfProfile(Guid id);
    }
}
