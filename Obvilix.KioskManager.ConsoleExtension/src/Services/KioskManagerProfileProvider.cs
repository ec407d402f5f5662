/*
 * Stores kiosk profiles by name in the local SQLite database when no server address is configured.
 * With an address, reads come from RmsHttpClient, and saves, renames and deletes do nothing. Every
 * call opens its own scope and context, so no tracked entities outlive a call. Profiles are kept
 * as serialized text and decoded with LabManagementConfiguratorProfile.Deserialize on read.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.KioskManager.ConsoleExtension.Client;
using Obvilix.KioskManager.Plugins.KioskManager;
using Obvilix.KioskManager.Plugins.KioskManager.Abstractions;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obvilix.KioskManager.ConsoleExtension.Services
{
    internal class KioskManagerProfileProvider : IKioskManagerProfileProvider
    {
        private readonly RmsHttpClient _client;
        private readonly Obvilix.Core.Plugins.Base.Abstractions.IObvilixServerUrlProvider _urlProvider;
        private readonly IServiceScopeFactory _serviceScopeFactory;

        public KioskManagerProfileProvider(RmsHttpClient client, Obvilix.Core.Plugins.Base.Abstractions.IObvilixServerUrlProvider urlProvider,
            IServiceScopeFactory serviceScopeFactory)
        {
            _client = client;
            _urlProvider = urlProvider;
            _serviceScopeFactory = serviceScopeFactory;
        }

        public async Task DeleteKioskManagerProfile(string name)
        {
            // A null or empty server address means local mode; any other value turns the delete
            // into a no-op.
            if (!string.IsNullOrEmpty(_urlProvider.GetServerUri()))
            {
                return;
            }

            using var scope = _serviceScopeFactory.CreateScope();
            var context = scope.ServiceProvider.GetRequiredService<KioskManagerContext>();

            // SingleOrDefaultAsync returns null when no row has the name and throws if more than
            // one does. The table has no unique constraint on Name, so uniqueness rests on
            // SaveKioskManagerProfile updating in place.
            var profile = await context.KioskManagerProfiles.Where(p => p.Name == name).SingleOrDefaultAsync();
            if (profile != null)
            {
                context.KioskManagerProfiles.Remove(profile);
                await context.SaveChangesAsync();
            }
        }

        public async Task<IEnumerable<LabManagementConfiguratorProfile>> GetKioskManagerProfiles()
        {
            var profiles = new List<LabManagementConfiguratorProfile>();
            if (!string.IsNullOrEmpty(_urlProvider.GetServerUri()))
            {
                // The server result is returned as is; the local list created above is used only
                // in local mode.
                return await _client.GetKioskManagerProfiles();
            }

            using var scope = _serviceScopeFactory.CreateScope();
            var context = scope.ServiceProvider.GetRequiredService<KioskManagerContext>();

            var fromDb = await context.KioskManagerProfiles.ToListAsync();
            foreach (var profile in fromDb)
            {
                // The Name column is not read here; the returned name comes from inside the
                // serialized text.
                LabManagementConfiguratorProfile existing = LabManagementConfiguratorProfile.Deserialize(profile.SerializedProfile);
                profiles.Add(existing);
            }

            return profiles;
        }

        public async Task RenameKioskManagerProfile(string oldName, string newName)
        {
            if (!string.IsNullOrEmpty(_urlProvider.GetServerUri()))
            {
                return;
            }

            using var scope = _serviceScopeFactory.CreateScope();
            var context = scope.ServiceProvider.GetRequiredService<KioskManagerContext>();

            var model = await context.KioskManagerProfiles.Where(p => p.Name == oldName).SingleOrDefaultAsync();
            if (model != null && (newName == oldName || !await context.KioskManagerProfiles.AnyAsync(p => p.Name == newName)))
            {
                // Both the Name column and the name inside the serialized text change, so lookups
                // by column and the decoded profile agree. The rename is skipped when another row
                // already has newName, so lookups by name keep matching at most one row.
                model.Name = newName;
                LabManagementConfiguratorProfile profile = LabManagementConfiguratorProfile.Deserialize(model.SerializedProfile);
                profile.Name = newName;
                model.SerializedProfile = profile.Serialize();
                await context.SaveChangesAsync();
            }
        }

        public async Task SaveKioskManagerProfile(LabManagementConfiguratorProfile profile)
        {
            if (!string.IsNullOrEmpty(_urlProvider.GetServerUri()))
            {
                return;
            }
            using var scope = _serviceScopeFactory.CreateScope();
            var context = scope.ServiceProvider.GetRequiredService<KioskManagerContext>();

            // This is an upsert keyed by name: a new row is added when none matches, otherwise
            // only the serialized text is replaced, since Name already equals profile.Name.
            var model = await context.KioskManagerProfiles.Where(p => p.Name == profile.Name).SingleOrDefaultAsync();
            if (model == null)
            {
                var newProfileModel = new KioskManagerProfileModel() { Name = profile.Name, SerializedProfile = profile.Serialize() };
                context.KioskManagerProfiles.Add(newProfileModel);
            }
            else
            {
                model.SerializedProfile = profile.Serialize();
            }
            await context.SaveChangesAsync();
        }
    }
}
