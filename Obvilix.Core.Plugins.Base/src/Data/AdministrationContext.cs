/*
 * Entity Framework Core context that exposes four tables: settings and the AD, MBAM and MEMCM
 * service connection records. Runtime options come from the caller through the constructor, while
 * a design-time factory builds its own SQLite-backed instance so migration tooling can create the
 * context without the host application.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obvilix.Core.Plugins.Base.Models;

namespace Obvilix.Core.Plugins.Base.Data
{
    public class AdministrationContext : DbContext
    {
        public AdministrationContext(DbContextOptions<AdministrationContext> options)
            : base(options)
        {
        }

        /// <summary>
        /// Adds no mapping of its own, so the model comes from the DbSet properties and EF
        /// conventions.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);
        }

        #region Db Sets
        public DbSet<Setting> Settings { get; set; }
        public DbSet<AdServiceConnectionInfo> AdServiceConnections { get; set; }
        public DbSet<MbamServiceConnectionInfo> MbamServiceConnections { get; set; }
        public DbSet<MemcmServiceConnectionInfo> MemcmServiceConnections { get; set; }
        #endregion
    }

    /// <summary>
    /// Used when generating migrations
    /// https://go.microsoft.com/fwlink/?linkid=851728
    /// </summary>
    internal class AdministrationContextFactory : IDesignTimeDbContextFactory<AdministrationContext>
    {
        public AdministrationContext CreateDbContext(string[] args)
        {
            var optionsBuilder = new DbContextOptionsBuilder<AdministrationContext>();

            // temp.db is a SQLite file resolved against the working directory and is used only
            // when tools build migrations.
            optionsBuilder.UseSqlite("Data Source=temp.db");

            return new AdministrationContext(optionsBuilder.Options);
        }
    }
}
