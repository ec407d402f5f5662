/*
 * Applies Entity Framework migrations for two databases inside one dependency-injection scope: the
 * enrollment context is migrated first, then the administration context, and any failure is logged
 * and passed back to the caller.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Agent.Models;
using Obvilix.Core.Common.Entry;
using Obvilix.Core.Plugins.Base.Data;
    
namespace Obvilix.Core.Agent.Services
{
    internal class DbMigrator : IDbMigrator
    {
        private readonly IServiceScopeFactory _scopeFactory;
        private readonly ILogger<DbMigrator> _logger;

        public DbMigrator(IServiceScopeFactory scopeFactory, ILogger<DbMigrator> logger)
        {
            _scopeFactory = scopeFactory;
            _logger = logger;
        }
        public async Task ApplyMigrations()
        {
            try
            {
                // Both contexts come from this scope, so they share its lifetime.
                using (var scope = _scopeFactory.CreateScope())
                using (var context = scope.ServiceProvider.GetService<EnrollmentDbContext>())
                {
                    await context.Database.MigrateAsync();
                    // The administration context is only resolved after the enrollment migration
                    // finishes, so an enrollment failure leaves it unmigrated.
                    using (var adminContext = scope.ServiceProvider.GetService<AdministrationContext>())
                    {
                        await adminContext.Database.MigrateAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and rethrown, so DatabaseMigrationProvider sees this
                // migrator as failed.
                _logger.LogError(ex, "Error while applying migrations.");
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
    }
}
