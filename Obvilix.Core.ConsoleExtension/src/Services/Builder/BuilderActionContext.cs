using Microsoft.EntityFrameworkCore;

namespace Obvilix.Core.ConsoleExtension.Services.Builder
{
    /// <summary>
    /// The console extension's SQLite database of saved Builder Actions.
    /// </summary>
    public class BuilderActionContext : DbContext
    {
        public BuilderActionContext(DbContextOptions<BuilderActionContext> options) : base(options)
        {
        }

        public DbSet<BuilderActionModel> BuilderActions { get; set; }
    }
}
