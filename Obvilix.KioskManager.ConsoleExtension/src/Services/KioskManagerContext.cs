/*
 * Entity Framework Core context for kiosk profile rows, stored in a per-user SQLite file under the
 * roaming application data folder.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.IO;

namespace Obvilix.KioskManager.ConsoleExtension.Services
{
    public class KioskManagerContext : DbContext
    {
        public KioskManagerContext()
        {
        }

        public KioskManagerContext(DbContextOptions<KioskManagerContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// The SQLite provider and a fixed path are always set here, so the parameterless
        /// constructor also yields a working context; UnifiedWriteFilterContext points at the same
        /// file.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            string appDataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obvilix Software", "Console Extension");
            string dbPath = Path.Combine(appDataDir, "ConsoleExtension.sqlite");
            string connectionString = $"Data Source={dbPath}";
            optionsBuilder.UseSqlite(connectionString);
        }

        public DbSet<KioskManagerProfileModel> KioskManagerProfiles { get; set; }

    }
}
