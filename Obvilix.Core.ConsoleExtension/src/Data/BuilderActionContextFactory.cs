using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Obvilix.Core.ConsoleExtension.Services.Builder;
using System.Diagnostics.CodeAnalysis;

namespace Obvilix.Core.ConsoleExtension.Data
{
    /// <summary>
    /// A factory for design time.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class BuilderActionContextFactory : IDesignTimeDbContextFactory<BuilderActionContext>
    {
        /// <inheritdoc />
        public BuilderActionContext CreateDbContext(string[] args)
        {
            DbContextOptionsBuilder<BuilderActionContext> optionsBuilder = new();
            optionsBuilder.UseSqlite("Data Source=temp.db");
            var options = optionsBuilder.Options;

            var context = new BuilderActionContext(options);

            return context;
        }
    }
}
