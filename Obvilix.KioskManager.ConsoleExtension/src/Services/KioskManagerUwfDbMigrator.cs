/*
 * Applies pending Entity Framework migrations for the kiosk and write-filter contexts. Then, if
 * either profile table is still empty, it looks for an obsolete older database file and logs a
 * warning when that file exists. Both contexts come from one scope created for each call and are
 * disposed with it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.Entry;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Obvilix.KioskManager.ConsoleExtension.Services
{
    public class KioskManagerUwfDbMigrator : IDbMigrator
    {
        private readonly IServiceScopeFactory _scopeFactory;
        private readonly ILogger<KioskManagerUwfDbMigrator> _logger;

        public KioskManagerUwfDbMigrator(IServiceScopeFactory scopeFactory, ILogger<KioskManagerUwfDbMigrator> logger)
        {
            _scopeFactory = scopeFactory;
            _logger = logger;
        }

        public async Task ApplyMigrations()
        {
            try
            {
                using var scope = _scopeFactory.CreateScope();
                using var context = scope.ServiceProvider.GetService<KioskManagerContext>();
                using var uwfContext = scope.ServiceProvider.GetService<UnifiedWriteFilterContext>();

                var kmPendingMigrations = context.Database.GetPendingMigrations();
                var uwfPendingMigrations = uwfContext.Database.GetPendingMigrations();

                // Returning here also skips the legacy-file check, so the warning can only appear
                // on a run that applied at least one migration.
                if (!kmPendingMigrations.Any() && !uwfPendingMigrations.Any())
                {
                    _logger.LogDebug("No database migrations are pending.");
                    return;
                }

                // Each context is migrated only when its own pending list is non-empty, so one can
                // already be current while the other is migrated.
                if (kmPendingMigrations.Any())
                    await context.Database.MigrateAsync();

                if (uwfPendingMigrations.Any())
                    await uwfContext.Database.MigrateAsync();

                _logger.LogInformation("Database migrations successfully applied.");

                // This runs after migration so both tables exist; an empty table in either context
                // is enough to trigger the file check.
                var kioskManagerHasProfiles = context.KioskManagerProfiles.Any();
                var uwfHasProfiles = uwfContext.UnifiedWriteFilterProfiles.Any();
                if (!kioskManagerHasProfiles || !uwfHasProfiles)
                {
                    var legacyDb = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).ToString(), "ObvilixRCT", "ManagementDB.sqlite");
                    if (legacyDb.StartsWith("\\\\") && !legacyDb.StartsWith("\\\\\\\\"))
                    {
                        legacyDb = "\\\\" + legacyDb;
                    }
                    if (File.Exists(legacyDb))
                    {
                        _logger.LogWarning("Kiosk profiles may exist from 4.x installation in database file [{dbFullPath}].  This version of RCT no longer supports migrations from 4.x.  Install an older version to migrate kiosk profiles, or create new profiles. If you do not use Kiosk Manager, this message can be safely ignored.", legacyDb);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from scope creation, migration or the file check is logged and
                // swallowed, so the awaited task still completes normally.
                _logger.LogError(ex, "Error while applying migrations.");
            }
        }
    }
}
