/*
 * Entity Framework Core context that exposes the stored enrollment rows; the caller supplies its
 * options, including the database provider.
 */
using Microsoft.EntityFrameworkCore;

namespace Obvilix.Core.Agent.Models
{
    internal class EnrollmentDbContext : DbContext
    {
        public EnrollmentDbContext(DbContextOptions<EnrollmentDbContext> options) 
            : base(options)
        {

        }

        public DbSet<EnrollmentModel> Enrollment { get; set; }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);
        }
    }
}
