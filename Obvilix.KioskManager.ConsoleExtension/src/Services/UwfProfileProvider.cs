/*
 * Keeps write-filter profiles in the local SQLite database, keyed by each profile's Guid, when no
 * server address is configured. With an address, reads come from RmsHttpClient and save or delete
 * calls return without effect. Each call creates its own scope and context. Rows hold the profile
 * as serialized text, with its Guid in a separate column used for lookups.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.KioskManager.ConsoleExtension.Client;
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter;
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obvilix.KioskManager.ConsoleExtension.Services
{
    internal class UwfProfileProvider : IUwfProfileProvider
    {
        private readonly RmsHttpClient _client;
        private readonly Obvilix.Core.Plugins.Base.Abstractions.IObvilixServerUrlProvider _urlProvider;
        private readonly IServiceScopeFactory _serviceScopeFactory;

        public UwfProfileProvider(RmsHttpClient client, Obvilix.Core.Plugins.Base.Abstractions.IObvilixServerUrlProvider urlProvider,
            IServiceScopeFactory serviceScopeFactory)
        {
            _client = client;
            _urlProvider = urlProvider;
            _serviceScopeFactory = serviceScopeFactory;
        }

        public async Task DeleteUwfProfile(Guid id)
        {
            // A null or empty server address means local mode; otherwise the delete does nothing.
            if (!string.IsNullOrEmpty(_urlProvider.GetServerUri()))
            {
                return;
            }

            using var scope = _serviceScopeFactory.CreateScope();
            var context = scope.ServiceProvider.GetRequiredService<UnifiedWriteFilterContext>();

            // When no row has the Guid, the table is left unchanged; more than one row with the
            // same Guid makes SingleOrDefaultAsync throw.
            var model = await context.UnifiedWriteFilterProfiles.Where(p => p.ProfileID == id).SingleOrDefaultAsync();
            if (model != null)
            {
                context.UnifiedWriteFilterProfiles.Remove(model);
                await context.SaveChangesAsync();
            }
        }

        public async Task<IEnumerable<UnifiedWriteFilterProfile>> GetUwfProfiles()
        {
            var profiles = new List<UnifiedWriteFilterProfile>();
            if (!string.IsNullOrEmpty(_urlProvider.GetServerUri()))
            {
                // Server results are returned directly; the list above is filled only in local
                // mode.
                return await _client.GetUwfProfiles();
            }

            using var scope = _serviceScopeFactory.CreateScope();
            var context = scope.ServiceProvider.GetRequiredService<UnifiedWriteFilterContext>();

            var fromDb = await context.UnifiedWriteFilterProfiles.ToListAsync();
            foreach (var model in fromDb)
            {
                // Only SerializedProfile is decoded; the ProfileID column serves lookups and is
                // not compared with the decoded Guid here.
                UnifiedWriteFilterProfile existing = UnifiedWriteFilterProfile.Deserialize(model.SerializedProfile);
                profiles.Add(existing);
            }
            return profiles;
        }

        public async Task SaveUwfProfile(UnifiedWriteFilterProfile unifiedWriteFilterProfile)
        {
            if (!string.IsNullOrEmpty(_urlProvider.GetServerUri()))
            {
                return;
            }

            using var scope = _serviceScopeFactory.CreateScope();
            var context = scope.ServiceProvider.GetRequiredService<UnifiedWriteFilterContext>();

            // This is an upsert keyed by Guid. For example, saving a profile whose Guid already
            // has a row replaces that row's text and keeps its ID, while a new Guid adds a row.
            // Because the key is the Guid, a changed name is stored by saving again, with no
            // separate rename.
            var model = await context.UnifiedWriteFilterProfiles.Where(p => p.ProfileID == unifiedWriteFilterProfile.Guid).SingleOrDefaultAsync();
            if (model == null)
            {
                UnifiedWriteFilterProfileModel newProfile = new UnifiedWriteFilterProfileModel()
                {
                    ProfileID = unifiedWriteFilterProfile.Guid,
                    SerializedProfile = unifiedWriteFilterProfile.Serialize()
                };
                context.UnifiedWriteFilterProfiles.Add(newProfile);
            }
            else
            {
                model.SerializedProfile = unifiedWriteFilterProfile.Serialize();
            }

            await context.SaveChangesAsync();
        }
    }
}
