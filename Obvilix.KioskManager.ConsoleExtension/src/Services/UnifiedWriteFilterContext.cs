/*
 * Entity Framework Core context for write-filter profile rows, stored in the same per-user SQLite
 * file as KioskManagerContext, so both contexts' migrations build tables in one database.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.IO;

namespace Obvilix.KioskManager.ConsoleExtension.Services
{
    public class UnifiedWriteFilterContext : DbContext
    {
        public UnifiedWriteFilterContext()
        {
        }

        public UnifiedWriteFilterContext(DbContextOptions<UnifiedWriteFilterContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// The path is fixed here, so the parameterless constructor also yields a working context.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            string appDataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obvilix Software", "Console Extension");
            string dbPath = Path.Combine(appDataDir, "ConsoleExtension.sqlite");
            string connectionString = $"Data Source={dbPath}";
            optionsBuilder.UseSqlite(connectionString);
        }

        public DbSet<UnifiedWriteFilterProfileModel> UnifiedWriteFilterProfiles { get; set; }

    }
}
