using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Obvilix.Core.Agent.Models;

namespace Obvilix.Core.Agent.Migrations
{
    [DbContext(typeof(EnrollmentDbContext))]
    partial class EnrollmentDbContextModelSnapshot : ModelSnapshot
    {
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
            modelBuilder.HasAnnotation("ProductVersion", "5.0.9");

            modelBuilder.Entity("Obvilix.AgentGateway.Core.Models.EnrollmentModel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("ServerCertificate")
                        .HasColumnType("BLOB");

                    b.Property<string>("ServerUri")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("Enrollment");
                });
#pragma warning restore 612, 618
        }
    }
}
